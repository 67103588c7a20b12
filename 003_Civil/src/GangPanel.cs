/*
 * Coordinates the gang windows around server replies. Show resets the two open-request flags and
 * asks GangController for gang data. The reply event reaches GetGangInfoResponse, which opens the
 * main panel and then, depending on those flags, the shop or member window. Events subscribed in
 * Initialize and removed in Dispose route membership changes into SetGangMember and a GangEvent_21
 * broadcast. The feast events open and close the feast windows. SetRequestOpenShop or
 * SetRequestOpenMember only take effect when called after Show and before the reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using Macros;
using Common.Utils;
using Aldara.Net;
using Config;
using Client;
using Protocol;

public class GangPanel : JallavanDialogBase
{
    public GangMainPanel gangMainPanel;
    public GangApplyPanel gangApplyPanel;
    /// <summary>
    /// Set by SetRequestOpenShop; when true, GetGangInfoResponse opens the shop window after the
    /// main panel. Only Show clears it, so it stays set for every later reply until the next Show.
    /// </summary>
    private bool isRequestOpenShop;
    private bool isRequestOpenMember;

	protected override void Initialize()
	{
		base.Initialize();

        #region CFENT_REGION_LISTENER
        // This event and GangEvent_2 both call RequestGangInfo, so they refresh through the same
        // GetGangInfoResponse path.
        Messenger.AddListener(GangEvent.GangEvent_1.ToString(), RequestGangInfo);
        Messenger.AddListener(GangEvent.GangEvent_0.ToString(), GetGangInfoResponse);
        Messenger.AddListener(GangEvent.GangEvent_2.ToString(), RequestGangInfo);
        Messenger.AddListener(GangEvent.GangEvent_10.ToString(), SomeoneApply);
        Messenger.AddListener(GangEvent.GangEvent_3.ToString(), OnKickMemberSuccess);
        Messenger.AddListener(GangEvent.GangEvent_5.ToString(), OnChangeSuccess);
        Messenger.AddListener(GangEvent.GangEvent_4.ToString(), NewMemberJoin);
        Messenger.AddListener(GangEvent.GangEvent_6.ToString(), MemberOnLine);
        Messenger.AddListener(GangEvent.GangEvent_8.ToString(), MemberNameChange);
        Messenger.AddListener(GangEvent.GangEvent_11.ToString(), PressDissmissBtn);
        // The feast events carry their protocol message as a typed payload, so they use the
        // generic AddListener and need the matching generic RemoveListener in Dispose.
        Messenger.AddListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GangEvent_12.ToString(), GC_GET_FEAST_INFO);
        Messenger.AddListener<C2035_GC_GANG_RECEIVE_FEAST>(GangEvent.GangEvent_13.ToString(), GC_GANG_RECEIVE_FEAST);
        #endregion
    }

	protected override void Dispose()
	{
        base.Dispose();
        #region CFENT_REGION_LISTENER
        Messenger.RemoveListener(GangEvent.GangEvent_1.ToString(), RequestGangInfo);
        Messenger.RemoveListener(GangEvent.GangEvent_0.ToString(), GetGangInfoResponse);
        Messenger.RemoveListener(GangEvent.GangEvent_2.ToString(), RequestGangInfo);
        Messenger.RemoveListener(GangEvent.GangEvent_10.ToString(), SomeoneApply);
        Messenger.RemoveListener(GangEvent.GangEvent_3.ToString(), OnKickMemberSuccess);
        Messenger.RemoveListener(GangEvent.GangEvent_5.ToString(), OnChangeSuccess);
        Messenger.RemoveListener(GangEvent.GangEvent_4.ToString(), NewMemberJoin);
        Messenger.RemoveListener(GangEvent.GangEvent_6.ToString(), MemberOnLine);
        Messenger.RemoveListener(GangEvent.GangEvent_8.ToString(), MemberNameChange);
        Messenger.RemoveListener(GangEvent.GangEvent_11.ToString(), PressDissmissBtn);
        Messenger.RemoveListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GangEvent_12.ToString(), GC_GET_FEAST_INFO);
        Messenger.RemoveListener<C2035_GC_GANG_RECEIVE_FEAST>(GangEvent.GangEvent_13.ToString(), GC_GANG_RECEIVE_FEAST);
        #endregion
	}

	protected override void Show()
	{
        base.Show();
        AudioManager.Play(AudioEnum.Audio_First_Window);
        // The flags are cleared before the request is sent, so a flag set before Show is lost.
        isRequestOpenShop = false;
        isRequestOpenMember = false;
        RequestGangInfo();
	}

    public void SetRequestOpenShop()
    {
        isRequestOpenShop = true;
    }

    public void SetRequestOpenMember()
    {
        isRequestOpenMember = true;
    }

    //----------------------------------------------------------------
    // 向服务器请求公会列表（纯列表 ID 和 name）
    //----------------------------------------------------------------
    public static void RequestGangList()
    {
        GangController.Instance.CG_GET_GANG();
    }

    //----------------------------------------------------------------
    // 向服务器请求 详细的公会信息
    //----------------------------------------------------------------
    public void RequestGangInfo()
    {
        // gpsMsgNotCome opens no window; the window to show is chosen later, when the reply
        // reaches GetGangInfoResponse.
        Show(GangPanelState.gpsMsgNotCome);
        GangController.Instance.CG_GET_GANG();
    }

    public void Show(GangPanelState gangPanelState)
    {
        // gpsNormal and gpsApply open their window through WindowStack and store the result, and
        // the child gets a back reference so it can call into this panel.
        switch (gangPanelState)
        {
            case GangPanelState.gpsNormal:
                //打开正常的已经入公会的窗口
                gangMainPanel = WindowStack.Instance.OpenWindow(WindowResId.GangMainPanel, this) as GangMainPanel;
                gangMainPanel.gangPanel = this;
                break;
            case GangPanelState.gpsApply:
                //打开申请页面
                gangApplyPanel = WindowStack.Instance.OpenWindow(WindowResId.GangApplyPanel, this) as GangApplyPanel;
                gangApplyPanel.gangPanel = this;
                break;
            case GangPanelState.gpsMsgNotCome:
                break;
            default:
                break;
        }
    }

    //----------------------------------------------------------------
    // 收到了 GC_GET_GANG_INFO 公会详细信息响应
    //----------------------------------------------------------------
    private void GetGangInfoResponse()
    {
        // A reply that arrives while this panel is hidden or off the window stack is ignored, so a
        // late reply cannot reopen the main panel.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // 如果不在界面就返回
        if (WindowStack.Instance.GetWindow(WindowResId.GangPanel) == null)
        {
            return;
        }
        //可以显示公会了
        Show(GangPanelState.gpsNormal);

        GangMyVo myVo = GlobalData.GangDataMng.GetGangInfo();    //自己的公会信息
        gangMainPanel.gangHall.SetNotice(myVo.Notice);
        // A positive DismissTime shows the dismiss state on the main panel and redraws the member
        // list if that window is open.
        if (myVo.DismissTime > 0)
        {
            gangMainPanel.ShowDismiss();
            SetGangMember();
        }

        // Shop wins over member when both flags are set. The war state is requested only when
        // neither flag is set and EnterBattle is true.
        if (isRequestOpenShop)
        {
            WindowStack.Instance.OpenWindow(WindowResId.GangShopPanel, this);
        }
        else if (isRequestOpenMember)
        {
            WindowStack.Instance.OpenWindow(WindowResId.GangMemberPanel, this);
        }
        else
        {
            if (GlobalData.GangDataMng.EnterBattle)
            {
                GangController.Instance.CG_GET_GANG_WAR_STATE();
            }
        }
    }

    /// <summary>
    /// Shared by the kick, change, join and rename handlers: it redraws the open member list and
    /// broadcasts GangEvent_21 for other listeners.
    /// </summary>
    private void UpdateGangMemberAndHall()
    {
        SetGangMember();
        Messenger.Broadcast(GangEvent.GangEvent_21.ToString());
    }
    //----------------------------------------------------------------
    // 收到了 GC_GET_GANG_LIST 公会列表响应
    //----------------------------------------------------------------
    public void GetGangList(C2035_GC_GET_GANG_LIST data)
    {
        List<GangVo> gangList = GangVo.GetGangListData(data);

        //加载申请列表
        Show(GangPanelState.gpsApply);

        // The apply panel is looked up again through WindowStack; if it is not open, the parsed
        // list is not shown.
        GangApplyPanel applyPanel = WindowStack.Instance.GetWindow(WindowResId.GangApplyPanel) as GangApplyPanel;
        if (applyPanel != null)
        {
            applyPanel.UpdateGangList(gangList);
        }
    }

    //----------------------------------------------------------------
    // 收到了 GC_PUSH_GANG_INFO 公会信息 
    //----------------------------------------------------------------
    public void PushGangInfo(C2035_GC_PUSH_GANG_INFO data)
    {
        // The push is stored before it is read back, so the notice comes from the updated data.
        // gangMainPanel must already have been opened by Show(gpsNormal).
        GlobalData.GangDataMng.UpdateSetInfo(data);
        GangMyVo myVo = GlobalData.GangDataMng.GetGangInfo();    //自己的公会信息
        gangMainPanel.gangHall.SetNotice(myVo.Notice);
        Messenger.Broadcast(GangEvent.GangEvent_21.ToString());
    }

    public void CancelGangDismiss()
    {
        gangMainPanel.gangHall.RefreshNoticeIfDimiss();
        SetGangMember();
    }

    void SetGangMember()
    {
        // The cast gives null when the member window is not open, and then nothing is redrawn.
        GangMemberPanel gangMemberPanel = WindowStack.Instance.GetWindow(WindowResId.GangMemberPanel) as GangMemberPanel;
        if (gangMemberPanel != null)
        {
            gangMemberPanel.ShowListView();
        }
    }

    private void SomeoneApply()
    {
        // The pending-application flag is set locally before the applicant list is fetched from
        // the server.
        GlobalData.GangDataMng.GetGangInfo().HasApply = true;
        GangController.Instance.CG_GET_APPLYES();
    }

    private void OnKickMemberSuccess()
    {
        GangMemberPanel gangMemberPanel = WindowStack.Instance.GetWindow(WindowResId.GangMemberPanel) as GangMemberPanel;
        if (gangMemberPanel != null) 
        {
            // The appoint sub-panel is closed before the member list and hall are refreshed.
            gangMemberPanel.CloseAppointPanel();
        }
        UpdateGangMemberAndHall();
    }

    private void OnChangeSuccess()
    {
        UpdateGangMemberAndHall();
    }

    /// <summary>
    /// 有人加入公会，更新公会成员列表
    /// </summary>
    private void NewMemberJoin()
    {
        UpdateGangMemberAndHall();
    }

    private void MemberOnLine()
    {
        // Only the member list is redrawn here, with no GangEvent_21 broadcast.
        SetGangMember();
    }

    private void MemberNameChange()
    {
        UpdateGangMemberAndHall();
    }

    private void PressDissmissBtn()
    {
        gangMainPanel.ShowDismiss();
        SetGangMember();
    }

    private void GC_GET_FEAST_INFO(C2035_GC_GET_FEAST_INFO data)
    {
        // A feastCount of zero leaves the windows as they are; otherwise the open panel replaces
        // GangShengYanPanel.
        if (data.feastCount > 0)
        {
            WindowStack.Instance.OpenWindow(WindowResId.GangShengYanOpenPanel, this);
            WindowStack.Instance.CloseWindow(WindowResId.GangShengYanPanel);
        }
    }

    private void GC_GANG_RECEIVE_FEAST(C2035_GC_GANG_RECEIVE_FEAST protocol)
    {
        WindowStack.Instance.CloseWindow(WindowResId.GangShengYanOpenPanel);
        GangShengYanRedPacketPanel redPacketPanel = WindowStack.Instance.OpenWindow(WindowResId.GangShengYanRedPacketPanel, this) as GangShengYanRedPacketPanel;
        // The red packet panel is filled straight from the server message.
        redPacketPanel.setViewInfo(protocol);
    }
}
