/*
 * Drives the NoobWeek activity: requests go out through the CG_ methods, and each reply stops
 * early when DealStatus returns true for its status, otherwise it updates
 * GlobalData.NoobWeekManager and refreshes the NoobWeekPanel if that window is open. Submitting a
 * day or week task triggers fresh mark and base-info requests. The base-info reply rechecks
 * whether the activity is open and, with the panel showing, either requests one day's data or
 * closes the panel. That day-data reply then fills the panel's day view, so one submit can fan out
 * into several round trips.
 */
using Proto;
using ND.Hotfix;
using Telnefen.Core.Base;

public class NoobWeekController : BaseDataModel
{
    private NoobWeekController()
    {
    }

    public static readonly NoobWeekController Instance = new NoobWeekController();
    public void Init()
    {
        NetService.Add(20751002, GC_NOOB_WEEK_BASE_INFO);
        NetService.Add(20751004, GC_NOOB_WEEK_DAY_INFO);
        NetService.Add(20751006, GC_NOOB_WEEK_BUY);
        NetService.Add(20751008, GC_NOOB_WEEK_MARK);
        NetService.Add(20751010, GC_NOOB_WEEK_SUBMIT_DAY_TASK);
        NetService.Add(20751012, GC_NOOB_WEEK_SUBMIT_WEEK_TASK);
    }

    /// <summary>
    /// 新手周任务提交成功
    /// </summary>
    /// <param name="obj"></param>
    private void GC_NOOB_WEEK_SUBMIT_WEEK_TASK(object obj)
    {
        C2075_GC_NOOB_WEEK_SUBMIT_WEEK_TASK msg = (C2075_GC_NOOB_WEEK_SUBMIT_WEEK_TASK)obj;
        if (DealStatus(msg.status)) 
            return;

        // The indexer requires msg.taskId to already be a key of treasureBtnDic; a missing id
        // throws KeyNotFoundException.
        GlobalData.NoobWeekManager.treasureBtnDic[msg.taskId].state = TaskStateType.Done;
        
        // Mark and base info are requested again so reward state and task lists follow the submit.
        CG_NOOB_WEEK_MARK();
        CG_NOOB_WEEK_BASE_INFO();

        NoobWeekPanel panel = WindowStack.Instance.GetWindow(WindowResId.NoobWeekPanel) as NoobWeekPanel;
        if (panel != null)
            panel.ChangeTreasure(msg.taskId);
        
    }

    /// <summary>
    /// 新手周任务提交成功
    /// </summary>
    /// <param name="obj"></param>
    private void GC_NOOB_WEEK_SUBMIT_DAY_TASK(object obj)
    {
        C2075_GC_NOOB_WEEK_SUBMIT_DAY_TASK msg = (C2075_GC_NOOB_WEEK_SUBMIT_DAY_TASK)obj;
        if (DealStatus(msg.status)) 
            return;

        CG_NOOB_WEEK_MARK();
        CG_NOOB_WEEK_BASE_INFO();

        Noob_week_day_taskData cache = GlobalData.NoobWeekManager.UpdateTaskData(msg.taskId);
        // A null from UpdateTaskData skips the panel refresh; the mark and base-info requests
        // above are already sent.
        if (cache == null)
            return;

        NoobWeekPanel panel = WindowStack.Instance.GetWindow(WindowResId.NoobWeekPanel) as NoobWeekPanel;
        if (panel != null)
            panel.UpdataCurTab(cache.dayIndex,cache.type);
    }
    
    /// <summary>
    /// 任务领奖领取成功
    /// </summary>
    /// <param name="obj"></param>
    private void GC_NOOB_WEEK_MARK(object obj)
    {
        C2075_GC_NOOB_WEEK_MARK msg = (C2075_GC_NOOB_WEEK_MARK)obj;
        if (DealStatus(msg.status)) 
            return;

        GlobalData.NoobWeekManager.SetMarkData(msg);
        // Listeners receive the current isOpen flag with the state update.
        Messenger.Broadcast(NoobWeekManager.NookWeek_UpdateActivityState, GlobalData.NoobWeekManager.isOpen);

        NoobWeekPanel panel = WindowStack.Instance.GetWindow(WindowResId.NoobWeekPanel) as NoobWeekPanel;
        if (panel != null)
            panel.UpdateRedPoint();
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    /// <param name="obj"> </param>
    private void GC_NOOB_WEEK_BUY(object obj)
    {
        C2075_GC_NOOB_WEEK_BUY msg = (C2075_GC_NOOB_WEEK_BUY)obj;
        if (DealStatus(msg.status)) 
            return;

        Noob_week_shopData cache = GlobalData.NoobWeekManager.UpdateGoodData(msg.goodId);

        // A null shop row from UpdateGoodData leaves the panel untouched.
        if (cache == null)
            return;

        NoobWeekPanel panel = WindowStack.Instance.GetWindow(WindowResId.NoobWeekPanel) as NoobWeekPanel;
        // The shop refresh passes the tab value 9 together with the good's dayIndex.
        if (panel != null)
            panel.UpdataCurTab(cache.dayIndex, 9);
    }

    /// <summary>
    /// 获取某天数据回包
    /// </summary>
    /// <param name="obj"> </param>
    private void GC_NOOB_WEEK_DAY_INFO(object obj)
    {
        C2075_GC_NOOB_WEEK_DAY_INFO msg = (C2075_GC_NOOB_WEEK_DAY_INFO)obj;
        if (DealStatus(msg.status)) 
            return;

        // Day data is stored in the manager even when the panel is closed.
        GlobalData.NoobWeekManager.SetDayTasksData(msg);

        NoobWeekPanel panel = WindowStack.Instance.GetWindow(WindowResId.NoobWeekPanel) as NoobWeekPanel;
        if (panel != null)
            panel.SetDayData(msg.dayIndex);
        
    }

    /// <summary>
    /// 被动获取任务列表和玩家领取状态，活动开启或结束后会自动推送，任务完成状态改变返回
    /// </summary>
    /// <param name="obj"></param>
    private void GC_NOOB_WEEK_BASE_INFO(object obj)
    {
        C2075_GC_NOOB_WEEK_BASE_INFO msg = (C2075_GC_NOOB_WEEK_BASE_INFO)obj;
        if (DealStatus(msg.status)) 
            return;

        GlobalData.NoobWeekManager.SetBaseData(msg);
        // isOpen is recomputed after storing the base data and then broadcast.
        GlobalData.NoobWeekManager.CheckNoobWeekIsOpen();
        Messenger.Broadcast(NoobWeekManager.NookWeek_UpdateActivityState, GlobalData.NoobWeekManager.isOpen);
        NoobWeekPanel panel = WindowStack.Instance.GetWindow(WindowResId.NoobWeekPanel) as NoobWeekPanel;
        if (panel != null)
        {
            // When the activity has ended, the open panel is closed instead of refreshed.
            if (GlobalData.NoobWeekManager.isOpen)
            {
                int day = GlobalData.NoobWeekManager.curChooseDay;
                // The panel's chosen day is kept if it lies in 1..dayNum; otherwise the reply's
                // dayIndex capped at dayNum is used, e.g. with dayNum 7 a dayIndex of 9 gives 7
                // and 3 stays 3.
                if (day < 1 || day > NoobWeekManager.dayNum)
                    day = msg.dayIndex > NoobWeekManager.dayNum ? NoobWeekManager.dayNum : msg.dayIndex;
                // The day request is sent before SetPanelData, and its reply later fills the day
                // view through SetDayData.
                CG_NOOB_WEEK_DAY_INFO(day);
                panel.SetPanelData(msg);
            }
            else
                panel.Close();
        }
    }

    /// <summary>
    /// 请求基础数据
    /// </summary>
    public void CG_NOOB_WEEK_BASE_INFO()
    {
        C2075_CG_NOOB_WEEK_BASE_INFO_1001 msg = new C2075_CG_NOOB_WEEK_BASE_INFO_1001();

        NetService.Send(msg);
    }

    /// <summary>
    /// Its reply is handled by GC_NOOB_WEEK_DAY_INFO, which stores the day's tasks and shows that
    /// day in the panel.
    /// </summary>
    public void CG_NOOB_WEEK_DAY_INFO(int dayIndex)
    {
        C2075_CG_NOOB_WEEK_DAY_INFO_1003 msg = new C2075_CG_NOOB_WEEK_DAY_INFO_1003();
        msg.dayIndex= dayIndex;

        NetService.Send(msg);
    }

    /// <summary>
    /// 购买1N折商品
    /// </summary>
    public void CG_NOOB_WEEK_BUY(int goodId)
    {
        C2075_CG_NOOB_WEEK_BUY_1005 msg = new C2075_CG_NOOB_WEEK_BUY_1005();
        msg.goodId = goodId;

        NetService.Send(msg);
    }

    /// <summary>
    /// 领取大周礼包
    /// </summary>
    public void CG_NOOB_WEEK_MARK()
    {
        C2075_CG_NOOB_WEEK_MARK_1007 msg = new C2075_CG_NOOB_WEEK_MARK_1007();

        NetService.Send(msg);
    }
            
    /// <summary>
    /// 提交日常任务
    /// </summary>
    /// <param name="taskId"></param>
    public void CG_NOOB_WEEK_SUBMIT_DAY_TASK(int taskId)
    {
        C2075_CG_NOOB_WEEK_SUBMIT_DAY_TASK_1009 msg = new C2075_CG_NOOB_WEEK_SUBMIT_DAY_TASK_1009();
        msg.taskId = taskId;

        NetService.Send(msg);
    }

    /// <summary>
    /// 提交周任务
    /// </summary>
    /// <param name="taskId"></param>
    public void CG_NOOB_WEEK_SUBMIT_WEEK_TASK(int taskId)
    {
        C2075_CG_NOOB_WEEK_SUBMIT_WEEK_TASK_1011 msg = new C2075_CG_NOOB_WEEK_SUBMIT_WEEK_TASK_1011();
        msg.taskId = taskId;

        NetService.Send(msg);
    }
}
