/// <summary>
/// Holds the client state of a seven-day newcomer event: the current and viewed day, the end times,
/// the mark flags, the viewed day's tasks grouped by task type, the tab list and the day's shop
/// goods. SetBaseData and SetDayTasksData copy server packets in. UpdateTaskData and UpdateGoodData
/// patch single entries after a claim, but only when the entry belongs to the viewed day.
/// GetCurDayTask reduces one tab to one unclaimed task per small type, sorted by state. Initialize
/// must run before any setter, because every collection is created there.
/// </summary>
public class NoobWeekManager : IDispose
{
    public enum SortType
    {
        Priority,
        State,
    }

    /// <summary>
    /// Goods with a higher state value come first. Ties also return 1, so equal states have no
    /// fixed order.
    /// </summary>
    private static System.Comparison<listDayGoods> sortNoobGoods = (x, y) =>
    {
        //已领取的排在最后
        if (x.state > y.state)
            return -1;
        else
            return 1;
    };

    /// <summary>
    /// Lower priority values come first.
    /// </summary>
    private static System.Comparison<NoobWeekTaskVo> sortByPriority = (x, y) =>
    {
        //按优先级升序
        if (x.priority < y.priority)
            return -1;
        else
            return 1;
    };

    /// <summary>
    /// Tasks with a higher state value come first. The final order therefore follows the numeric
    /// values of TaskStateType.
    /// </summary>
    private static System.Comparison<NoobWeekTaskVo> sortByState = (x, y) =>
    {
        //已领取的排在最后
        if (x.state > y.state)
            return -1;
        else
            return 1;
    };

    public static string NookWeek_UpdateActivityState = "NookWeek_UpdateActivityState";

    /// <summary>
    /// 活动标致
    /// </summary>
    public bool isOpen;
    /// <summary>
    /// 今天是活动的第几天
    /// </summary>
    public int curDay;
    /// <summary>
    /// 想要查看的是活动的第几天
    /// </summary>
    public int curChooseDay;
    /// <summary>
    /// 当前选择的的tab 是包含主线 支线等
    /// </summary>
    public int curChooseTab;
    /// <summary>
    /// 总时间宝箱可领奖时间
    /// </summary>
    public long endActivityTime;
    /// <summary>
    /// 总时间结束提交时间
    /// </summary>
    public long endAcceptPrizeTime;
    /// <summary>
    /// 开服7天乐标记数据
    /// </summary>
    public NoobWeekMarkVo noobWeekMarkVo;

    /// <summary>
    /// 一天的主界面显示的任务
    /// </summary>
    public System.Collections.Generic.Dictionary<int, NoobWeekTaskVo> treasureBtnDic;
    /// <summary>
    /// 一天的任务列表 主线 支线 每日等
    /// </summary>
    public System.Collections.Generic.Dictionary<TaskType, System.Collections.Generic.List<NoobWeekTaskVo>> dayTasksDic;
    /// <summary>
    /// 标签列表
    /// </summary>
    public System.Collections.Generic.List<int> tabType;
    /// <summary>
    /// 积分商城数据 固定格式 需要转为NoobCoinShopVo 传递给后端只需要的数据
    /// </summary>
    public System.Collections.Generic.List<listDayGoods> dayGoodsList;
    /// <summary>
    /// 开服7天乐天数，过了第7天就不开启了
    /// </summary>
    public static int dayNum = 7;

    /// <summary>
    /// All collections are created here, and every setter and getter below assumes they exist.
    /// </summary>
    public override void Initialize()
    {
        noobWeekMarkVo = new NoobWeekMarkVo();
        treasureBtnDic = new System.Collections.Generic.Dictionary<int, NoobWeekTaskVo>();
        dayTasksDic = new System.Collections.Generic.Dictionary<TaskType, System.Collections.Generic.List<NoobWeekTaskVo>>();
        tabType = new System.Collections.Generic.List<int>();
        dayGoodsList = new System.Collections.Generic.List<listDayGoods>();
    }

    /// <summary>
    /// Times are stored as received. CheckNoobWeekIsOpen compares endAcceptPrizeTime with
    /// TimeManager's server time, so both must use the same unit.
    /// </summary>
    public void SetBaseData(C2075_GC_NOOB_WEEK_BASE_INFO data)
    {
        curDay = data.dayIndex;
        endActivityTime = data.taskEndTime;
        endAcceptPrizeTime = data.submitEndTime;
    }

    public void CheckNoobWeekIsOpen()
    {
        // The event stays open while the server time is at or before the submit end time. For
        // example, with an end time of 5000, a server time of 5000 gives open and 5001 gives
        // closed.
        if (TimeManager.Instance.ServerTimeNow > endAcceptPrizeTime)
        {
            isOpen = false;
        }
        else
        {
            isOpen = true;
        }
    }

    public void SetMarkData(C2075_GC_NOOB_WEEK_MARK data)
    {
        // Only a value of 1 counts as set. The tag marks are replaced in packet order.
        noobWeekMarkVo.baseMark = data.baseMark == 1 ? true : false;
        noobWeekMarkVo.listTagMark.Clear();
        for (int i = 0; i < data.tagMarkList.Length; i++)
        {
            noobWeekMarkVo.listTagMark.Add(data.tagMarkList[i]);
        }
    }

    /// <summary>
    /// Rebuilds the viewed day: curChooseDay, the task dictionary and the tabs are reset, and every
    /// server task becomes a NoobWeekTaskVo with its targets copied.
    /// </summary>
    public void SetDayTasksData(C2075_GC_NOOB_WEEK_DAY_INFO data)
    {
        bool select = false;
        ///设置当前的天数
        curChooseDay = data.dayIndex;

        dayTasksDic.Clear();

        tabType.Clear();
        for (int i = 0; i < data.dayTasksList.Length; i++)
        {
            System.Collections.Generic.List<NoobWeekTaskVo> taskList = new System.Collections.Generic.List<NoobWeekTaskVo>();
            for (int j = 0; j < data.dayTasksList[i].weekTasksList.Length; j++)
            {
                listWeekTasks task = data.dayTasksList[i].weekTasksList[j];
                Noob_week_day_taskData wData = DATA.GetItemInFileById("noob_week_day_task", task.taskId) as Noob_week_day_taskData;
                NoobWeekTaskVo weekTaskVo = new NoobWeekTaskVo();
                weekTaskVo.id = task.taskId;
                weekTaskVo.state = (TaskStateType)task.state;
                weekTaskVo.listTargets = new System.Collections.Generic.List<listTargets>(task.targetsList);
                // If the task has no row in the noob_week_day_task config, smallType and priority
                // stay 0, so the task groups and sorts with other zero-valued tasks.
                if (null != wData)
                {
                    weekTaskVo.smallType = wData.smalltype;
                    weekTaskVo.priority = wData.priority;
                }  

                taskList.Add(weekTaskVo);
            }
            // When a typeId repeats, only its first group is stored in the dictionary, but tabType
            // records the typeId every time.
            if (!dayTasksDic.ContainsKey((TaskType)data.dayTasksList[i].typeId))
            {
                dayTasksDic.Add((TaskType)data.dayTasksList[i].typeId, taskList);
            }

            tabType.Add(data.dayTasksList[i].typeId);
            // Tracks whether tab 9 already came from the task groups, so that it is appended below
            // at most once.
            if (data.dayTasksList[i].typeId == 9)
            {
                select = true;
            }
        }

        //积分商城数据加入
        dayGoodsList.Clear();
        // Clear empties the previous list object, so any other holder of that reference sees it
        // empty. A fresh copy of the packet's goods then replaces it.
        dayGoodsList = new System.Collections.Generic.List<listDayGoods>(data.dayGoodsList);
        // When the day has goods and no task group of type 9, tab 9 is appended after the task
        // tabs.
        if (dayGoodsList.Count > 0 && !select)
        {
            tabType.Add(9);
        }
    }

    /// <summary>
    /// 从当天任务列表中移除指定任务
    /// </summary>
    /// <param name="id"></param>
    public Noob_week_day_taskData UpdateTaskData(int id)
    {
        Noob_week_day_taskData FixedData = DATA.GetItemInFileById("noob_week_day_task", id) as Noob_week_day_taskData;
        // A claim for a task of another day returns null and leaves the viewed day untouched.
        if (FixedData.dayIndex != curChooseDay)
            return null;
        
        TaskType nType = (TaskType)FixedData.type;
        // The dictionary indexer throws KeyNotFoundException if the task's type has no group for
        // the viewed day.
        for (int i = 0; i < dayTasksDic[nType].Count; i++)
        {
            if (dayTasksDic[nType][i].id == id)
            {
                dayTasksDic[nType].Remove(dayTasksDic[nType][i]);
            }
        }
        return FixedData;
    }

    public Noob_week_shopData UpdateGoodData(int id)
    {
        Noob_week_shopData FixedData = DATA.GetItemInFileById("noob_week_shop", id) as Noob_week_shopData;
        // Like UpdateTaskData, this returns null for goods that belong to another day.
        if (FixedData.dayIndex != curChooseDay)
            return null;
        
        for (int i = 0; i < dayGoodsList.Count; i++)
        {
            if (dayGoodsList[i].goodId == id)
            {
                // A claimed good keeps its place in the list. Only its state is set to 0, which
                // affects the next SortNoobWeekGoodsList call.
                dayGoodsList[i].state = 0;
            }
        }

        return FixedData;
    }

    /// <summary>
    /// 获得日常 主线 工会等列表
    /// </summary>
    /// <param name="tabType"></param>
    /// <returns></returns>
    public ListCollection GetCurDayTask(TaskType tabType)
    {
        // Builds the list shown for one tab. The tab's tasks are grouped by smallType, each group
        // is sorted by priority, and the first task in each group that is not Received is taken.
        // The taken tasks are then sorted by state. A tab missing from dayTasksDic throws
        // KeyNotFoundException.
        ListCollection curTaks = new ListCollection();
        System.Collections.Generic.List<NoobWeekTaskVo> listTask = new System.Collections.Generic.List<NoobWeekTaskVo>();


        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<NoobWeekTaskVo>> dicTypeTask = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<NoobWeekTaskVo>>();
        
        for (int i = 0; i < dayTasksDic[tabType].Count; i++)
        {
            NoobWeekTaskVo task = dayTasksDic[tabType][i];
            if (!dicTypeTask.ContainsKey(task.smallType))
            {
                dicTypeTask.Add(task.smallType, new System.Collections.Generic.List<NoobWeekTaskVo>());
            }
            dicTypeTask[task.smallType].Add(task);
        }
        
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<NoobWeekTaskVo>>.Enumerator enumerator = dicTypeTask.GetEnumerator();

        //将小类型排序 显示最小的未领取的那个值
        while (enumerator.MoveNext())
        {
            // For example, a group with priority 1 Received, priority 2 UnDone and priority 3
            // UnDone contributes only the priority 2 task. A group whose tasks are all Received
            // contributes nothing.
            SortNoobWeekTaskVoList(enumerator.Current.Value, SortType.Priority);

            for (int i = 0; i < enumerator.Current.Value.Count; i++)
            {
                if (enumerator.Current.Value[i].state == TaskStateType.Received)
                { }
                else
                {
                    listTask.Add(enumerator.Current.Value[i]);
                    break;//将那个小类型的优先级最小的那个值 显示出来 不要显示多个
                }
            }
        }

        //将这一大类的序号排序 按照可领取 未完成 已完成的顺序
        SortNoobWeekTaskVoList(listTask, SortType.State);

        //实现显示
        for (int i = 0; i < listTask.Count; i++)
        {
            // The order in this collection comes from the state sort, not from the enumeration
            // order of the dictionary.
            curTaks.Add(listTask[i]);
        }
        return curTaks;
    }

    /// <summary>
    /// 积分物品的排序
    /// </summary>
    public void SortNoobWeekGoodsList()
    {
        //积分商城排序
        dayGoodsList.Sort(sortNoobGoods);
    }

    /// <summary>
    /// Both sorts work in place on the passed list, so the caller's list is reordered. Any other
    /// SortType value leaves the list unchanged.
    /// </summary>
    public void SortNoobWeekTaskVoList(System.Collections.Generic.List<NoobWeekTaskVo> list, SortType type)
    {
        switch (type)
        {
            case SortType.Priority:
                list.Sort(sortByPriority);
                break;
            case SortType.State:
                list.Sort(sortByState);
                break;
        }
    }

    /// <summary>
    /// The collections are emptied rather than set to null, and the mark object is replaced, so the
    /// manager can be reused without calling Initialize again.
    /// </summary>
    public override void Dispose(bool gc = false)
    {
        base.Dispose(gc);
        noobWeekMarkVo = new NoobWeekMarkVo();
        treasureBtnDic.Clear();
        dayTasksDic.Clear();
        tabType.Clear();
        dayGoodsList.Clear();
    }
}

/// <summary>
/// One day task as shown in the list. smallType and priority stay 0 unless a config row was found,
/// and state starts as UnDone.
/// </summary>
public class NoobWeekTaskVo
{
    public UnityEngine.GameObject go;
    public int id;
    public int smallType;
    public int priority;
    public TaskStateType state = TaskStateType.UnDone;
    public System.Collections.Generic.List<listTargets> listTargets = new System.Collections.Generic.List<listTargets>();
}

/// <summary>
/// The base mark flag plus the per-tag marks copied from the mark packet.
/// </summary>
public class NoobWeekMarkVo
{
    public bool baseMark;
    public System.Collections.Generic.List<listTagMark> listTagMark = new System.Collections.Generic.List<listTagMark>();
}
