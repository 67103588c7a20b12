using Civil.Data.Scene;

public partial class GlobalData
{
	public static SceneVO SceneVo = new SceneVO();
	public static Civil.Data.Troop.TroopsDataMng TroopDataMng = NewTroopDataMng();
	public static Civil.Modules.Battle.VO.DropVO DropVo = new Civil.Modules.Battle.VO.DropVO();
	public static bool IsServerInited, IsBattleLoaded, IsBattleReady, IsBattleStart, IsBattleEnd, IsHandclasp;

	/// <summary>
	/// A battle that had already begun (a reconnect) is ready once the server's init and the local path
	/// grid are both done; a new one becomes ready after the scene's count-down.
	/// </summary>
	public static void CheckBattleInit()
	{
		if (IsServerInited && IsBattleLoaded && IsBattleStart) IsBattleReady = true;
	}

	static Civil.Data.Troop.TroopsDataMng NewTroopDataMng()
	{
		Civil.Data.Troop.TroopsDataMng mng = new Civil.Data.Troop.TroopsDataMng();
		mng.Initialize();
		return mng;
	}

	public static void ClearBattleData()
	{
		SceneVo = new SceneVO();
		IsServerInited = IsBattleLoaded = IsBattleReady = IsBattleStart = IsBattleEnd = IsHandclasp = false;
	}
}
