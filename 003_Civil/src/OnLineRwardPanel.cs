/*
 * Dialog that lists the online-time rewards and shows a countdown to the next one. Initialize
 * builds the rows from OnLineRewardManage, shows the current remaining time, and subscribes to two
 * Messenger events. One event re-fills the rows after a claim, and the other updates the
 * countdown. Dispose removes both listeners.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnLineRwardPanel : JallavanDialogBase
{
    private GameObject btn_back;

    private UILabel lbl_title;

    private UILabel lbl_lastRewardInfo;

    private UITable tab_rewardTable;

    private GameObject go_rewardItem;

    /// <summary>
    /// One row component per reward, kept so that later refreshes update the rows in place.
    /// </summary>
    List<OnLineRwardItem> listObject = new List<OnLineRwardItem>();
    protected override void Initialize()
    {
        base.Initialize();

        btn_back = (Find("btn_back") as GameObject);
        lbl_title = (Find("lbl_title") as UILabel);
        lbl_lastRewardInfo = (Find("lbl_lastRewardInfo") as UILabel);
        tab_rewardTable = (Find("go_table") as UITable);
        go_rewardItem = (Find("go_rewardItem") as GameObject);

        lbl_title.text = LS.Str("zaixianjiangli_02");
        UIEventListener.Get(btn_back).onClick += OnClickClose;

        SetRewardItem();
        // The first countdown text is drawn here, and after that it is redrawn only when the
        // manager's time-change event fires.
        SetLastTime(OnLineRewardManage.GetInstance().RemainTime);
        Messenger.AddListener(OnLineRewardManage.ONLINERWARD_GETRWARD, SetRewardItem);
        Messenger.AddListener<long>(OnLineRewardManage.ONLINERWARD_CHANGETIME, SetLastTime);
    }



    public void SetLastTime(long _time)
    {
        if (_time <= 0)
        {
            // Once the time has run out, the label shows a fixed message and the panel asks
            // ActivityModel for fresh task info.
            lbl_lastRewardInfo.text = LS.Str("zaixianjiangli_06");
            ActivityModel.Instance.CG_DAILY_ONLINE_TASK_INFO();
        }
        else
        {
            lbl_lastRewardInfo.gameObject.SetActive(true);
            lbl_lastRewardInfo.text = setLastTimeStr(_time);
        }
    }

    public string setLastTimeStr(long time)
    {
        // Negative times are clamped to 0, so the result is never negative. The whole hours are
        // taken first, then the whole minutes from what remains, then the seconds from the rest.
        time = time < 0 ? 0 : time;

        int hours = (int)(time / GameUtils.Hour2MillionSecond);
        int hourMills = hours * GameUtils.Hour2MillionSecond;
        int minutes = (int)((time - hourMills) / GameUtils.Minute2MillionSecond);
        int minuteMills = minutes * GameUtils.Minute2MillionSecond;
        // The remainder is cast to int before it is divided into seconds.
        int seconds = (int)(time - hourMills - minuteMills) / GameUtils.Second2MillionSecond;
        return string.Format(LS.Str("zaixianjiangli_03"), hours, minutes, seconds);
    }

    protected override void Dispose()
    {

        // These removals match the listeners added in Initialize, so events stop calling into a
        // closed panel.
        Messenger.RemoveListener(OnLineRewardManage.ONLINERWARD_GETRWARD, SetRewardItem);
        Messenger.RemoveListener<long>(OnLineRewardManage.ONLINERWARD_CHANGETIME, SetLastTime);
    }

    public void SetRewardItem()
    {
        List<OnLineRewardVo> listVo = OnLineRewardManage.GetInstance().m_listOnLineRewardVo;
        // The first call creates one row per reward, and later calls only re-fill the existing
        // rows by index. So the reward list must not be shorter than the number of rows created.
        if (listObject.Count == 0)
        {
            GameObject boj = null;
            for (int i = 0, ic = listVo.Count; i < ic; i++)
            {
                boj = NGUITools.AddChild(tab_rewardTable.gameObject, go_rewardItem);
                boj.transform.parent = tab_rewardTable.transform;
                boj.transform.localScale = new Vector3(1, 1, 1);
                boj.SetActive(true);
                OnLineRwardItem item = ScriptManager.Instance.WrapperScriptBehaviour<OnLineRwardItem>(boj);
                // The row is initialized before SetData, because SetData uses the controls it
                // looks up.
                item.Initialize();
                item.SetData(listVo[i]);
                listObject.Add(item);
            }
            tab_rewardTable.Reposition();
        }
        else
        {
            for (int i = 0, ic = listObject.Count; i < ic; i++)
            {
                listObject[i].SetData(listVo[i]);
            }
        }
    }
    private void OnClickClose(GameObject go)
    {
        Close();
    }
}
