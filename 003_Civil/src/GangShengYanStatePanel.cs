/*
 * Shows the log of a running gang feast. SetViewInfo takes a C2035_GC_GET_FEAST_INFO message and
 * sets the feast icon and name for model 1 or 2. It starts a countdown clock on the time label and
 * shows how many members have received. For each log entry it clones a template row, showing the
 * record time and a gang_log text template filled with the entry's parameters. CDTimer draws each
 * tick of the countdown in green, and OnFinshCD shows zero once no time remains.
 */
using UnityEngine;
using System;

public class GangShengYanStatePanel : JallavanDialogBase
{
    const string back_buttonName = "Button_Back";
    const string scrollview_gameObejctName = "Scroll View";
    const string scrollContent_gameObjectName = "ScrollContent";
    const string noticeItem_gameObjectName = "NoticeItem";
    const string titleTxt_labelName = "Label_Title";
    const string syIcon_spriteName = "icon_sy";
    const string syTxt_labelName = "Label_sy";
    const string meumberTxt_labelName = "Label_sy_menber_text";
    const string meumberNum_labelName = "Label_sy_menber_num";
    const string timeTxt_labelName = "Label_sy_time_text";
    const string timeNum_labelName = "Label_sy_time_num";

    UIButton backBtn;
    UIScrollView scrollView;
    GameObject scrollContent;
    GameObject noticeItem;
    UILabel titleLabel;
    UISprite syIcon;
    UILabel syLabel;
    UILabel memberText;
    UILabel memberNum;
    UILabel timeText;
    UILabel timeNum;
    Clock clockCdTime;

    JallavanDialogBase thisPanel;

    protected override void Initialize()
    {
        base.Initialize();

        thisPanel = this;

        backBtn = (UIButton)Find(back_buttonName);
        scrollView = (UIScrollView)Find(scrollview_gameObejctName);
        scrollContent = (GameObject)Find(scrollContent_gameObjectName);
        noticeItem = (GameObject)Find(noticeItem_gameObjectName);

        titleLabel = (UILabel)Find(titleTxt_labelName);
        syIcon = (UISprite)Find(syIcon_spriteName);
        syLabel = (UILabel)Find(syTxt_labelName);
        memberText = (UILabel)Find(meumberTxt_labelName);
        memberNum = (UILabel)Find(meumberNum_labelName);
        timeText = (UILabel)Find(timeTxt_labelName);
        timeNum = (UILabel)Find(timeNum_labelName);

        // The Clock component lives on the time label's GameObject. AddMissingComponent reuses an
        // existing Clock instead of adding a second one.
        clockCdTime = NGUITools.AddMissingComponent<Clock>(this.timeNum.gameObject);

        UIEventListener.Get(backBtn.gameObject).onClick = this.ClosePanel;
    }

    public void SetViewInfo(C2035_GC_GET_FEAST_INFO data)
    {        
        titleLabel.text = LS.Str("gang_sy_log");

        // Only models 1 and 2 are handled. Any other value leaves the icon and name as they were.
        if (data.feastModelId == 1)
        {
            syIcon.spriteName = "BG-gonghui-gaojishengyan-2";
            syLabel.text = LS.Str("gang_ptsy");
        }
        else if (data.feastModelId == 2)
        {
            syIcon.spriteName = "BG-gonghui-haohuashengyan-2";
            syLabel.text = LS.Str("gang_hhsy");
        }


        //倒计时
        long endTime = data.endTime - TimeManager.Instance.ServerTimeNow;
        // The remaining time is scaled by 0.001 and truncated before counting down, e.g. 90500
        // becomes 90. Zero or a negative value stops the clock and shows zero.
        if (endTime > 0)
        {
           clockCdTime.CountDown(CDTimer, (long)(endTime * 0.001f));
        }
        else
        {
            clockCdTime.StopCount();
            OnFinshCD();
        }

        memberText.text = LS.Str("gang_sy_log_member");
        memberNum.text = data.receivedCount.ToString();
        timeText.text = LS.Str("gang_sy_log_time");

        // Each entry clones the noticeItem template under scrollContent and activates the clone,
        // because the template itself may be inactive.
        for (int i = 0; i < data.logList.Length; i++)
        {
            DateTime time = GetDateTime(data.logList[i].recordTime);

            GameObject item = NGUITools.AddChild(scrollContent, noticeItem);
            item.SetActive(true);

            UILabel content = item.transform.Find("Label_Content").GetComponent<UILabel>();
            UILabel timer = item.transform.Find("Label_Time").GetComponent<UILabel>();
            // Row 0 stays at the template's y, row 1 moves down 35, row 2 moves down 100, and each
            // later row moves a further 65.
            item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y - 65 * i + (i > 0 ? 30 : 0), item.transform.localPosition.z);

            // The entry's templateId selects the gang_log row, and its text key is filled with the
            // entry's textParamsMap by GameTextResolve.
            Gang_logData logData = (Gang_logData)DATA.GetItemInFileById("gang_log", data.logList[i].templateId);
            string key = logData.log;
            mapTextParams[] param = data.logList[i].textParamsMap;
            // Only the local time of day is shown; the date part is dropped.
            timer.text = time.ToString("HH:mm:ss");
            content.text = GameTextResolve.TextParseKey(key, param);
        }
    }

    /// <summary>
    /// The timestamp in milliseconds is converted to a TimeSpan, added to the UTC epoch and
    /// converted to local time.
    /// </summary>
    private DateTime GetDateTime(System.Int64 timeStamp)
    {
        DateTime dateTimeStart = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // Example: a timestamp of 86400000 ms is exactly one day past the epoch before the
        // local-time conversion.
        TimeSpan toNow = new TimeSpan(timeStamp * TimeSpan.TicksPerMillisecond);
        DateTime targetDt = dateTimeStart.Add(toNow).ToLocalTime();
        return targetDt;
    }
     

    private void ClosePanel(GameObject go)
    {
        AudioManager.Stop(AudioEnum.Audio_Open_GangShop);
        Close();
    }

    private void CDTimer(long val)
    {
        // The tick value is cast to int for formatting and coloured green while counting.
        // OnFinshCD writes the same format for 0, without the colour.
        string time = GameUtils.GetStringHourTime((int)val,2);
        timeNum.text = Util.Instance.GetStringColor(time, ColorType.Green);
    }

    private void OnFinshCD()
    {
        timeNum.text = GameUtils.GetStringHourTime(0,2);
    }
}
