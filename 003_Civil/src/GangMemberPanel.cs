/**
 * 公会成员界面
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Civil.Data.Scene;

/// <summary>
/// Member list dialog of the gang. Show closes the management containers and requests the members;
/// ShowListView sorts the members from GangDataMng and gives them to CustomItemList, which calls
/// SetGangInfoItem for each row. Rows call back into OnShowView and WorkshipClick, and OnShowView
/// stores the chosen member that the appoint, kick and transfer buttons act on.
/// </summary>
public class GangMemberPanel : DomamolDialogBase
{
    private UILabel labelTitle;
    private UIButton closeBtn;

    /// <summary>
    /// A reused buffer for CustomItemList, cleared and refilled with the non-null members on each
    /// ShowListView.
    /// </summary>
    private List<object> dataList = new List<object>();
    /// <summary>
    /// containerWithThree opens when the local player is PRESIDENT and containerWithOne when CADRE;
    /// each is hidden by clicking its own mask.
    /// </summary>
    private GameObject containerWithThree;
    private GameObject containerWithOne;

    private UIButton changeBtn;

    private UIButton kickBtn;
    private UIButton kickBtn2;
    private UIButton handoutBtn;
    private UIButton changeConditionBtn;
    private UIButton applyListBtn;

    private UILabel changeLabel;
    private UILabel kickOutLabel1;
    private UILabel kickOutLabel2;
    private UILabel handoutLabel;

    private UILabel labelNum;
    private UILabel LabelCondition;

    //遮罩按钮
    private GameObject maskOnCont;
    private GameObject maskOnCont2;

    /// <summary>
    /// The member last passed to OnShowView and the target of appoint, kick and transfer; it stays
    /// set after the containers close.
    /// </summary>
    private GangMemberVo memberVo;

    private CustomItemList customList;
    /// <summary>
    /// Row template handed to CustomItemList for each member.
    /// </summary>
    private GameObject prefab;

    protected override void Initialize()
    {
        base.Initialize();
        labelTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("Button_Back") as UIButton;
        labelNum = Find("LabelNum") as UILabel;
        customList = Find("Panel") as CustomItemList;
        prefab = Find("Item") as GameObject;

        //操作按钮容器
        containerWithThree = Find("Container") as GameObject;
        containerWithOne = Find("ContainerOneBtn") as GameObject;

        maskOnCont = Find("Mask") as GameObject;
        maskOnCont2 = Find("MaskOne") as GameObject;

        changeBtn = Find("ChangeJobBtn") as UIButton;
        kickBtn = Find("QuitGangBtn") as UIButton;
        kickBtn2 = Find("QuitGangBtnOneBtn") as UIButton;
        handoutBtn = Find("HandOutBtn") as UIButton;
        changeConditionBtn = Find("BtnChange") as UIButton;
        applyListBtn = Find("BtnApply") as UIButton;
        // Attaches a RedTipsGang component to the apply list button.
        applyListBtn.gameObject.AddComponent<RedTipsGang>();

        changeLabel = Find("LabelChangeJob") as UILabel;
        kickOutLabel1 = Find("LabelQuitGang") as UILabel;
        kickOutLabel2 = Find("LabelOne") as UILabel;
        handoutLabel = Find("LabelHandOut") as UILabel;

        LabelCondition = Find("LabelCondition") as UILabel;
        GangMyVo myGang = GlobalData.GangDataMng.GetGangInfo();
        // Placeholder text; ShowListView replaces it through SetConditionView when the rule value
        // is 0 to 5.
        LabelCondition.text = "入会条件";

        labelTitle.text = LS.Str("gang_chengyuanlb");
        kickOutLabel1.text = LS.Str("gang_tichugonghui");
        kickOutLabel2.text = LS.Str("gang_tichugonghui");
        handoutLabel.text = LS.Str("gang_zhuanranggh");

        UIEventListener.Get(closeBtn.gameObject).onClick = Close;
        UIEventListener.Get(changeConditionBtn.gameObject).onClick = OnPassConditionClick;
        UIEventListener.Get(applyListBtn.gameObject).onClick = OnApplyListClick;
        
        UIEventListener.Get(maskOnCont).onClick = OnMask1Click;
        UIEventListener.Get(maskOnCont2).onClick = OnMask2Click;
        UIEventListener.Get(changeBtn.gameObject).onClick = ChangeBtnClick;
        UIEventListener.Get(kickBtn.gameObject).onClick = QuitBtnClick;
        // Both kick buttons, one in each container, share QuitBtnClick.
        UIEventListener.Get(kickBtn2.gameObject).onClick = QuitBtnClick;
        UIEventListener.Get(handoutBtn.gameObject).onClick = HandoutBtnClick;

        //请求申请列表
        GangController.Instance.CG_GET_APPLYES();
        // Job values 10 and 5 see the condition button, the apply list button and the condition
        // label, and the member count label moves to x = -356 beside them. Other jobs hide all
        // three, and the count label moves to x = 0.
        if (GlobalData.GangDataMng.GetGangInfo().Job == 10 || GlobalData.GangDataMng.GetGangInfo().Job == 5)
        {
            NGUITools.SetActive(changeConditionBtn.gameObject, true);
            NGUITools.SetActive(applyListBtn.gameObject, true);
            NGUITools.SetActive(LabelCondition.gameObject, true);
            labelNum.transform.localPosition = new Vector3(-356, labelNum.transform.localPosition.y, labelNum.transform.localPosition.z);
        }
        else
        {
            NGUITools.SetActive(changeConditionBtn.gameObject, false);
            NGUITools.SetActive(applyListBtn.gameObject, false);
            NGUITools.SetActive(LabelCondition.gameObject,false);
            labelNum.transform.position = new Vector3(0, labelNum.transform.position.y, labelNum.transform.position.z);
        }
    }
    
    void OnApplyListClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangRequestPanel, this, false);
    }
    void OnPassConditionClick(GameObject go)
    {
        // The static callback is set before the window opens, so the condition panel's choice
        // reaches ConditionCallback.
        GangConditionPanel.conditionCallback = ConditionCallback;
        WindowStack.Instance.OpenWindow(WindowResId.GangPassConditionPanel, this, false);
    }
    
    void ConditionCallback(int condition)
    {
        // Sends the rule change and updates the label at once with the chosen value, without
        // waiting for a reply.
        GangController.Instance.CG_MODIFY_APPROVE_RULE(condition);
        SetConditionView(condition);
    }

    /// <summary>
    /// Values 0 to 5 each add their own suffix in parentheses after the shared prefix; any other
    /// value leaves the label text unchanged.
    /// </summary>
    void SetConditionView(int condition)
    {
        if (condition == 0)
        {
            LabelCondition.text = LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_permit") + ")";
        }
        else if (condition == 1)
        {
            LabelCondition.text = LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_nothing") + ")";
        }
        else if (condition == 2)
        {
            LabelCondition.text = LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_20lv") + ")";
        }
        else if (condition == 3)
        {
            LabelCondition.text = LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_30lv") + ")";
        }
        else if (condition == 4)
        {
            LabelCondition.text = LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_40lv") + ")";
        }
        else if (condition == 5)
        {
            LabelCondition.text = LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_50lv") + ")";
        }
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        // Hides containers left open from an earlier showing before requesting fresh member data.
        CloseAppointPanel();
        //请求成员信息
        GangController.Instance.CG_GET_MEMBERS();
    }

    void OnMask1Click(GameObject obj)
    {
        containerWithThree.SetActive(false);
    }

    void OnMask2Click(GameObject obj)
    {
        containerWithOne.SetActive(false);
    }

    /*
     * 任命按钮
     */
    void ChangeBtnClick(GameObject go)
    {
        GangJob job;
        if (memberVo == null)
        {
            return;
        }
        // A NORMAL target is appointed CADRE; a target with any other job is set back to NORMAL.
        // The dialog callback reads memberVo when it is confirmed.
        if (memberVo.MemberJob == (int)GangJob.NORMAL)
        {
            //任命干部
            job = GangJob.CADRE;
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("gang_shengweifhz"), memberVo.MemberName), delegate()
            {
                GangController.Instance.CG_APPOINT(memberVo.MemberId, (byte)job);
            }, LS.Str("queren_07"));
        }
        else
        {
            //取消任命
            job = GangJob.NORMAL;
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("gang_jiangweipthyts"), memberVo.MemberName), delegate()
            {
                GangController.Instance.CG_APPOINT(memberVo.MemberId, (byte)job);
            }, LS.Str("queren_24"));
        }
    }
    /**
     * 踢出公会
     */
    void QuitBtnClick(GameObject go)
    {
        // The kick request goes out at once with no confirmation; a click with no member chosen
        // does nothing.
        if (memberVo != null)
        {
            GangController.Instance.CG_KICK(memberVo.MemberId);
        }
    }
    /*
     *转让按钮
     */
    void HandoutBtnClick(GameObject go)
    {
        // After confirmation, the chosen member is appointed PRESIDENT.
        GangJob job = GangJob.PRESIDENT;
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("gang_huizhangzrts"), memberVo.MemberName), delegate()
        {
            GangController.Instance.CG_APPOINT(memberVo.MemberId, (byte)job);
        }, LS.Str("queren_08"));
    }

    //点击显示三个按钮
    //点击显示一个按钮
    public void OnShowView(GangMemberVo vo)
    {
        if (vo == null)
        {
            return;
        }
        memberVo = vo;
        // The container depends on the local player's job. PRESIDENT opens three buttons, and the
        // change label follows the target's job: a CADRE target gets one text, a NORMAL target
        // another, and other jobs keep the earlier text. CADRE opens the one-button container.
        GangJob job = (GangJob)(GlobalData.GangDataMng.GetGangInfo().Job);
        switch (job)
        {
            case GangJob.PRESIDENT:
                containerWithThree.SetActive(true);
                GangJob jobType = (GangJob)(memberVo.MemberJob);
                if (jobType == GangJob.CADRE)
                {
                    changeLabel.text = LS.Str("gang_jwhy");
                }
                else if (jobType == GangJob.NORMAL)
                {
                    changeLabel.text = LS.Str("gang_sfuhuizhang");
                }
                break;
            case GangJob.CADRE:
                containerWithOne.SetActive(true);
                break;
            case GangJob.NORMAL:
                //普通成员点击自己没有反应
                break;
            default:
                break;
        }
    }

    /**
    *关闭管理操作面板 
    */
    public void CloseAppointPanel()
    {
        containerWithThree.SetActive(false);
        containerWithOne.SetActive(false);
    }

    //成员膜拜
    public void WorkshipClick(long id)
    {
        // Opens the worship window with this panel as parent and hands it the target id; the row's
        // worship button calls this once both counts allow.
        GangWorshipPanel gangwPanel = WindowStack.Instance.OpenWindow(WindowResId.GangWorshipPanel, this, false) as GangWorshipPanel;
        gangwPanel.SetData(id);
    }

    //排序成员信息
    public void ShowListView()
    {
        // Skipped while the panel is not active in the hierarchy.
        if (!this.gameObject.activeInHierarchy) return;
        GangMyVo vo = GlobalData.GangDataMng.GetGangInfo();

        SetConditionView(vo.approveRule);

        // The count label is the prefix, then current/max, then ")"; 12 members of 30 give the
        // prefix followed by "12/30)".
        labelNum.text = LS.Str("file_cs_GangMemberView_4") + vo.CurrentNum + "/" + vo.MaxNum + ")";
        List<GangMemberVo> memberList = GlobalData.GangDataMng.GetMembers();
        if (memberList == null)
        {
            return;
        }

        //排序
        memberList.Sort((GangMemberVo x, GangMemberVo y) =>
        {
            int compaireResult = 0;
            if (x.MemberJob == (int)GangJob.PRESIDENT)
            {
                compaireResult = 1;
            }
            else if (y.MemberJob == (int)GangJob.PRESIDENT)
            {
                compaireResult = -1;
            }
            else if (x.MemberIsOnLine && !y.MemberIsOnLine)
            {
                compaireResult = 1;
            }
            else if (!x.MemberIsOnLine && y.MemberIsOnLine)
            {
                compaireResult = -1;
            }
            else
            {
                if (!x.MemberIsOnLine && !y.MemberIsOnLine)
                {
                    if (x.OffLineTimeMinute < y.OffLineTimeMinute)
                    {
                        return 1;
                    }
                    else if (x.OffLineTimeMinute > y.OffLineTimeMinute)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                if (x.MemberLV > y.MemberLV)
                {
                    compaireResult = 1;
                }
                else if (x.MemberLV < y.MemberLV)
                {
                    compaireResult = -1;
                }
                else
                {
                    if (x.MemberJob > y.MemberJob)
                    {
                        return 1;
                    }
                    else if (x.MemberJob < y.MemberJob)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            return compaireResult;
        });

        // Sort gives ascending order by the comparator; reversing puts the highest-ranked member
        // first.
        memberList.Reverse();
        dataList.Clear();
        foreach (GangMemberVo memberVo in memberList)
        {
            if (memberVo != null)
                dataList.Add(memberVo);
        }
        // CustomItemList gets the members, the row template and SetGangInfoItem as the binder for
        // each row.
        customList.SetItemData(dataList, prefab, SetGangInfoItem);
    }

    /// <summary>
    /// 设置成员信息
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="data"></param>
    void SetGangInfoItem(GameObject obj, System.Object data)
    {
        // Wraps the row object in a GangMemberItem through ScriptManager; Initialize runs on every
        // bind, finding the children again and reassigning the click handlers.
        GangMemberItem memberItem = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<GangMemberItem>(obj, string.Empty);
        memberItem.Initialize();
        if (memberItem != null)
        {
            // The back reference is set before OnSetItemData, since the row's clicks call into
            // this panel.
            memberItem.gangMemberPanel = this;
            GangMemberVo vo = data as GangMemberVo;
            if (vo != null)
                memberItem.OnSetItemData(vo);
        }
    }
}
