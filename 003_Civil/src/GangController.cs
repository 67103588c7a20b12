/*
 * Routes the client's gang features between the network layer and shared game state. Init binds
 * numeric response ids to handler methods, and the CG_ methods build request objects and hand them
 * to NetService.Send. Each GC_ handler converts the incoming object to its response type and
 * usually shows the ErrorInfo text and stops when status is non-zero. It then writes results into
 * GlobalData.GangDataMng or GlobalData.GangBossDataMng, pushes them into whichever window
 * WindowStack reports, or broadcasts a GangEvent name through Messenger. Some handlers chain a
 * follow-up request, such as CG_GET_GANG after creating a gang or CG_GET_GANG_HALL after a
 * level-up, a task submission or a feast purchase. Init must run before replies arrive, because
 * the handlers are wired up only there.
 */
using UnityEngine;
using System.Collections.Generic;

public class GangController : BaseDataModel
{
    /// <summary>
    /// The private constructor and the static readonly Instance make this one shared object reached
    /// as GangController.Instance. This class declares no fields, so all state it changes lives in
    /// GlobalData or in open windows.
    /// </summary>
    private GangController() { }
    public static readonly GangController Instance = new GangController();

    /// <summary>
    /// Binds each response id to a handler method passed as a delegate. A handler that is renamed
    /// or given a new response type must still match its entry in this table, and an id with no
    /// entry here has no handler in this class.
    /// </summary>
    public void Init()
    {
		// Ids with the 20351 prefix go to handlers that read C2035_ response types, 20621 ids to
		// C2062_ types, and 20781 ids to C2078_ types. Keep a new entry's id consistent with the
		// response type its handler casts to.
		NetService.Add (20351004, GC_GET_GANG);
		NetService.Add (20351036, GC_PUSH_NEW_APPLY);
		NetService.Add (20351024, GC_PUSH_APPLYES);
		NetService.Add (20351026, GC_PUSH_JOB);
		NetService.Add (20351028, GC_PUSH_KICK);
		NetService.Add (20351030, GC_PUSH_NEW_MEMBER);
		NetService.Add (20351038, GC_PUSH_ONLINE);
		NetService.Add (20351044, GC_PUSH_DISMISS);
		NetService.Add (20351046, GC_PUSH_NEW_GANG);
		NetService.Add (20351050, GC_PUSH_MEMBER_NAME);
		NetService.Add (20351040, GC_GANG_DISMISS);
		NetService.Add (20351070, GC_GANG_GET_MERCENARY);
		NetService.Add (20351072, GC_GANG_HOLD_MERCENARY);
		NetService.Add (20351074, GC_GANG_BACK_MERCENARY);
		NetService.Add (20351076, GC_GANG_GET_ALL_MERCENARY);
		NetService.Add (20351078, GC_GANG_RENT_MERCENARY);
		NetService.Add (20351084, GC_GET_GANG_MERCENARY);
        NetService.Add(20351034, GC_GANG_SEARCH);
		NetService.Add (20351008, GC_APPLY_GANG);
		NetService.Add (20351082, GC_CANCEL_APPLY_GANG);
		NetService.Add (20351010, GC_CREATE_GANG);
		NetService.Add (20351002, GC_GET_GANG_LIST);
		NetService.Add (20351032, GC_PUSH_GANG_INFO);
		NetService.Add (20351018, GC_SET_INFO);
		NetService.Add (20351048, GC_GANG_EXIT);
		NetService.Add (20351042, GC_CANCEL_GANG_DISMISS);
		NetService.Add (20351052, GC_GET_GANG_HALL);
		NetService.Add (20351085, GC_GANG_LOG_LINE);
        NetService.Add(20351088, GC_GANG_UPDATE_NAME);

        NetService.Add(20621036, GC_GET_GANG_WAR_STATE);
        NetService.Add(20621052, GC_GANG_WAR_LEADER_COMMAND);
        NetService.Add(20621014, GC_GANG_WAR_GET_PLAYER_RANK);
        NetService.Add(20621016, GC_GANG_WAR_GET_GANG_RANK);
        NetService.Add(20621048, GC_GANG_WAR_GET_HIS_GANG_RANK);
        NetService.Add(20621050, GC_GANG_WAR_GET_HIS_PLAYER_RANK);
        NetService.Add(20621020, GC_GANG_WAR_GET_POINT_INFO);
        NetService.Add(20621012, GC_GANG_WAR_START_FIGHT);
        NetService.Add(20621034, GC_GANG_WAR_PUSH_REQUEST_FAIL);
        NetService.Add(20621022, GC_GANG_WAR_GET_POINT_PROGRESS);

        // The war-state push is the only war handler that changes GangDataMng, through
        // isGoToGangWar.
        NetService.Add(20621044, GC_GANG_WAR_PUSH_STATE);

		NetService.Add (20351016, GC_GANG_KICK);
        NetService.Add(20351058, GC_GET_MEMBERS);
		NetService.Add (20351014, GC_APPOINT);
		NetService.Add (20351006, GC_GET_APPLYES);
		NetService.Add (20351012, GC_HANDLE_APPLYES);
		NetService.Add (20351054, GC_GET_GANG_LEVEL_INFO);
		NetService.Add (20351056, GC_GANG_LEVEL_UP);
		NetService.Add (20351022, GC_GANG_BUY);
		NetService.Add (20351020, GC_GET_SHOP);
		NetService.Add (20351080, GC_GANG_ACCEPT_TASK);
		NetService.Add (20351068, GC_GANG_REFRESH_TASK);
		NetService.Add (20351064, GC_GANG_TASKS);
		NetService.Add (20351066, GC_GANG_SUBMIT_TASK);
		NetService.Add (20351060, GC_OTHER_GANGS);
		NetService.Add (20351062, GC_GANG_WORSHIP);
		NetService.Add (20351090, GC_GANG_MERCENARY_MARK);
		NetService.Add (20351100, GC_GET_FEAST_INFO);
		NetService.Add (20351098, GC_GANG_RECEIVE_FEAST);
		NetService.Add (20351104, GC_GANG_OPEN_RED_ENVELOPE);
		NetService.Add (20351096, GC_GANG_BUY_FEAST);
		NetService.Add (20351094, GC_GANG_EXIT_AND_APPLY);
		NetService.Add (20351106, GC_PLAYER_GANG_CHANGE);

        // Boss replies are forwarded to GlobalData.GangBossDataMng rather than GangDataMng, and
        // the attack reply only reports errors.
        NetService.Add(20781004, GC_GET_GANG_BOSS_RANKS);
        NetService.Add(20781002, GC_GET_GANG_BOSS_INFO);
        NetService.Add(20781006, GC_GET_GANG_BOSS_REWARD);
        NetService.Add(20781008, GC_ATTACK_GANG_BOSS);
    }

	/// <summary>
	/// Reply to CG_GET_GANG, which several other handlers send after their own success. The whole
	/// response is stored as the player's gang record before both broadcasts, so every listener of
	/// either event reads the new record. The red-dot event follows the refresh event.
	/// </summary>
	private void GC_GET_GANG(object obj)
	{
		C2035_GC_GET_GANG vo = (C2035_GC_GET_GANG)obj;
		// A non-zero status means the server refused the call. The tooltip shows the text
		// ErrorInfo maps for that code, and the return leaves all stored state and windows
		// untouched. Most handlers below open with this same guard.
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetMyGangVo(vo);
        Messenger.Broadcast(GangEvent.GC_GET_GANG.ToString());

        Messenger.Broadcast(GangEvent.GC_GANG_ACCEPT_RED_DOT.ToString());
	}

	/// <summary>
	/// Each mercenary handler gives the response to a matching GangDataMng setter and then
	/// broadcasts the GangEvent of the same name. Views refresh from the data manager rather than
	/// from the response object.
	/// </summary>
	private void GC_GANG_GET_MERCENARY(object obj)
	{
		C2035_GC_GANG_GET_MERCENARY vo = (C2035_GC_GANG_GET_MERCENARY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGongMyMercenaryList(vo);
        Messenger.Broadcast(GangEvent.GC_GANG_GET_MERCENARY.ToString());
	}

	private void GC_GANG_HOLD_MERCENARY(object obj)
	{
		C2035_GC_GANG_HOLD_MERCENARY vo = (C2035_GC_GANG_HOLD_MERCENARY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGongHoldMercenary(vo);
        Messenger.Broadcast(GangEvent.GC_GANG_HOLD_MERCENARY.ToString());
	}

	private void GC_GANG_BACK_MERCENARY(object obj)
	{
		C2035_GC_GANG_BACK_MERCENARY vo = (C2035_GC_GANG_BACK_MERCENARY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGongBackMercenary(vo);
        Messenger.Broadcast(GangEvent.GC_GANG_BACK_MERCENARY.ToString());
	}

	private void GC_GANG_GET_ALL_MERCENARY(object obj)
	{
		C2035_GC_GANG_GET_ALL_MERCENARY vo = (C2035_GC_GANG_GET_ALL_MERCENARY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGongGetAllMercenaryList(vo);
        Messenger.Broadcast(GangEvent.GC_GANG_GET_ALL_MERCENARY.ToString());
	}

	private void GC_GANG_RENT_MERCENARY(object obj)
	{
		C2035_GC_GANG_RENT_MERCENARY vo = (C2035_GC_GANG_RENT_MERCENARY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGangRentMercenary(vo);
        Messenger.Broadcast(GangEvent.GC_GANG_RENT_MERCENARY.ToString());
	}

	/// <summary>
	/// There is no return after the error tooltip here, so SetGangMercenary and the broadcast also
	/// run when status is non-zero.
	/// </summary>
	private void GC_GET_GANG_MERCENARY(object obj)
	{
		C2035_GC_GET_GANG_MERCENARY vo = (C2035_GC_GET_GANG_MERCENARY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
		}
        GlobalData.GangDataMng.SetGangMercenary(vo);
        Messenger.Broadcast(GangEvent.GC_GET_GANG_MERCENARY.ToString());
	}


	/// <summary>
	/// Push from the server. It shows vo.gangName between two localized fragments and then sends
	/// CG_GET_GANG. The local gang record changes only later, when GC_GET_GANG handles that reply.
	/// </summary>
	private void GC_PUSH_APPLYES(object obj){
		C2035_GC_PUSH_APPLYES vo = (C2035_GC_PUSH_APPLYES)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangModel_5")+vo.gangName+LS.Str("file_cs_GangModel_6"));
		CG_GET_GANG();
	}

	/// <summary>
	/// SetGangJob runs before the broadcast, so listeners of GC_PUSH_JOB read the updated job.
	/// </summary>
	private void GC_PUSH_JOB(object obj)
	{
		C2035_GC_PUSH_JOB vo = (C2035_GC_PUSH_JOB)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGangJob(vo);
        Messenger.Broadcast(GangEvent.GC_PUSH_JOB.ToString());
	}
	
	/// <summary>
	/// The removed member is deleted from the stored list first, for any player id.
	/// </summary>
	private void GC_PUSH_KICK(object obj)
	{
		C2035_GC_PUSH_KICK vo = (C2035_GC_PUSH_KICK)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GlobalData.GangDataMng.DelGangMember(vo);
		// If the local player was removed, gangId becomes 0, the stored chairman name is cleared
		// and GC_GET_PP fires. Any other member's removal only fires the member-change event so
		// member views can redraw.
		if(vo.playerId==GlobalData.PlayerVo.playerId)
		{
            GlobalData.GangDataMng.gangId = 0;
            GlobalData.GangDataMng.GetGangInfo().ChairmanName = string.Empty;
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_nibeitile"));

            Messenger.Broadcast(GangEvent.GC_GET_PP.ToString());
		}else{
            Messenger.Broadcast(GangEvent.GC_CHANGE_MEMBER_MEMBER.ToString());
		}
	}
	
	/// <summary>
	/// AddGangMember stores the new member before GC_PUSH_NEW_MEMBER is broadcast.
	/// </summary>
	private void GC_PUSH_NEW_MEMBER(object obj)
	{
		C2035_GC_PUSH_NEW_MEMBER vo = (C2035_GC_PUSH_NEW_MEMBER)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.AddGangMember(vo);
        Messenger.Broadcast(GangEvent.GC_PUSH_NEW_MEMBER.ToString());
	}
	
	/// <summary>
	/// Push for a new application, with nothing stored locally.
	/// </summary>
	private void GC_PUSH_NEW_APPLY(object obj)
	{
		C2035_GC_PUSH_NEW_APPLY vo = (C2035_GC_PUSH_NEW_APPLY)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GangMyVo gangObj = GlobalData.GangDataMng.GetGangInfo();
        // The tooltip appears only when the stored Job equals 10. For example, Job 10 gives
        // tooltip plus event, while Job 3 gives the event alone. GC_REQUEST fires on every
        // successful push.
        if (gangObj.Job == 10)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_yourenshenqingle"));
		}

        Messenger.Broadcast(GangEvent.GC_REQUEST.ToString());
	}
	
	private void GC_PUSH_ONLINE(object obj)
	{
		C2035_GC_PUSH_ONLINE vo = (C2035_GC_PUSH_ONLINE)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.UpdateMemberOnline(vo);
        Messenger.Broadcast(GangEvent.GC_PUSH_ONLINE.ToString());
	}

    /// <summary>
    /// Dismissal push for any gang, not only the player's own.
    /// </summary>
    private void GC_PUSH_DISMISS(object obj)
    {
		C2035_GC_PUSH_DISMISS vo = (C2035_GC_PUSH_DISMISS)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        // A gangId of 0 or below is ignored without any tooltip or event.
        if (vo.gangId <= 0)
        {
            return;
        }
        // For the player's own gang, gangId resets to 0, a localized tooltip shows and
        // GC_PUSH_DISMISS fires. Nothing in the other-gang panels changes in that case.
        if (GlobalData.GangDataMng.IsMyGang(vo.gangId))
        {
            GlobalData.GangDataMng.gangId = 0;
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_gonghuiyijiesan"));

            Messenger.Broadcast(GangEvent.GC_PUSH_DISMISS.ToString());
        }
        else
        {
            // The as-cast yields null when GetWindow has no panel of that type. Each panel is
            // therefore checked on its own, and either, both or neither may receive the id.
            GangApplyPanel window = WindowStack.Instance.GetWindow(WindowResId.GangApplyPanel) as GangApplyPanel;
            if (window != null)
            {
                window.gangList.OtherGangDissMiss(vo.gangId);
            }

            GangOthersPanel pane = WindowStack.Instance.GetWindow(WindowResId.GangOtherPanel) as GangOthersPanel;
            if (pane != null)
            {
                pane.OtherGangDissMiss(vo.gangId);
            }
        }
    }

	
	/// <summary>
	/// Push for a newly created gang. Nothing is stored in GangDataMng.
	/// </summary>
	private void GC_PUSH_NEW_GANG(object obj)
	{
		C2035_GC_PUSH_NEW_GANG vo = (C2035_GC_PUSH_NEW_GANG)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        // One GangVo is built and the same instance is handed to both panels that are open.
        GangVo gang = GangVo.CreateOne(vo);
        GangApplyPanel window = WindowStack.Instance.GetWindow(WindowResId.GangApplyPanel) as GangApplyPanel;
        if (window != null)
        {
            window.gangList.NewGang(gang);
        }
        GangOthersPanel pane = WindowStack.Instance.GetWindow(WindowResId.GangOtherPanel) as GangOthersPanel;
        if (pane != null)
        {
            pane.NewGang(gang);
        }
	}
	
	/// <summary>
	/// UpdateMemberInfo stores the change before the broadcast.
	/// </summary>
	private void GC_PUSH_MEMBER_NAME(object obj)
	{
		C2035_GC_PUSH_MEMBER_NAME vo = (C2035_GC_PUSH_MEMBER_NAME)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GlobalData.GangDataMng.UpdateMemberInfo(vo);
        Messenger.Broadcast(GangEvent.GC_PUSH_MEMBER_NAME.ToString());
	}
	
	/// <summary>
	/// Reply to CG_GANG_DISMISS.
	/// </summary>
	private void GC_GANG_DISMISS(object obj)
	{
		C2035_GC_GANG_DISMISS vo = (C2035_GC_GANG_DISMISS)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        // The dismiss time is stored for every successful reply.
        GlobalData.GangDataMng.SetDissmissTime(vo.dismissTime);
        GangMyVo gangObj = GlobalData.GangDataMng.GetGangInfo();
        // The tooltip shows only when the stored Job differs from 10, yet GC_CHANGE_TIME fires in
        // every successful case, so time displays refresh whatever the job.
        if (gangObj.Job != 10)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangModel_8"));
		}
        Messenger.Broadcast(GangEvent.GC_CHANGE_TIME.ToString());
	}
	
	/// <summary>
	/// Search results go straight to the apply panel's gang list. When that panel is closed the
	/// response is dropped, with nothing stored.
	/// </summary>
	private void GC_GANG_SEARCH(object obj)
	{
		C2035_GC_GANG_SEARCH vo = (C2035_GC_GANG_SEARCH)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangApplyPanel window= WindowStack.Instance.GetWindow (WindowResId.GangApplyPanel) as GangApplyPanel;
		if (window != null) {
			window.gangList.SearchGang(vo);
		}

	}

	/// <summary>
	/// Reply to CG_APPLY_GANG. Only the open apply panel's list is told which gangId was applied
	/// to.
	/// </summary>
	private void GC_APPLY_GANG(object obj)
	{
		C2035_GC_APPLY_GANG vo = (C2035_GC_APPLY_GANG)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangApplyPanel window= WindowStack.Instance.GetWindow (WindowResId.GangApplyPanel) as GangApplyPanel;
		if (window != null) {
            window.gangList.ApplyGang(vo.gangId);
        }
	}
	
	/// <summary>
	/// Reply to CG_CANCEL_APPLY_GANG. The response's id field, not a gangId, is passed to
	/// CanelApplyGang.
	/// </summary>
	private void GC_CANCEL_APPLY_GANG(object obj)
	{
		C2035_GC_CANCEL_APPLY_GANG vo = (C2035_GC_CANCEL_APPLY_GANG)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangApplyPanel window= WindowStack.Instance.GetWindow (WindowResId.GangApplyPanel) as GangApplyPanel;
		if (window != null) {
			window.gangList.CanelApplyGang(vo.id);
		}
	}
	
	/// <summary>
	/// After a successful creation it shows a localized tooltip and sends CG_GET_GANG. The new gang
	/// reaches GangDataMng only through GC_GET_GANG's reply.
	/// </summary>
	private void GC_CREATE_GANG(object obj)
	{
		C2035_GC_CREATE_GANG vo = (C2035_GC_CREATE_GANG)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangModel_1"));
		CG_GET_GANG();
	}
	
	
	
	/// <summary>
	/// The gang list is consumed only by an open GangPanel, and no copy is kept when that panel is
	/// closed.
	/// </summary>
	private void GC_GET_GANG_LIST(object obj)
	{
		C2035_GC_GET_GANG_LIST vo = (C2035_GC_GET_GANG_LIST)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangPanel window= WindowStack.Instance.GetWindow (WindowResId.GangPanel) as GangPanel;
		if (window != null) {
			window.GetGangList(vo);
		}
	}
	
	/// <summary>
	/// Gang info pushes follow the same rule: GangPanel gets them if open, otherwise they are
	/// dropped.
	/// </summary>
	private void GC_PUSH_GANG_INFO(object obj)
	{
		C2035_GC_PUSH_GANG_INFO vo = (C2035_GC_PUSH_GANG_INFO)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangPanel window= WindowStack.Instance.GetWindow (WindowResId.GangPanel) as GangPanel;
		if (window != null) {
			window.PushGangInfo(vo);
		}
	}
	
	/// <summary>
	/// SetGangIcon receives the whole response before the tooltip and the GC_SET_INFO broadcast.
	/// </summary>
	private void GC_SET_INFO(object obj)
	{
		C2035_GC_SET_INFO vo = (C2035_GC_SET_INFO) obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGangIcon(vo);
		ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangModel_3"));
        Messenger.Broadcast(GangEvent.GC_SET_INFO.ToString());
	}
	
	/// <summary>
	/// Reply to CG_GANG_EXIT.
	/// </summary>
	private void GC_GANG_EXIT(object obj)
	{
		C2035_GC_GANG_EXIT vo = (C2035_GC_GANG_EXIT)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        // gangId is set to 0 and the stored gang info's GangCoin is copied into
        // GangDataMng.gangCoin.
        GlobalData.GangDataMng.gangId = 0;
        GlobalData.GangDataMng.gangCoin = GlobalData.GangDataMng.GetGangInfo().GangCoin;
		ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangModel_7"));
        // An open GangPanel is closed and opened again after gangId is already 0. When GangPanel
        // is not open, no window is opened.
        GangPanel window = WindowStack.Instance.GetWindow(WindowResId.GangPanel) as GangPanel;
        if (window != null)
        {
            window.Close();
            WindowStack.Instance.OpenWindow(WindowResId.GangPanel, null, false);
        }
	}
	
	/// <summary>
	/// Reply to CG_CANCEL_GANG_DISMISS.
	/// </summary>
	private void GC_CANCEL_GANG_DISMISS(object obj)
	{
		C2035_GC_CANCEL_GANG_DISMISS vo = (C2035_GC_CANCEL_GANG_DISMISS)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        // The stored dismiss time is cleared before CancelGangDismiss runs on an open GangPanel.
        GlobalData.GangDataMng.CancalDismissTime();
        GangPanel window = WindowStack.Instance.GetWindow(WindowResId.GangPanel) as GangPanel;
        if (window != null)
        {
            window.CancelGangDismiss();
        }
	}
	
	/// <summary>
	/// Hall info is only stored, with no event or window call here. CG_GET_GANG_HALL is sent by the
	/// level-up, task-submit and feast-purchase handlers, and each reply lands here.
	/// </summary>
	private void GC_GET_GANG_HALL(object obj)
	{
		C2035_GC_GET_GANG_HALL vo = (C2035_GC_GET_GANG_HALL)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGangHallInfo(vo);
	}
	
	/// <summary>
	/// The log list is only stored, with no event or window call in this handler.
	/// </summary>
	private void GC_GANG_LOG_LINE(object obj)
	{
		C2035_GC_GANG_LOG_LINE vo = (C2035_GC_GANG_LOG_LINE)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        GlobalData.GangDataMng.SetGangLogList(vo);
	}

    /// <summary>
    /// Reply to CG_GANG_UPDATE_NAME.
    /// </summary>
    private void GC_GANG_UPDATE_NAME(object obj)
    {
        var vo = (C2035_GC_GANG_UPDATE_NAME)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }

        // The local player's gangName takes vo.name on every successful reply, whoever made the
        // change.
        GlobalData.PlayerVo.gangName = vo.name;
        RenamedNotificationPanel panel = WindowStack.Instance.GetWindow(WindowResId.RenamedNotificationPanel) as RenamedNotificationPanel;
        // A RenamedNotificationPanel is closed only when it is showing the GangName type, so other
        // rename notices stay open.
        if(panel != null && panel.renamedNotifiType == RenamedNotificationType.GangName)
        {
            panel.Close();
        }
        // The rename flag reset, the player-name event and the tooltip apply only when the local
        // player made the change.
        if(vo.playerId == GlobalData.PlayerVo.playerId)
        {
            GlobalData.PlayerVo.hasRenameGangName = 0;

            Messenger.Broadcast(PlayerEvent.GC_PLAYER_UPDATE_NAME.ToString());
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("rename_08"));
        }
    }

    /// <summary>
    /// Reply to CG_GET_GANG_WAR_STATE.
    /// </summary>
    private void GC_GET_GANG_WAR_STATE(object obj)
    {
        C2062_GC_GET_GANG_WAR_STATE vo = (C2062_GC_GET_GANG_WAR_STATE)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        // The response is broadcast as the payload before any window work, so listeners receive it
        // even when GangMainPanel is closed.
        Messenger.Broadcast<C2062_GC_GET_GANG_WAR_STATE>(GangEvent.GC_GET_GANG_WAR_STATE.ToString(), vo);

        GangMainPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMainPanel) as GangMainPanel;
        if (window == null)
        {
            return;
        }
        // isRequestOpenGangWar chooses between opening the war view and only updating the hall
        // notice. isApply counts as true only when it equals 1, so 0 or 2 both give false.
        if (window.isRequestOpenGangWar)
        {
            window.OpenGangWar((GangWarBattleState)vo.state, vo.isApply == 1 ? true : false);
        }
        else
        {
            window.gangHall.SetGangWarNotice((GangWarBattleState)vo.state, vo.isApply == 1 ? true : false);
        }
    }

    /// <summary>
    /// The reply only triggers GANGWAR_LEADER_COMMAND, without a payload.
    /// </summary>
    private void GC_GANG_WAR_LEADER_COMMAND(object obj)
    {
        C2062_GC_GANG_WAR_LEADER_COMMAND vo = obj as C2062_GC_GANG_WAR_LEADER_COMMAND;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        Messenger.Broadcast(GangEvent.GANGWAR_LEADER_COMMAND.ToString());
    }

    /// <summary>
    /// A successful kick only closes the appoint sub-panel. In this class, stored member data is
    /// removed only by GC_PUSH_KICK.
    /// </summary>
    private void GC_GANG_KICK(object obj)
	{
		C2035_GC_GANG_KICK vo = (C2035_GC_GANG_KICK)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangMemberPanel window= WindowStack.Instance.GetWindow (WindowResId.GangMemberPanel) as GangMemberPanel;
		if (window != null) {
			window.CloseAppointPanel();
		}
	}
	
	/// <summary>
	/// Members are stored first, so ShowListView on an open GangMemberPanel draws the new list.
	/// </summary>
	private void GC_GET_MEMBERS(object obj)
	{
		C2035_GC_GET_MEMBERS vo = (C2035_GC_GET_MEMBERS)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}

        GlobalData.GangDataMng.SetMembers(vo);

        GangMemberPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMemberPanel) as GangMemberPanel;
        if (window != null)
        {
            window.ShowListView();
        }
	}
	
	/// <summary>
	/// The appoint sub-panel closes on both success and failure. Only the tooltip text differs.
	/// </summary>
	private void GC_APPOINT(object obj)
	{
		C2035_GC_APPOINT vo = (C2035_GC_APPOINT)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
		}else{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_renmingcg"));
		}
		GangMemberPanel window= WindowStack.Instance.GetWindow (WindowResId.GangMemberPanel) as GangMemberPanel;
		if (window != null) {
			window.CloseAppointPanel();
		}
	}
	
	/// <summary>
	/// The panel gets the response and redraws only when open. The red-dot event fires for every
	/// successful reply.
	/// </summary>
	private void GC_GET_APPLYES(object obj)
	{
		C2035_GC_GET_APPLYES vo = (C2035_GC_GET_APPLYES)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		GangRequestPanel window= WindowStack.Instance.GetWindow (WindowResId.GangRequestPanel) as GangRequestPanel;
		if (window != null) {
			window.SetRequesetVO(vo);
			window.OnRequestView();
		}
        Messenger.Broadcast(GangEvent.GC_GANG_ACCEPT_RED_DOT.ToString());
	}
	
	/// <summary>
	/// There is no return after the error tooltip. vo.playerId is removed from the open request
	/// panel and the red-dot event fires whatever the status.
	/// </summary>
	private void GC_HANDLE_APPLYES(object obj)
	{
		C2035_GC_HANDLE_APPLYES vo = (C2035_GC_HANDLE_APPLYES)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
		}
		GangRequestPanel window= WindowStack.Instance.GetWindow (WindowResId.GangRequestPanel) as GangRequestPanel;
		if (window != null) {
			window.DelRequestList(vo.playerId);
			window.OnRequestView();
		}

        Messenger.Broadcast(GangEvent.GC_GANG_ACCEPT_RED_DOT.ToString());
	}

    /// <summary>
    /// Contribution and level are written straight onto the stored gang info rather than through a
    /// setter, then an open GangLevelUpPanel redraws from it.
    /// </summary>
    private void GC_GET_GANG_LEVEL_INFO(object obj)
    {
        C2035_GC_GET_GANG_LEVEL_INFO vo = (C2035_GC_GET_GANG_LEVEL_INFO)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GlobalData.GangDataMng.GetGangInfo().TotalContribute = vo.cont;
        GlobalData.GangDataMng.GetGangInfo().Level = vo.gangLevel;
        GangLevelUpPanel window = WindowStack.Instance.GetWindow(WindowResId.GangLevelUpPanel) as GangLevelUpPanel;
        if (window != null)
        {
            window.SetData();
        }
    }

    /// <summary>
    /// Reply to CG_GANG_LEVEL_UP.
    /// </summary>
    private void GC_GANG_LEVEL_UP(object obj)
    {
        C2035_GC_GANG_LEVEL_UP vo = (C2035_GC_GANG_LEVEL_UP)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_ghsjcg"));
        // LevelUp updates stored data before the panel redraws.
        GlobalData.GangDataMng.LevelUp(vo);

        GangLevelUpPanel window = WindowStack.Instance.GetWindow(WindowResId.GangLevelUpPanel) as GangLevelUpPanel;
        if (window != null)
        {
            window.SetData();
        }
        // The hall is requested again, and GC_GET_GANG_HALL stores the fresh hall info.
        CG_GET_GANG_HALL();
    }

    /// <summary>
    /// Purchase reply.
    /// </summary>
    private void GC_GANG_BUY(object obj)
    {
        C2035_GC_GANG_BUY vo = (C2035_GC_GANG_BUY)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        // GangCoin and Crystal on the stored gang info are overwritten with the server's values.
        // shopId then goes to an open GangShopPanel.
        GlobalData.GangDataMng.GetGangInfo().GangCoin = vo.gangCoin;
        GlobalData.GangDataMng.GetGangInfo().Crystal = vo.crystal;
        GangShopPanel window = WindowStack.Instance.GetWindow(WindowResId.GangShopPanel) as GangShopPanel;
        if (window != null)
        {
            window.SetBuyShopData(vo.shopId);
        }
    }

    /// <summary>
    /// Shop reply. It sets the same two currency values as a purchase, then asks an open shop panel
    /// to update its counts.
    /// </summary>
    private void GC_GET_SHOP(object obj)
    {
        C2035_GC_GET_SHOP vo = (C2035_GC_GET_SHOP)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GlobalData.GangDataMng.GetGangInfo().GangCoin = vo.gangCoin;
        GlobalData.GangDataMng.GetGangInfo().Crystal = vo.crystal;
        GangShopPanel window = WindowStack.Instance.GetWindow(WindowResId.GangShopPanel) as GangShopPanel;
        if (window != null)
        {
            window.ChangeShopCount();
        }
    }

    /// <summary>
    /// Each mission reply calls a GangMissionPanel method with the response and then SetMission.
    /// Nothing is stored outside the panel, so replies that arrive while it is closed are dropped.
    /// </summary>
    private void GC_GANG_ACCEPT_TASK(object obj)
    {
        C2035_GC_GANG_ACCEPT_TASK vo = (C2035_GC_GANG_ACCEPT_TASK)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangMissionPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMissionPanel) as GangMissionPanel;
        if (window != null)
        {
            window.AcceptMission(vo);
            window.SetMission();
        }
    }

    private void GC_GANG_REFRESH_TASK(object obj)
    {
        C2035_GC_GANG_REFRESH_TASK vo = (C2035_GC_GANG_REFRESH_TASK)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangMissionPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMissionPanel) as GangMissionPanel;
        if (window != null)
        {
            window.RefreshMission(vo);
            window.SetMission();
        }
    }

    private void GC_GANG_TASKS(object obj)
    {
        C2035_GC_GANG_TASKS vo = (C2035_GC_GANG_TASKS)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangMissionPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMissionPanel) as GangMissionPanel;
        if (window != null)
        {
            window.SetMissionData(vo);
            window.SetMission();
        }
    }

    /// <summary>
    /// ShowTip runs before MissionCompleted and SetMission.
    /// </summary>
    private void GC_GANG_SUBMIT_TASK(object obj)
    {
        C2035_GC_GANG_SUBMIT_TASK vo = (C2035_GC_GANG_SUBMIT_TASK)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangMissionPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMissionPanel) as GangMissionPanel;
        if (window != null)
        {
            window.ShowTip();
            window.MissionCompleted(vo);
            window.SetMission();
        }
        // CG_GET_GANG_HALL is sent whether or not the mission panel is open.
        CG_GET_GANG_HALL();
    }

    /// <summary>
    /// The other-gangs list is kept only by an open GangOthersPanel, which is filled and then
    /// shown.
    /// </summary>
    private void GC_OTHER_GANGS(object obj)
    {
        C2035_GC_OTHER_GANGS vo = (C2035_GC_OTHER_GANGS)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangOthersPanel window = WindowStack.Instance.GetWindow(WindowResId.GangOtherPanel) as GangOthersPanel;
        if (window != null)
        {
            window.SetGangListData(vo);
            window.ShowOther();
        }
    }

    /// <summary>
    /// WorshipSuccess stores the result before the tooltip.
    /// </summary>
    private void GC_GANG_WORSHIP(object obj)
    {
        C2035_GC_GANG_WORSHIP vo = (C2035_GC_GANG_WORSHIP)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GlobalData.GangDataMng.WorshipSuccess(vo);
        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_mobaicg"));
        // The member list redraws and the worship panel closes, each only if open.
        GangMemberPanel window = WindowStack.Instance.GetWindow(WindowResId.GangMemberPanel) as GangMemberPanel;
        if (window != null)
        {
            window.ShowListView();
        }
        GangWorshipPanel worshiPanel = WindowStack.Instance.GetWindow(WindowResId.GangWorshipPanel) as GangWorshipPanel;
        if (worshiPanel != null)
        {
            worshiPanel.Close();
        }
    }

    /// <summary>
    /// Reply to CG_GANG_MERCENARY_MARK.
    /// </summary>
    private void GC_GANG_MERCENARY_MARK(object obj)
    {
        C2035_GC_GANG_MERCENARY_MARK vo = (C2035_GC_GANG_MERCENARY_MARK)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        // The mercenary mark flag is cleared before the card red-dot event, so listeners read
        // false.
        GlobalData.GangDataMng.gangMercenaryMark = false;
        Messenger.Broadcast(CardEvent.OnGangMarkRedDot.ToString());
    }

	/// <summary>
	/// Request senders. Each builds a new message, copies its arguments onto it and calls
	/// NetService.Send. None returns a result, and the reply arrives later at the GC_ handler
	/// registered in Init.
	/// </summary>
	public void CG_GET_GANG_HALL()              {  C2035_CG_GET_GANG_HALL_1051 cs = new C2035_CG_GET_GANG_HALL_1051 ();                                                NetService.Send (cs);   }

    /// <summary>
    /// The reply is handled by GC_GANG_UPDATE_NAME.
    /// </summary>
    public void CG_GANG_UPDATE_NAME(string name) { C2035_CG_GANG_UPDATE_NAME_1087 cs = new C2035_CG_GANG_UPDATE_NAME_1087(); cs.name = name; NetService.Send(cs); }
	public void CG_GANG_GET_MERCENARY()           {  var cs = new C2035_CG_GANG_GET_MERCENARY_1069 ();                                                   NetService.Send (cs);   }
	public void CG_GANG_HOLD_MERCENARY(int index,int cardId)	{  var cs = new C2035_CG_GANG_HOLD_MERCENARY_1071 (); cs.index = index; cs.cardId = cardId;	NetService.Send (cs);   }
	public void CG_GANG_BACK_MERCENARY(int index)	{  var cs = new C2035_CG_GANG_BACK_MERCENARY_1073 (); cs.index = index;	NetService.Send (cs);   }
	public void CG_GANG_GET_ALL_MERCENARY()       {  var cs = new C2035_CG_GANG_GET_ALL_MERCENARY_1075 ();                                               NetService.Send (cs);   }
	public void CG_GANG_RENT_MERCENARY (int id) {  var cs = new C2035_CG_GANG_RENT_MERCENARY_1077 (); cs.id = id;	NetService.Send (cs);   }
	public void CG_GET_GANG_MERCENARY()           {  var cs = new C2035_CG_GET_GANG_MERCENARY_1083 ();                                                   NetService.Send (cs);   }

	/// <summary>
	/// The argument named gangId is sent as the searchInfo text, and results come back through
	/// GC_GANG_SEARCH.
	/// </summary>
	public void CG_GANG_SEARCH (string gangId) {  var cs = new C2035_CG_GANG_SEARCH_1033 (); cs.searchInfo = gangId;	NetService.Send (cs);   }

    /// <summary>
    /// The gang id is a long, and its reply reaches GC_APPLY_GANG.
    /// </summary>
    public void CG_APPLY_GANG(long id) { C2035_CG_APPLY_GANG_1007 cs = new C2035_CG_APPLY_GANG_1007(); cs.gangId = id; NetService.Send(cs); }


	public void CG_CANCEL_APPLY_GANG (long id) {  var cs = new C2035_CG_CANCEL_APPLY_GANG_1081 (); cs.id= id;	NetService.Send (cs);   }
	/// <summary>
	/// condition is sent as approveRule. The reply, through GC_CREATE_GANG, leads to CG_GET_GANG.
	/// </summary>
	public void CG_CREATE_GANG (string name,int iconId, int gangColor,int condition) {  var cs = new C2035_CG_CREATE_GANG_1009 (); cs.gangName = name;cs.iconId = iconId;cs.gangColor = gangColor;cs.approveRule = condition;	NetService.Send (cs);   }
	/// <summary>
	/// The reply, GC_GET_GANG, stores the full gang record.
	/// </summary>
	public void CG_GET_GANG () {  var cs = new C2035_CG_GET_GANG_1001 (); 	NetService.Send (cs);   }
	public void CG_GET_APPLYES () {  var cs = new C2035_CG_GET_APPLYES_1005 (); 	NetService.Send (cs);   }

    public void CG_GET_GANG_WAR_STATE() { C2062_CG_GET_GANG_WAR_STATE_1035 cs = new C2062_CG_GET_GANG_WAR_STATE_1035(); NetService.Send(cs); }



	/// <summary>
	/// Argument mapping: IconId to iconId, notice to gangNotice, flagColor to flagColor.
	/// </summary>
	public void CG_SET_INFO (int IconId,int flagColor,string notice) {  var cs = new C2035_CG_SET_INFO_1017 (); cs.iconId= IconId; cs.gangNotice = notice;cs.flagColor = flagColor;	NetService.Send (cs);   }
	/// <summary>
	/// The reply is GC_GANG_KICK.
	/// </summary>
	public void CG_KICK (long playerId) {  var cs = new C2035_CG_GANG_KICK_1015 (); cs.playerId = playerId;	NetService.Send (cs);   }
	/// <summary>
	/// job is a byte, passed through unchanged.
	/// </summary>
	public void CG_APPOINT (long playerId,byte job ) {  var cs = new C2035_CG_APPOINT_1013 (); cs.playerId = playerId; cs.job = job;	NetService.Send (cs);   }
	public void CG_GET_MEMBERS () {  var cs = new C2035_CG_GET_MEMBERS_1057 (); 	NetService.Send (cs);   }
	public void CG_GANG_EXIT () {  var cs = new C2035_CG_GANG_EXIT_1047 (); 	NetService.Send (cs);   }
	public void CG_GANG_DISMISS () {  var cs = new C2035_CG_GANG_DISMISS_1039 (); 	NetService.Send (cs);   }
	public void CG_CANCEL_GANG_DISMISS () {  var cs = new C2035_CG_CANCEL_GANG_DISMISS_1041 (); NetService.Send (cs);   }
	/// <summary>
	/// type is sent as isAgree, and the reply reaches GC_HANDLE_APPLYES.
	/// </summary>
	public void CG_HANDLE_APPLYES (long playerId,byte type) {  var cs = new C2035_CG_HANDLE_APPLYES_1011 (); cs.playerId = playerId;	cs.isAgree = type; NetService.Send (cs);   }
	public void CG_GANG_LEVEL_UP (){ var cs = new C2035_CG_GANG_LEVEL_UP_1055 (); NetService.Send (cs); }
	public void CG_GET_GANG_LEVEL_INFO (){ var cs = new C2035_CG_GET_GANG_LEVEL_INFO_1053 (); NetService.Send (cs); }
	/// <summary>
	/// goodsId is sent as shopId, which GC_GANG_BUY later passes back to the shop panel.
	/// </summary>
	public void CG_GANG_BUY (short goodsId){ var cs = new C2035_CG_GANG_BUY_1021 (); cs.shopId = goodsId; NetService.Send (cs); }
	public void CG_GET_SHOP (){ var cs = new C2035_CG_GET_SHOP_1019 (); NetService.Send (cs); }


    /// <summary>
    /// command and point are copied unchanged onto the message.
    /// </summary>
    public void CG_GANG_WAR_LEADER_COMMAND(int command, int point) { C2062_CG_GANG_WAR_LEADER_COMMAND_1051 cs = new C2062_CG_GANG_WAR_LEADER_COMMAND_1051(); cs.command = command; cs.point = point; NetService.Send(cs); }

	/// <summary>
	/// id is sent as taskId.
	/// </summary>
	public void CG_GANG_ACCEPT_TASKS (int id) { C2035_CG_GANG_ACCEPT_TASK_1079 cs = new C2035_CG_GANG_ACCEPT_TASK_1079(); cs.taskId = id;  NetService.Send (cs); }
	public void CG_GANG_REFRESH_TASK (){ C2035_CG_GANG_REFRESH_TASK_1067 cs = new C2035_CG_GANG_REFRESH_TASK_1067(); NetService.Send (cs); }
	public void CG_GANG_SUBMIT_TASK (int id) {  C2035_CG_GANG_SUBMIT_TASK_1065 cs = new C2035_CG_GANG_SUBMIT_TASK_1065(); cs.taskId = id; NetService.Send (cs); }
	public void CG_GANG_TASKS (){ C2035_CG_GANG_TASKS_1063 cs = new C2035_CG_GANG_TASKS_1063(); NetService.Send (cs); }


    public void CG_GANG_WAR_GET_PLAYER_RANK() { C2062_CG_GANG_WAR_GET_PLAYER_RANK_1013 cs = new C2062_CG_GANG_WAR_GET_PLAYER_RANK_1013(); NetService.Send(cs); }
    public void CG_GANG_WAR_GET_GANG_RANK() { C2062_CG_GANG_WAR_GET_GANG_RANK_1015 cs = new C2062_CG_GANG_WAR_GET_GANG_RANK_1015(); NetService.Send(cs); }
    public void CG_GANG_WAR_GET_HIS_GANG_RANK() { C2062_CG_GANG_WAR_GET_HIS_GANG_RANK_1047 cs = new C2062_CG_GANG_WAR_GET_HIS_GANG_RANK_1047(); NetService.Send(cs); }
    public void CG_GANG_WAR_GET_HIS_PLAYER_RANK() { C2062_CG_GANG_WAR_GET_HIS_PLAYER_RANK_1049 cs = new C2062_CG_GANG_WAR_GET_HIS_PLAYER_RANK_1049(); NetService.Send(cs); }


    /// <summary>
    /// The rank reply is broadcast as the event payload, with nothing stored here.
    /// </summary>
    private void GC_GANG_WAR_GET_PLAYER_RANK(object obj)
    {
        C2062_GC_GANG_WAR_GET_PLAYER_RANK vo = (C2062_GC_GANG_WAR_GET_PLAYER_RANK)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        Messenger.Broadcast<C2062_GC_GANG_WAR_GET_PLAYER_RANK>(GangEvent.GC_GANG_WAR_GET_PLAYER_RANK.ToString(), vo);
    }

    private void GC_GANG_WAR_GET_GANG_RANK(object obj)
    {
        C2062_GC_GANG_WAR_GET_GANG_RANK vo = (C2062_GC_GANG_WAR_GET_GANG_RANK)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        Messenger.Broadcast<C2062_GC_GANG_WAR_GET_GANG_RANK>(GangEvent.GC_GANG_WAR_GET_GANG_RANK.ToString(), vo);
    }

    /// <summary>
    /// The history rank replies are also only broadcast with the response as payload.
    /// </summary>
    private void GC_GANG_WAR_GET_HIS_GANG_RANK(object obj)
    {
        C2062_GC_GANG_WAR_GET_HIS_GANG_RANK vo = obj as C2062_GC_GANG_WAR_GET_HIS_GANG_RANK;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        Messenger.Broadcast<C2062_GC_GANG_WAR_GET_HIS_GANG_RANK>(GangEvent.GC_GANG_WAR_GET_HIS_GANG_RANK.ToString(), vo);
    }

    private void GC_GANG_WAR_GET_HIS_PLAYER_RANK(object obj)
    {
        C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK vo = obj as C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        Messenger.Broadcast<C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK>(GangEvent.GC_GANG_WAR_GET_HIS_PLAYER_RANK.ToString(), vo);
    }

    /// <summary>
    /// Point info is used only by an open GangWarPointPanel.
    /// </summary>
    private void GC_GANG_WAR_GET_POINT_INFO(object obj)
    {
        C2062_GC_GANG_WAR_GET_POINT_INFO vo = (C2062_GC_GANG_WAR_GET_POINT_INFO)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangWarPointPanel window = WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) as GangWarPointPanel;
        if (window != null)
        {
            window.GangWarGetPointInfo(vo);
        }
    }

    /// <summary>
    /// Reply to CG_GANG_WAR_START_FIGHT.
    /// </summary>
    private void GC_GANG_WAR_START_FIGHT(object obj)
    {
        C2062_GC_GANG_WAR_START_FIGHT vo = (C2062_GC_GANG_WAR_START_FIGHT)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            // On failure, an open point panel goes back to SetStateReady.
            GangWarPointPanel window = WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) as GangWarPointPanel;
            if (window != null)
            {
                window.SetStateReady();
            }
            return;
        }

        GangWarPointPanel window2 = WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) as GangWarPointPanel;
        if (window2 != null)
        {
            // On success the panel switches to SetStatePiPeiZhong and records TimeManager's
            // current server time in MatchServerTime.
            window2.SetStatePiPeiZhong();
            window2.MatchServerTime = TimeManager.Instance.ServerTimeNow;
        }
       
    }

    /// <summary>
    /// Every outcome resets an open point panel with SetStateReady. Status only selects the
    /// tooltip: the ErrorInfo text when non-zero, otherwise a localized string.
    /// </summary>
    private void GC_GANG_WAR_PUSH_REQUEST_FAIL(object obj)
    {
        C2062_GC_GANG_WAR_PUSH_REQUEST_FAIL vo = (C2062_GC_GANG_WAR_PUSH_REQUEST_FAIL)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
        }
        else
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_war_MeiZhaoDaoDuiShou"));
        }

        GangWarPointPanel window = WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) as GangWarPointPanel;
        if (window != null)
        {
            window.SetStateReady();
        }
    }

    /// <summary>
    /// Point progress goes only to an open GangWarPointPanel.
    /// </summary>
    private void GC_GANG_WAR_GET_POINT_PROGRESS(object obj)
    {
        C2062_GC_GANG_WAR_GET_POINT_PROGRESS vo = (C2062_GC_GANG_WAR_GET_POINT_PROGRESS)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangWarPointPanel window = WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) as GangWarPointPanel;
        if (window != null)
        {
            window.GangWarGetPointProgress(vo);
        }

    }

    /// <summary>
    /// Push of a war state change.
    /// </summary>
    private void GC_GANG_WAR_PUSH_STATE(object obj)
    {
        C2062_GC_GANG_WAR_PUSH_STATE vo = (C2062_GC_GANG_WAR_PUSH_STATE)obj;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
        GangWarPointPanel window = WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) as GangWarPointPanel;
		if (window != null) {
			// An open point panel receives the whole push.
			window.GangWarPushState(vo);
		}
		// Only a push about the local player with state 2 sets isGoToGangWar true. For example,
		// state 1 for the local player, or state 2 for another player, leaves the flag as it was,
		// and nothing here resets it.
		if (vo.playerId == GlobalData.PlayerVo.playerId && vo.state == 2) {
			GlobalData.GangDataMng.isGoToGangWar = true;
		}
    }

    /// <summary>
    /// 获取帮派战点位信息
    /// </summary>
    public void CG_GANG_WAR_GET_POINT_INFO()
    {
        // The reply is handled by GC_GANG_WAR_GET_POINT_INFO.
        C2062_CG_GANG_WAR_GET_POINT_INFO_1019 cs = new C2062_CG_GANG_WAR_GET_POINT_INFO_1019();
        NetService.Send(cs);
    }

    /// <summary>
    /// 申请战斗
    /// </summary>
    public static void CG_GANG_WAR_START_FIGHT()
    {
        // This method is static, so it is called on the class rather than on Instance. Its reply
        // goes to GC_GANG_WAR_START_FIGHT.
        C2062_CG_GANG_WAR_START_FIGHT_1011 cs = new C2062_CG_GANG_WAR_START_FIGHT_1011();
        NetService.Send(cs);
    }

    /// <summary>
    /// 获取帮派战点位进度
    /// </summary>
    public void CG_GANG_WAR_GET_POINT_PROGRESS()
    {
        // The reply is handled by GC_GANG_WAR_GET_POINT_PROGRESS.
        C2062_CG_GANG_WAR_GET_POINT_PROGRESS_1021 cs = new C2062_CG_GANG_WAR_GET_POINT_PROGRESS_1021();
        NetService.Send(cs);
    }

    /// <summary>
    /// This public method sends the other-gangs request despite its GC_ name. It is told apart from
    /// the private response handler of the same name by its empty parameter list.
    /// </summary>
    public void GC_OTHER_GANGS()                { C2035_CG_OTHER_GANGS_1059 cs = new C2035_CG_OTHER_GANGS_1059(); NetService.Send(cs); }
    /// <summary>
    /// The arguments cross over: id goes to playerId and type goes to the message's id field.
    /// </summary>
    public void CG_GANG_WORSHIP(long id, int type) { C2035_CG_GANG_WORSHIP_1061 cs = new C2035_CG_GANG_WORSHIP_1061(); cs.id = type; cs.playerId = id; NetService.Send(cs); }
    public void CG_GANG_MERCENARY_MARK()          { var cs = new C2035_CG_GANG_MERCENARY_MARK_1089(); NetService.Send(cs);                                  }
    /// <summary>
    /// Sends a quick application to several gangs at once.
    /// </summary>
    public void CG_GANG_FAST_APPLY(List<long> gangIdList) {
        var cs = new C2035_CG_GANG_FAST_APPLY_1101();
        // Each gang id is wrapped in its own listGangId element in list order. An empty list sends
        // an empty array, and a null list throws when Count is read.
        listGangId[] arrGangId = new listGangId[gangIdList.Count];
        for (int i = 0; i < gangIdList.Count; i++)
        {
            listGangId vo = new listGangId();
            vo.gangId = gangIdList[i];
            arrGangId[i] = vo;
        }
        cs.gangIdList = arrGangId;
        NetService.Send(cs); 
    }
	public void CG_GANG_BUY_FEAST(int modelId){		var cs = new C2035_CG_GANG_BUY_FEAST_1095 (); cs.feastModelId = modelId; NetService.Send (cs);   }
	/// <summary>
	/// Public, yet registered in Init like the private handlers.
	/// </summary>
	public void GC_GANG_BUY_FEAST(object obj)
	{
		C2035_GC_GANG_BUY_FEAST vo = (C2035_GC_GANG_BUY_FEAST)obj;
		if (vo.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        // A successful purchase only sends CG_GET_GANG_HALL, and the reply itself is not stored.
        CG_GET_GANG_HALL();
	}

	public void CG_GET_FEAST_INFO(){		var cs = new C2035_CG_GET_FEAST_INFO_1099 (); NetService.Send (cs);   }
	/// <summary>
	/// Feast info is broadcast as the payload of GC_GET_FEAST, with nothing stored here.
	/// </summary>
	public void GC_GET_FEAST_INFO(object obj)
	{
		C2035_GC_GET_FEAST_INFO vo = (C2035_GC_GET_FEAST_INFO)obj;
		if (vo.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
        Messenger.Broadcast<C2035_GC_GET_FEAST_INFO>(GangEvent.GC_GET_FEAST.ToString(), vo);
	}


	public void CG_GANG_RECEIVE_FEAST(){		var cs = new C2035_CG_GANG_RECEIVE_FEAST_1097 (); NetService.Send (cs);   }
	/// <summary>
	/// There is no status check, so the response is broadcast as payload whatever its status, and
	/// listeners must read status themselves.
	/// </summary>
	public void GC_GANG_RECEIVE_FEAST(object obj)
	{
		C2035_GC_GANG_RECEIVE_FEAST vo = (C2035_GC_GANG_RECEIVE_FEAST)obj;
        Messenger.Broadcast<C2035_GC_GANG_RECEIVE_FEAST>(GangEvent.GC_RECEIVE_GANG_FEAST.ToString(), vo);
	}
	

	public void CG_GANG_OPEN_RED_ENVELOPE(int feastId){		var cs = new C2035_CG_GANG_OPEN_RED_ENVELOPE_1103 (); cs.feastId = feastId; NetService.Send (cs);   }


	/// <summary>
	/// vo is not read. Any reply, including a failed one, starts the closing coroutine of an open
	/// red packet panel.
	/// </summary>
	public void GC_GANG_OPEN_RED_ENVELOPE(object obj)
	{
		C2035_GC_GANG_OPEN_RED_ENVELOPE vo = (C2035_GC_GANG_OPEN_RED_ENVELOPE)obj;
		GangShengYanRedPacketPanel window = WindowStack.Instance.GetWindow(WindowResId.GangShengYanRedPacketPanel) as GangShengYanRedPacketPanel;
		if (window!=null) {
			window.ClosePanelCoroutine();
		}

	}

	/// <summary>
	/// Closes GangPanel and GangMainPanel, each only if open, without reading the response or its
	/// status.
	/// </summary>
	public void GC_GANG_EXIT_AND_APPLY(object obj)
	{
		C2035_GC_GANG_EXIT_AND_APPLY vo = (C2035_GC_GANG_EXIT_AND_APPLY)obj;
		GangPanel window = WindowStack.Instance.GetWindow(WindowResId.GangPanel) as GangPanel;
		GangMainPanel window2 = WindowStack.Instance.GetWindow(WindowResId.GangMainPanel) as GangMainPanel;
		if (window!=null) {
			window.Close();
		}
		if (window2 != null)
		{
			window2.Close();
		}

	}

	/// <summary>
	/// Push of the player's gang change.
	/// </summary>
	private void GC_PLAYER_GANG_CHANGE(object obj)
	{
		C2035_GC_PLAYER_GANG_CHANGE vo = (C2035_GC_PLAYER_GANG_CHANGE)obj;
		if (vo.status != 0)
		{
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
			return;
		}
		// gangId is set directly from the push, with no broadcast, so nothing is notified here.
		GlobalData.GangDataMng.gangId = vo.gangId;

	}




    /// <summary>
    /// Boss replies pass the response to the GangBossDataMng method of the same name after the
    /// status check.
    /// </summary>
    private void GC_GET_GANG_BOSS_RANKS(object obj)
    {
        C2078_GC_GET_GANG_BOSS_RANKS vo = obj as C2078_GC_GET_GANG_BOSS_RANKS;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }

        GlobalData.GangBossDataMng.GC_GET_GANG_BOSS_RANKS(vo);
    }

    private void GC_GET_GANG_BOSS_INFO(object obj)
    {
        C2078_GC_GET_GANG_BOSS_INFO vo = obj as C2078_GC_GET_GANG_BOSS_INFO;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }

        GlobalData.GangBossDataMng.GC_GET_GANG_BOSS_INFO(vo);
    }

    private void GC_GET_GANG_BOSS_REWARD(object obj)
    {
        C2078_GC_GET_GANG_BOSS_REWARD vo = obj as C2078_GC_GET_GANG_BOSS_REWARD;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }

        GlobalData.GangBossDataMng.GC_GET_GANG_BOSS_REWARD(vo);
    }

    /// <summary>
    /// Only a failure has a visible effect in this method.
    /// </summary>
    private void GC_ATTACK_GANG_BOSS(object obj)
    {
        C2078_GC_ATTACK_GANG_BOSS vo = obj as C2078_GC_ATTACK_GANG_BOSS;
        if (vo.status != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(vo.status));
            return;
        }
    }


    /// <summary>
    /// The reply reaches GC_GANG_EXIT_AND_APPLY, which closes GangPanel and GangMainPanel.
    /// </summary>
    public void CG_GANG_EXIT_AND_APPLY(long gangId) { var cs = new C2035_CG_GANG_EXIT_AND_APPLY_1093(); cs.gangId = gangId; NetService.Send(cs); }


    public void GC_MODIFY_APPROVE_RULE(object obj)
    {
        C2035_GC_MODIFY_APPROVE_RULE vo = (C2035_GC_MODIFY_APPROVE_RULE)obj;
    }
    /// <summary>
    /// rule is sent as approveRule, the same field CG_CREATE_GANG fills from condition.
    /// </summary>
    public void CG_MODIFY_APPROVE_RULE(int rule) { var cs = new C2035_CG_MODIFY_APPROVE_RULE_1091(); cs.approveRule = rule; NetService.Send(cs); }

}
