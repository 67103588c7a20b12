/*
 * Tracks the daily online rewards and the countdown to the next one through a lazily created
 * single instance. Server packets replace the reward list or mark one reward as claimed, and each
 * change re-sorts the list and sends ONLINERWARD_GETRWARD. SetLastTime starts a repeating timer
 * task whose callback lowers RemainTime by 1000 per tick and broadcasts the new value until it
 * reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class OnLineRewardManage
{
    public static string ONLINERWARD_CHANGETIME = "ONLINERWARD_CHANGETIME";
    public static string ONLINERWARD_GETRWARD = "ONLINERWARD_GETRWARD";
    public static string ONLINERWARD_CHANGEBUTTONSTATE = "ONLINERWARD_CHANGEBUTTONSTATE";
    public static OnLineRewardManage g_Instance;
    public List<OnLineRewardVo> m_listOnLineRewardVo = new List<OnLineRewardVo>();
    /// <summary>
    /// The instance is created on the first call and then shared by all callers.
    /// </summary>
    public static OnLineRewardManage GetInstance() 
    {
        if (g_Instance==null)
        {
            g_Instance = new OnLineRewardManage();
        }
        return g_Instance;
    }
    public TimerTask OnLineRwardTimeTask;
    private bool Open;
    public bool GetState
    {
        get { return Open; }
        set { Open = value;
        }
    }
    public long RemainTime;
    public void Init()
    {
        
    }
    /// <summary>
    /// The whole list is rebuilt from the packet, sorted, and then announced, so listeners read the
    /// list in its sorted order.
    /// </summary>
    public void SetRwardData(C2073_GC_DAILY_ONLINE_TASK_INFO data) 
    {
        m_listOnLineRewardVo.Clear();
        for (int i = 0, imax = data.listRewards.Length; i < imax; i++)
        {
            OnLineRewardVo vo = new OnLineRewardVo();           
            vo.RwardId = data.listRewards[i].rewardId;
            vo.State = data.listRewards[i].rewardState;
            m_listOnLineRewardVo.Add(vo);

        }
        SortItem();
        Messenger.Broadcast(ONLINERWARD_GETRWARD);
    }
    /// <summary>
    /// 将服务器传过来的数据修改作为显示（状态为已领取）
    /// </summary>
    /// <param name="data"></param>
    public void SetSelectRwardData(C2073_GC_DAILY_ONLINE_RECEIVE_REWARD data)
    {
        for (int i = 0,imax= m_listOnLineRewardVo.Count; i < imax; i++)
        {
            if (m_listOnLineRewardVo[i].RwardId == data.rewardId)
            {
                // State 2 marks the reward as claimed. The re-sort below moves it to the end of
                // the list.
                m_listOnLineRewardVo[i].State = 2;
            }
        }

        SortItem();

        Messenger.Broadcast(ONLINERWARD_GETRWARD);
    }
    /// <summary>
    /// 进行显示的排序
    /// </summary>
    /// <returns></returns>
    public List<OnLineRewardVo> SortItem()
    {
        //  已领取的奖励 将已领取的奖励按照其ID值进行了升序排序
        List<OnLineRewardVo> State1Info = (from vo0 in m_listOnLineRewardVo where vo0.State == 2 orderby vo0.RwardId select vo0).ToList();
        //未领取的奖励  将未领取的奖励按照其ID值进行了升序排序
        List<OnLineRewardVo> State0Info = (from vo0 in m_listOnLineRewardVo where vo0.State == 0 orderby vo0.RwardId select vo0).ToList();
        //等待领取的奖励 将等待领取的奖励按照其ID值进行了升序排序
        List<OnLineRewardVo> State2Info = (from vo0 in m_listOnLineRewardVo where vo0.State == 1 orderby vo0.RwardId select vo0).ToList();
        // The groups are joined as state 1, then state 0, then state 2, each sorted by ascending
        // reward id. Rewards with any other state are dropped from the list. For example, id 3
        // with state 2, id 1 with state 0 and id 2 with state 1 give the order 2, 1, 3.
        List<OnLineRewardVo> listOnLineRewardVo = new List<OnLineRewardVo>();
        listOnLineRewardVo.AddRange(State2Info);
        listOnLineRewardVo.AddRange(State0Info);
        listOnLineRewardVo.AddRange(State1Info);
        m_listOnLineRewardVo = listOnLineRewardVo;
        return m_listOnLineRewardVo;

    }
    /// <summary>
    /// 刷新事件倒计时
    /// </summary>
    public void ChangeOnLineRwardTime()
    {
        // Each tick removes 1000. Once the value reaches zero or less it is clamped to 0 and the
        // timer unregisters itself. The final 0 is still broadcast. For example, 2500 broadcasts
        // 1500, 500 and 0, and then stops.
        RemainTime = RemainTime - 1000;
        if (RemainTime <= 0)
        {
            RemainTime = 0 ;
            TimerTaskManager.Instance.UnRegister(OnLineRwardTimeTask);
        }
        Messenger.Broadcast<long>(ONLINERWARD_CHANGETIME, RemainTime);
    }
    public long m_lastTime;
    public long LastTime
    {
        get { return m_lastTime; }
        set { m_lastTime = value; }
    }
    public void SetLastTime(long time)
    {
        RemainTime = time;
        // A time of 0 only sets RemainTime, and no new countdown starts.
        if (time == 0)
        {
            return;
        }
        // Any previous loop is removed first, so only one countdown ticks at a time.
        if (OnLineRwardTimeTask != null)
        {
            TimerTaskManager.Instance.UnRegister(OnLineRwardTimeTask);
        }
       OnLineRwardTimeTask =  TimerTaskManager.Instance.RegisterLoop(ChangeOnLineRwardTime, 1);
    }
}
