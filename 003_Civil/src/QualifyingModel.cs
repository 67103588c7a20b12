/// <summary>
/// Sends the ranked (qualifying) requests and keeps GlobalData.QualifyingMng in step with the replies;
/// GameStart calls Init, which registers the handlers.
/// </summary>
public class QualifyingModel
{
	/// <summary>
	/// Single shared instance. The CG_ methods send through it, and Init registers the module 2006
	/// reply handlers.
	/// </summary>
	public static readonly QualifyingModel Instance = new QualifyingModel();

	public void Init()
	{
		NetService.Add(C2006_GC_QUALIFYING_INFO.CmdKey, GC_QUALIFYING_INFO);
		NetService.Add(C2006_GC_QUALIFYING_OPPONENT.CmdKey, GC_QUALIFYING_OPPONENT);
		// The apply reply's status is never read, so every reply broadcasts CAN_MATCH_BATTLE.
		NetService.Add(C2006_GC_APPLY_MATCH_QUALIFYING.CmdKey, obj => Messenger.Broadcast(QualifyingEvent.CAN_MATCH_BATTLE.ToString()));
		NetService.Add(C2006_GC_QUALIFYING_MATCH.CmdKey, GC_QUALIFYING_MATCH);
		NetService.Add(C2006_GC_QUALIFYING_REMOVE_MATCH.CmdKey, GC_QUALIFYING_REMOVE_MATCH);
		NetService.Add(C2006_GC_QUALIFYING_RECEIVE_TREASURE.CmdKey, GC_QUALIFYING_RECEIVE_TREASURE);
		NetService.Add(C2006_GC_UPDATE_QUARTZ.CmdKey, GC_UPDATE_QUARTZ);
		NetService.Add(C2006_GC_ADD_TREASURE.CmdKey, GC_ADD_TREASURE);
		NetService.Add(C2006_GC_QUALIFYING_DATA.CmdKey, GC_QUALIFYING_DATA);
		NetService.Add(C2006_GC_WOOD_TREASURE_TIME.CmdKey, GC_WOOD_TREASURE_TIME);
		NetService.Add(C2006_GC_C_WIN_TREASURE_TIME.CmdKey, GC_C_WIN_TREASURE_TIME);
	}

	private void GC_QUALIFYING_INFO(object obj)
	{
		var recv = (C2006_GC_QUALIFYING_INFO)obj;
		// A refused reply stops here, leaving QualifyingMng unchanged and firing no event. The
		// other handlers do the same.
		if (ErrorInfo.Refused(recv.status))
			return;
		GlobalData.QualifyingMng.SetInfo(recv);
		Messenger.Broadcast(QualifyingEvent.QUALIFY_INFO.ToString());
	}

	private void GC_QUALIFYING_OPPONENT(object obj)
	{
		var recv = (C2006_GC_QUALIFYING_OPPONENT)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		// The opponent is stored without any event, so no listener is told here.
		GlobalData.QualifyingMng.SetEnemy(recv);
	}

	/// <summary>A refused match ends the matching as a cancel does.</summary>
	private void GC_QUALIFYING_MATCH(object obj)
	{
		// An accepted match reply does nothing here. Only a refusal broadcasts the event.
		if (ErrorInfo.Refused(((C2006_GC_QUALIFYING_MATCH)obj).status))
			Messenger.Broadcast(QualifyingEvent.CANCEL_SUCCEES.ToString());
	}

	private void GC_QUALIFYING_REMOVE_MATCH(object obj)
	{
		// This is the opposite test to the match reply: only a successful cancel broadcasts
		// CANCEL_SUCCEES.
		if (!ErrorInfo.Refused(((C2006_GC_QUALIFYING_REMOVE_MATCH)obj).status))
			Messenger.Broadcast(QualifyingEvent.CANCEL_SUCCEES.ToString());
	}

	private void GC_QUALIFYING_RECEIVE_TREASURE(object obj)
	{
		var recv = (C2006_GC_QUALIFYING_RECEIVE_TREASURE)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		GlobalData.QualifyingMng.ReceiveTreasure(recv);
		// Broadcast with the reply as the first argument and null as the second, so listeners must
		// take two object parameters.
		Messenger.Broadcast<object, object>(QualifyingEvent.OPEN_QUALIFYING_TREASURE.ToString(), recv, null);
	}

	/// <summary>The timer chest's countdown ended: a new reset time, and the chest (id) when one is ready.</summary>
	private void GC_UPDATE_QUARTZ(object obj)
	{
		var recv = (C2006_GC_UPDATE_QUARTZ)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		// The reset time is always replaced. An id of 0 or less adds nothing, and a listed id is
		// not added again, so two pushes with id 5 leave one 5.
		GlobalData.QualifyingMng.cbResetTime = recv.cbResetTime;
		if (recv.id > 0 && !GlobalData.QualifyingMng.timerTreasureList.Contains(recv.id))
			GlobalData.QualifyingMng.timerTreasureList.Add(recv.id);
		Messenger.Broadcast(QualifyingEvent.CHECK_TIMER_TYPE.ToString());
	}

	private void GC_ADD_TREASURE(object obj)
	{
		var recv = (C2006_GC_ADD_TREASURE)obj;
		// Treasures are added without an event.
		if (!ErrorInfo.Refused(recv.status))
			GlobalData.QualifyingMng.AddTreasures(recv.listAllTreasures);
	}

	private void GC_QUALIFYING_DATA(object obj)
	{
		var recv = (C2006_GC_QUALIFYING_DATA)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		GlobalData.QualifyingMng.SetData(recv);
		Messenger.Broadcast(QualifyingEvent.NOTICE_UPDATEQUALIFYMG.ToString());
	}

	private void GC_WOOD_TREASURE_TIME(object obj)
	{
		var recv = (C2006_GC_WOOD_TREASURE_TIME)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		// Both wood chest times come from the same reply and are stored before the broadcast.
		GlobalData.QualifyingMng.woodCDTime = recv.woodCDTime;
		GlobalData.QualifyingMng.woodResetTime = recv.woodResetTime;
		Messenger.Broadcast(QualifyingEvent.NOTICE_PUSH_TIME.ToString());
	}

	private void GC_C_WIN_TREASURE_TIME(object obj)
	{
		var recv = (C2006_GC_C_WIN_TREASURE_TIME)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		// Stored before the broadcast, so listeners that read QualifyingMng see the new time.
		GlobalData.QualifyingMng.cwtbResetTime = recv.cwtbResetTime;
		Messenger.Broadcast(QualifyingEvent.NOTICE_WIN_PUSH_TIME.ToString());
	}

	public void CG_APPLY_MATCH_QUALIFYING()
	{
		NetService.Send(new C2006_CG_APPLY_MATCH_QUALIFYING_1039());
	}

	public void CG_QUALIFYING_MATCH()
	{
		NetService.Send(new C2006_CG_QUALIFYING_MATCH_1005());
	}

	/// <summary>
	/// id names the treasure to receive.
	/// </summary>
	public void CG_QUALIFYING_RECEIVE_TREASURE(int id)
	{
		NetService.Send(new C2006_CG_QUALIFYING_RECEIVE_TREASURE_1011 { id = id });
	}

	public void CG_UPDATE_QUARTZ()
	{
		NetService.Send(new C2006_CG_UPDATE_QUARTZ_1025());
	}

	public void CG_QUALIFYING_INFO()
	{
		NetService.Send(new C2006_CG_QUALIFYING_INFO_1001());
	}

	/// <summary>The player's season (its reply, C2006_GC_GET_PLAYER_SEASON_INFO, goes to the season window).</summary>
	public void CG_GET_PLAYER_SEASON_INFO()
	{
		NetService.Send(new C2006_CG_GET_PLAYER_SEASON_INFO_1029());
	}
}
