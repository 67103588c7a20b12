/*
 * Renders one row of the gang member list and handles clicks on it. Initialize caches the child
 * widgets, records the two button slots and wires the click handlers. OnSetItemData then fills the
 * row from a GangMemberVo, decides which buttons show and where the worship button sits, and
 * rebuilds the occupied-city icons. Clicks go back to the owning GangMemberPanel held in
 * gangMemberPanel, or go out as GangController requests, most of them after a confirmation dialog.
 * When the row belongs to the local player and a dismissal is pending, Update refreshes a
 * countdown label about once per second; Initialize must run before OnSetItemData, because every
 * widget field is null until then.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Civil.Data.Conq;
using Civil.Data.Scene;
using Config;

public class GangMemberItem : WindowControl
{
    public GangMemberPanel gangMemberPanel;
    private UILabel labelName;
    private UILabel labelLevel;
    private UILabel labelVIPLevel;
    private UILabel labelIsOnline;
    private UILabel labelContribute;
    private UILabel labelWorship;
    private UILabel labelSetting;
    private UILabel labelDissolve;
    private UISprite textureRankIcon;
    private UISprite spriteJob;
    //头像
    private UISprite characterIcon;
    private GameObject characterBtn;

    /// <summary>
    /// Clones of conquarObj made by SetConquarInfo, kept so that the next call can destroy them
    /// before it builds new ones.
    /// </summary>
    private List<GameObject> conquarObjList = new List<GameObject>();//挑战图标List

    private GameObject worshipBtn;
    private GameObject setBtn;

    /// <summary>
    /// Set together with memberVo by OnSetItemData; comparing it with the local playerId tells
    /// whether this row is the player's own.
    /// </summary>
    private long roleId;
    private GangMemberVo memberVo;
    //占领显示UI
    private GameObject conquarObj;
    private UIGrid conquarGrid;

    /// <summary>
    /// The original local positions of the worship and set buttons; OnSetItemData moves the worship
    /// button between these two slots.
    /// </summary>
    private Vector3 leftPosition;
    private Vector3 rightPosition;
    /// <summary>
    /// Seconds gathered since the last countdown refresh; it only grows while showLeftTime is true.
    /// </summary>
    private float timespan;
    private bool showLeftTime;

    public override void Initialize()
    {
        spriteJob             = transform.FindChild("SpriteJob").GetComponent<UISprite>();
        labelName             = transform.FindChild("LabelName").GetComponent<UILabel>();
        labelLevel            = transform.FindChild("LabelLevel").GetComponent<UILabel>();
        labelVIPLevel         = transform.FindChild("LabelVIPLevel").GetComponent<UILabel>();
        labelContribute       = transform.FindChild("LabelContribute").GetComponent<UILabel>();
        labelIsOnline         = transform.FindChild("LabelIsOnline").GetComponent<UILabel>();
        textureRankIcon       = transform.FindChild("RankIcon").GetComponent<UISprite>();
        characterIcon         = transform.FindChild("CharacterIcon").GetComponent<UISprite>();
        // The row's own GameObject acts as the character button, so clicking the row itself opens
        // the chat selection.
        characterBtn          = gameObject;
        worshipBtn            = transform.FindChild("BtnMobai").gameObject;
        setBtn                = transform.FindChild("BtnSet").gameObject;

        labelWorship          = transform.Find("BtnMobai/Label").GetComponent<UILabel>();
        labelWorship.text     = LS.Str("gang_mobai");
        labelSetting          = transform.Find("BtnSet/Label").GetComponent<UILabel>();
        labelSetting.text     = LS.Str("gang_setting");

        labelDissolve = transform.FindChild("JiesanLabel").GetComponent<UILabel>();
        // The countdown label starts hidden; OnSetItemData shows it only on the player's own row
        // while a dismissal is pending.
        labelDissolve.gameObject.SetActive(false);
        //挑战显示
        conquarGrid           = transform.Find("ConquarGrid").GetComponent<UIGrid>();
        conquarObj            = transform.Find("ConquarIcon").gameObject;
        // conquarObj is only a template and stays hidden; SetConquarInfo activates its clones
        // instead.
        conquarObj.SetActive(false);

        // These are read before OnSetItemData has moved worshipBtn, so they keep the layout's
        // original slots.
        leftPosition          = worshipBtn.transform.localPosition;
        rightPosition         = setBtn.transform.localPosition;

        UIEventListener.Get(characterBtn).onClick = OnClickCharacterBtn;
        UIEventListener.Get(worshipBtn)  .onClick = OnWorshipBtnClick;
        UIEventListener.Get(setBtn)      .onClick = OnSetBtnClick;
    }

    void OnSetBtnClick(GameObject obj)
    {
        // Ignores clicks that come before OnSetItemData has supplied a member.
        if (memberVo == null) return;

        // On the player's own row the button acts on the player's own membership; on any other row
        // it opens the management container on the panel.
        if (((ScenePlayerVO)GlobalData.PlayerVo).playerId == memberVo.MemberId)
        {
            GangMyVo myVo = GlobalData.GangDataMng.GetGangInfo();
            // A Job value of 10 gets dismiss handling. DismissTime > 0 means a dismissal is
            // pending, so the click cancels it at once with no dialog; otherwise a confirmation
            // dialog comes before the dismiss request.
            if (myVo.Job == 10)
            {
                if (myVo.DismissTime > 0)
                {
                    GangController.Instance.CG_CANCEL_GANG_DISMISS();
                }
                else
                {
                    ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("gang_jiesangonghuits"), delegate()
                    {
                        GangController.Instance.CG_GANG_DISMISS();
                    }, LS.Str("queren_06"));
                }
            }
            else
            {
                // Every other job value gets a confirmation dialog, then the exit request.
                ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("gang_tuichugonghuits"), delegate()
                {
                    GangController.Instance.CG_GANG_EXIT();
                }, LS.Str("queren_19"));
            }
        }
        else
        {
            gangMemberPanel.OnShowView(memberVo);
        }
    }

    /// <summary>
    /// Acts only on the local player's row: it stops the countdown, hides its label and, for Job
    /// value 10, puts back the same setting text that ShowSetBtnText gives a president with no
    /// dismissal pending.
    /// </summary>
    void CancalDissmiss()
    {
        if (((ScenePlayerVO)GlobalData.PlayerVo).playerId == roleId)
        {
            showLeftTime = false;
            labelDissolve.gameObject.SetActive(false);
            GangMyVo my = GlobalData.GangDataMng.GetGangInfo();
            if (my.Job == 10)
                labelSetting.text = LS.Str("gang_jiesangonghui");
        }
    }

    void SetJiesanTime()
    {
        // Does nothing while this row's object is inactive.
        if(!this.gameObject.activeSelf) return;
        long currentTime = TimeManager.Instance.ServerTimeNow;
        GangMyVo my = GlobalData.GangDataMng.GetGangInfo();
        // Remaining time is the dismissal time minus the server time, in the milliseconds that
        // TimeString expects; for example, DismissTime 10,000,000 and now 6,275,000 give
        // 3,725,000, shown as "01:02:05".
        long leftTimeMill = my.DismissTime - currentTime;
        var strTime = TimeString(leftTimeMill);
        labelDissolve.text = LS.Str("gang_lghjshsy") + strTime;
    }

    string TimeString(long timeMilli)
    {
        // Integer division truncates. 3,725,000 ms is 3725 s, which gives 1 hour, then 125 s gives
        // 2 minutes, and 5 s remain. Hours are not wrapped at 24, so 100 hours prints "100".
        var tSec = timeMilli / 1000;
        long tHour = tSec / 3600;
        long tMinute = (tSec % 3600) / 60;
        long tSecond = (tSec % 3600) % 60;
        var sb = new System.Text.StringBuilder();
        sb.Append(tHour.ToString("00"));
        sb.Append(":");
        sb.Append(tMinute.ToString("00"));
        sb.Append(":");
        sb.Append(tSecond.ToString("00"));
        return sb.ToString();
    }

    protected override void Update()
    {
        base.Update();
        if (showLeftTime)
        {
            // Adds the frame time; once the total passes one second, the label refreshes and the
            // counter resets to 0. The leftover is dropped, so refreshes come slightly more than a
            // second apart.
            timespan += Time.deltaTime;
            if (timespan > 1)
            {
                SetJiesanTime();
                timespan = 0;
            }
        }
    }

    void OnClickCharacterBtn(GameObject go)
    {
        // Clicks on the player's own row are ignored; other rows open the chat selection window
        // with the panel as parent, passing the role id and the name label's text.
        if (roleId == ((ScenePlayerVO)GlobalData.PlayerVo).playerId) return;
        ChatSelectPanel chatSelectPanel = WindowStack.Instance.OpenWindow(WindowResId.ChatSelectPanel, gangMemberPanel, false) as ChatSelectPanel;
        if (chatSelectPanel != null)
            chatSelectPanel.UpdataView(roleId, labelName.text, false, gangMemberPanel);
    }

    void OnWorshipBtnClick(GameObject obj)
    {
        GangMyVo my = GlobalData.GangDataMng.GetGangInfo();
        // Four cases. When the local remaining count and the member's remaining count are both
        // positive, the panel opens the worship window; otherwise a tooltip is shown. When the
        // local count is zero and the member's is positive the tooltip is its own message, and the
        // other two failures share one message.
        if (my.LeftWorshipCount > 0)
        {
            if (memberVo.leftWorshipCount > 0)
            {
                gangMemberPanel.WorkshipClick(roleId);
            }
            else
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_yiciyigemobai"));
            }
        }
        else
        {
            if (memberVo.leftWorshipCount > 0)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_jinrimobaiwan"));
            }
            else
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_yiciyigemobai"));
            }
            return;
        }
    }

    public void OnSetItemData(GangMemberVo member)
    {
        // A null member leaves the row as it was.
        if (member == null)
        {
            return;
        }
        roleId = member.MemberId;
        memberVo = member;
        // Picks the job icon and its tint; a job value that matches no case leaves the sprite and
        // color as they were.
        switch ((GangJob)member.MemberJob)
        {
            case GangJob.PRESIDENT:
                spriteJob.color = Color.black;
                spriteJob.spriteName = "Picture-gonghui-b";
                break;
            case GangJob.CADRE:
                string VP = LS.Str("file_cs_GangInfoItem_1");
                spriteJob.color = Color.white;
                spriteJob.spriteName = "Picture-gonghui-c";
                break;
            case GangJob.NORMAL:
                spriteJob.color = Color.white;
                spriteJob.spriteName = "Picture-gonghui";
                break;
            default:
                string normalStr = LS.Str("file_cs_GangInfoItem_1");
                break;
        }
        // Resizes the sprite to the native size of the newly set sprite.
        spriteJob.MakePixelPerfect();

        characterIcon.spriteName = Util.Instance.GetPlayerIcon(member.CharacterIconId);

        QualifyingVo qualifyVo = GlobalData.QualifyingMng.GetQualifyingVoByScore(member.Score);

        // The rank icon changes only when a qualifying entry is found for the score; otherwise the
        // earlier icon stays.
        if (qualifyVo != null)
        {
            textureRankIcon.spriteName = qualifyVo.Icon.ToString();
        }
        labelContribute.text = LS.Str("gang_gonghuigongxian") + member.TotalContribute;
        labelVIPLevel.text = LS.Str("gang_chengyunliebiao01") + member.VipLevel;
        labelLevel.text = LS.Str("gang_chengyunliebiao02") + member.MemberLV;
        // Offline members get a gray line with time since going offline and a gray name; online
        // members get the yellow online text and a white name.
        if (member.MemberIsOnLine == false)
        {
            labelIsOnline.text = SetOnlineTime(member.OffLineTimeMinute);
            labelIsOnline.color = Color.gray;
            labelName.text = Util.Instance.GetStringColor(member.MemberName, ColorType.Gray);
        }
        else
        {
            labelIsOnline.text = LS.Str("file_cs_GangInfoItem_5");
            labelIsOnline.color = Color.yellow;
            labelName.text = Util.Instance.GetStringColor(member.MemberName, ColorType.White);
        }
        GangMyVo gangMyVo = GlobalData.GangDataMng.GetGangInfo();
        // Must run before the own-row branch below, because the worship button's placement reads
        // setBtn.activeSelf.
        ShowSetBtn(gangMyVo, member);
        //判断数据是不是我自己的数据
        if (member.MemberId == ((ScenePlayerVO)GlobalData.PlayerVo).playerId)
        {
            // On the player's own row the set button is forced visible whatever ShowSetBtn
            // decided, and the worship button and online label are hidden.
            setBtn.SetActive(true);
            worshipBtn.SetActive(false);
            labelIsOnline.gameObject.SetActive(false);
            //设置按钮文本
            labelSetting.text = ShowSetBtnText((GangJob)gangMyVo.Job, gangMyVo);

            //解散公会
            if (gangMyVo.DismissTime > 0)
            {
                // A pending dismissal starts the countdown; SetJiesanTime is called once now so
                // the label is not blank for the first second.
                showLeftTime = true;
                labelDissolve.gameObject.SetActive(true);
                SetJiesanTime();
            }
            else
            {
                labelDissolve.gameObject.SetActive(false);
            }
        }
        else//不是自己的数据
        {
            labelIsOnline.gameObject.SetActive(true);
            if (gangMyVo.LeftWorshipCount > 0)//今日是否能膜拜
            {
                worshipBtn.SetActive(true);

                UISprite sprite = worshipBtn.GetComponent<UISprite>();
                if (member.MemberLV > GlobalData.PlayerVo.Level)//膜拜等级是否低于本身等级
                {
                    // The tint shows whether this member can still be worshipped, white with count
                    // left and black without; it is only set when the member's level is above the
                    // player's.
                    if (member.leftWorshipCount > 0)//是否还能膜拜
                    {
                        sprite.color = Color.white;
                    }
                    else
                    {
                        sprite.color = Color.black;
                    }

                    // The worship button takes the right slot when the local player is NORMAL or
                    // the set button is hidden on this row, and otherwise the left slot; both
                    // level branches place it the same way.
                    if (gangMyVo.Job == (int)GangJob.NORMAL || !setBtn.activeSelf)
                    {
                        worshipBtn.transform.localPosition = rightPosition;
                    }
                    else
                    {
                        worshipBtn.transform.localPosition = leftPosition;
                    }

                }
                else
                {
                    if (gangMyVo.Job == (int)GangJob.NORMAL || !setBtn.activeSelf)
                    {
                        worshipBtn.transform.localPosition = rightPosition;
                    }
                    else
                    {
                        worshipBtn.transform.localPosition = leftPosition;
                    }
                }
            }
            else
            {
                worshipBtn.SetActive(false);
            }                
        }
        SetConquarInfo(member);
    }

    /// <summary>
    /// 设置占领信息
    /// </summary>
    private void SetConquarInfo(GangMemberVo member)
    {
        // Destroys the earlier icons first, so repeated calls do not pile up clones.
        for (int i = 0; i < conquarObjList.Count; i++)
        {
            GameObject.Destroy(conquarObjList[i]);
        }
        conquarObjList.Clear();
        // With no occupied cities the method returns after clearing, and the grid's active state
        // is not touched.
        if (member.conquarCityTypes.Count == 0) return;
        conquarGrid.gameObject.SetActive(true);
        // Shows at most three icons; a list of five types shows only the first three.
        for (int i = 0; i < 3; i++)
        {
            if (i < member.conquarCityTypes.Count)
            {
                var onjItem = NGUITools.AddChild(conquarGrid.gameObject, conquarObj);
                onjItem.SetActive(true);
                conquarObjList.Add(onjItem);
                UISprite sp = onjItem.GetComponent<UISprite>();
                int type = member.conquarCityTypes[i];
                // Types 0, 1 and 2 map to sprites; any other type gets an empty sprite name, but
                // the icon is still added.
                switch (type)
                {
                    case 0:
                        sp.spriteName = "icon-chengzhan-judian-2";
                        break;
                    case 1:
                        sp.spriteName = "icon-chengzhan-chengmen-2";
                        break;
                    case 2:
                        sp.spriteName = "icon-chengzhan-gongdian-2";
                        break;
                    default:
                        sp.spriteName = string.Empty;
                        break;
                }
            }
        }
        // Asks the UIGrid to lay out its children again.
        conquarGrid.repositionNow = true;
    }

    /**
     * 设置最后离线时间
     */
    string SetOnlineTime(int timeNum)
    {
        string time = string.Empty;
        int onLineTime = timeNum;
        // The input is in minutes, and 0 uses its own message. Otherwise the largest whole unit is
        // chosen: 45 shows 45 minutes, 150 shows 2 hours, and 3000 (50 hours) shows 2 days.
        if (onLineTime == 0)
        {
            time = LS.Str("gang_buzu1fenzhong");
        }
        else
        {
            int hour = onLineTime / 60;
            int day = hour / 24;
            if (day > 0)
            {
                time = LS.Str("file_cs_GangInfoItem_4") + day + LS.Str("gang_day");
            }
            else if (hour > 0)
            {
                time = LS.Str("file_cs_GangInfoItem_4") + hour + LS.Str("gang_hours");
            }
            else
            {
                time = LS.Str("file_cs_GangInfoItem_4") + onLineTime + LS.Str("gang_minutes");
            }
        }
        return time;
    }

    /**
     * 显示或隐藏设置按钮
     */
    void ShowSetBtn(GangMyVo gangMyVo, GangMemberVo gangMemberVo)
    {
        // Decided by the local player's job. A PRESIDENT always sees it, a CADRE sees it only on
        // rows whose job is neither PRESIDENT nor CADRE, and a NORMAL member never does; other job
        // values leave visibility unchanged.
        switch ((GangJob)gangMyVo.Job)
        {
            case GangJob.PRESIDENT:
                //公会长
                setBtn.SetActive(true);
                break;
            case GangJob.CADRE:
                //副会长
                int job = gangMemberVo.MemberJob;
                if (job == (int)GangJob.PRESIDENT || job == (int)GangJob.CADRE)
                {
                    setBtn.SetActive(false);
                }
                else
                {
                    setBtn.SetActive(true);
                }
                break;
            case GangJob.NORMAL:
                //普通会员
                setBtn.SetActive(false);
                break;
            default:
                break;
        }
    }

    //设定设置按钮文本信息
    string ShowSetBtnText(GangJob gangJob, GangMyVo gangMyVo)
    {
        string job = string.Empty;
        // A president gets the cancel text while a dismissal is pending and the dismiss text
        // otherwise; every other job gets the exit text.
        if (gangJob == GangJob.PRESIDENT)
        {
            //公会长
            if (gangMyVo.DismissTime > 0)
            {
                job = LS.Str("gang_quxiaojs");
            }
            else
            {
                job = LS.Str("gang_jiesangonghui");
            }
        }
        else
        {
            job = LS.Str("gang_tuichugonghui");
        }
        return job;
    }
}
