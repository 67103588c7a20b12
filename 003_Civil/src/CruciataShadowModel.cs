/// <summary>
/// The war-god dungeons' requests and replies (module 2068): the top info becomes GlobalData.CruciataGodDataMng's base
/// data and stages; a bought token pack, a bought attempt, a sweep, a sought help and a taken box update them. Each
/// reply fires its CruciataShadowEvent; a refused one only shows its error.
/// </summary>
public class CruciataShadowModel
{
	/// <summary>
	/// Single shared instance. Screens send requests through it, and Init must have run on it
	/// before replies can reach the handlers below.
	/// </summary>
	public static readonly CruciataShadowModel Instance = new CruciataShadowModel();

	/// <summary>
	/// Registers one handler for each module 2068 reply key. The request methods register nothing,
	/// so replies that arrive before this call are not handled here.
	/// </summary>
	public void Init()
	{
		NetService.Add(C2068_GC_GET_WAR_TOP_INFO.CmdKey, GC_GET_WAR_TOP_INFO);
		NetService.Add(C2068_GC_WAR_GOD_BUY_TOKEN.CmdKey, GC_WAR_GOD_BUY_TOKEN);
		NetService.Add(C2068_GC_WAR_GOD_BUY_DUNGEON.CmdKey, GC_WAR_GOD_BUY_DUNGEON);
		// A fight reply is only checked. A refusal shows its error, and an accepted reply changes
		// no data and fires no event.
		NetService.Add(C2068_GC_WAR_GOD_FIGHT.CmdKey, obj => ErrorInfo.Refused(((C2068_GC_WAR_GOD_FIGHT)obj).status));
		NetService.Add(C2068_GC_WAR_GOD_SWEEP.CmdKey, GC_WAR_GOD_SWEEP);
		NetService.Add(C2068_GC_WAR_GOD_SEEK_HELP.CmdKey, GC_WAR_GOD_SEEK_HELP);
		NetService.Add(C2068_GC_WAR_GOD_GET_DUNGEON_BOX.CmdKey, GC_WAR_GOD_GET_DUNGEON_BOX);
	}

	/// <summary>
	/// Its reply is the only one that calls SetBaseData. Every other handler patches fields or
	/// stages of that data.
	/// </summary>
	public void CG_GET_WAR_TOP_INFO() { NetService.Send(new C2068_CG_GET_WAR_TOP_INFO_1001()); }
	public void CG_WAR_GOD_BUY_TOKEN(int id) { NetService.Send(new C2068_CG_WAR_GOD_BUY_TOKEN_1003 { id = id }); }
	public void CG_WAR_GOD_FIGHT(int id) { NetService.Send(new C2068_CG_WAR_GOD_FIGHT_1009 { dungeonId = id }); }
	public void CG_WAR_GOD_BUY_DUNGEON(int id) { NetService.Send(new C2068_CG_WAR_GOD_BUY_DUNGEON_1007 { dungeonId = id }); }
	public void CG_WAR_GOD_SWEEP(int id) { NetService.Send(new C2068_CG_WAR_GOD_SWEEP_1011 { dungeonId = id }); }
	public void CG_WAR_GOD_SEEK_HELP(int id) { NetService.Send(new C2068_CG_WAR_GOD_SEEK_HELP_1013 { dungeonId = id }); }
	public void CG_WAR_GOD_GET_DUNGEON_BOX(int id) { NetService.Send(new C2068_CG_WAR_GOD_GET_DUNGEON_BOX_1015 { dungeonId = id }); }

	void GC_GET_WAR_TOP_INFO(object obj)
	{
		C2068_GC_GET_WAR_TOP_INFO data = (C2068_GC_GET_WAR_TOP_INFO)obj;
		// A refused reply stops here, so the stored data stays as it was and no event fires. Every
		// handler below follows this pattern.
		if (ErrorInfo.Refused(data.status))
			return;
		GlobalData.CruciataGodDataMng.SetBaseData(data);
		// Listeners subscribe by the enum member's name string, so renaming a member changes the
		// event they must listen for.
		Messenger.Broadcast(CruciataShadowEvent.gc_GET_WAR_TOP_INFO.ToString());
	}

	void GC_WAR_GOD_BUY_TOKEN(object obj)
	{
		C2068_GC_WAR_GOD_BUY_TOKEN data = (C2068_GC_WAR_GOD_BUY_TOKEN)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		// The server's counts overwrite the local ones rather than being added to them.
		GlobalData.CruciataGodDataMng.BaseData.tokenCount = data.tokenCount;
		GlobalData.CruciataGodDataMng.BaseData.tokenBuyCount = data.tokenBuyCount;
		Messenger.Broadcast(CruciataShadowEvent.gc_WAR_GOD_BUY_TOKEN.ToString());
	}

	void GC_WAR_GOD_BUY_DUNGEON(object obj)
	{
		C2068_GC_WAR_GOD_BUY_DUNGEON data = (C2068_GC_WAR_GOD_BUY_DUNGEON)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		GlobalData.CruciataGodDataMng.UpdateStages(data.dungeonList);
		Messenger.Broadcast(CruciataShadowEvent.gc_WAR_GOD_BUY_DUNGEON.ToString());
	}

	/// <summary>A sweep costs a token and plays its stage's sweep animation.</summary>
	void GC_WAR_GOD_SWEEP(object obj)
	{
		C2068_GC_WAR_GOD_SWEEP data = (C2068_GC_WAR_GOD_SWEEP)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		// A sweep returns only tokenCount. tokenBuyCount keeps the value the last buy reply set.
		GlobalData.CruciataGodDataMng.BaseData.tokenCount = data.tokenCount;
		// isPlaySao is set on each stage that UpdateStages returns for this list. This happens
		// before the broadcast, so listeners see the flag when they redraw.
		foreach (CruciataGodFuBenVO stage in GlobalData.CruciataGodDataMng.UpdateStages(data.dungeonList))
			stage.isPlaySao = true;
		Messenger.Broadcast(CruciataShadowEvent.gc_WAR_GOD_SWEEP.ToString());
	}

	void GC_WAR_GOD_SEEK_HELP(object obj)
	{
		C2068_GC_WAR_GOD_SEEK_HELP data = (C2068_GC_WAR_GOD_SEEK_HELP)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		GlobalData.CruciataGodDataMng.BaseData.seekHelpCount = data.seekHelpCount;
		GlobalData.CruciataGodDataMng.UpdateStages(data.dungeonList);
		Messenger.Broadcast(CruciataShadowEvent.gc_WAR_GOD_SEEK_HELP.ToString());
	}

	void GC_WAR_GOD_GET_DUNGEON_BOX(object obj)
	{
		C2068_GC_WAR_GOD_GET_DUNGEON_BOX data = (C2068_GC_WAR_GOD_GET_DUNGEON_BOX)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		GlobalData.CruciataGodDataMng.UpdateStages(data.dungeonList);
		Messenger.Broadcast(CruciataShadowEvent.gc_WAR_GOD_GET_DUNGEON_BOX.ToString());
	}
}
