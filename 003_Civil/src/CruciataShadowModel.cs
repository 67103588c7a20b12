/// <summary>
/// The war-god dungeons' requests (module 2068); the top info reply becomes GlobalData.CruciataGodDataMng.BaseData.
/// </summary>
public class CruciataShadowModel
{
	public static readonly CruciataShadowModel Instance = new CruciataShadowModel();

	public void Init()
	{
		NetService.Add(C2068_GC_GET_WAR_TOP_INFO.CmdKey, GC_GET_WAR_TOP_INFO);
	}

	public void CG_WAR_GOD_BUY_DUNGEON(int id) { NetService.Send(new C2068_CG_WAR_GOD_BUY_DUNGEON_1007 { dungeonId = id }); }
	public void CG_WAR_GOD_SWEEP(int id) { NetService.Send(new C2068_CG_WAR_GOD_SWEEP_1011 { dungeonId = id }); }
	public void CG_WAR_GOD_SEEK_HELP(int id) { NetService.Send(new C2068_CG_WAR_GOD_SEEK_HELP_1013 { dungeonId = id }); }
	public void CG_WAR_GOD_GET_DUNGEON_BOX(int id) { NetService.Send(new C2068_CG_WAR_GOD_GET_DUNGEON_BOX_1015 { dungeonId = id }); }

	void GC_GET_WAR_TOP_INFO(object obj)
	{
		C2068_GC_GET_WAR_TOP_INFO data = (C2068_GC_GET_WAR_TOP_INFO)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		GlobalData.CruciataGodDataMng.BaseData = data;
	}
}
