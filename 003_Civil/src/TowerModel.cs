using System;

/// <summary>
/// Sends the tower's requests and keeps GlobalData.TowerDataMng in step with the replies; the screens'
/// protocol listeners hear each reply after the data is updated. A refused reply (status other than 0)
/// leaves the data as it was and shows the errorCode tip.
/// </summary>
public class TowerModel : BaseDataModel
{
	public static readonly TowerModel Instance = new TowerModel();

	private TowerModel()
	{
		Add<C2080_GC_TOWER_SYSTEM>(C2080_GC_TOWER_SYSTEM.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_SYSTEM(m));
		Add<C2080_GC_TOWER_BATTLE_INFO>(C2080_GC_TOWER_BATTLE_INFO.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_BATTLE_INFO(m));
		Add<C2080_GC_TOWER_EXCHANGE_INFO>(C2080_GC_TOWER_EXCHANGE_INFO.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_EXCHANGE_INFO(m));
		Add<C2080_GC_TOWER_EXCHANGE_RESULT>(C2080_GC_TOWER_EXCHANGE_RESULT.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_EXCHANGE_RESULT(m));
		Add<C2080_GC_TOWER_REWARD_INFO>(C2080_GC_TOWER_REWARD_INFO.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_REWARD_INFO(m));
		Add<C2080_GC_TOWER_REWARD_RESULT>(C2080_GC_TOWER_REWARD_RESULT.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_REWARD_RESULT(m));
		Add<C2080_GC_TOWER_LEVELUP>(C2080_GC_TOWER_LEVELUP.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_LEVELUP(m));
		Add<C2080_GC_TOWER_RESOURCE_INFO>(C2080_GC_TOWER_RESOURCE_INFO.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_RESOURCE_INFO(m));
		Add<C2080_GC_TOWER_STAR_TREASURE>(C2080_GC_TOWER_STAR_TREASURE.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_STAR_TREASURE(m));
		Add<C2080_GC_TOWER_SHOP_LIST>(C2080_GC_TOWER_SHOP_LIST.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_SHOP_LIST(m));
		Add<C2080_GC_TOWER_SHOP_BUY>(C2080_GC_TOWER_SHOP_BUY.CmdKey, m => m.status, m => GlobalData.TowerDataMng.GC_TOWER_SHOP_BUY(m));
		// An accepted fight changes no data: the battle comes with the server's fight init, as for the other dungeons.
		Add<C2080_GC_TOWER_REQUEST_FIGHT>(C2080_GC_TOWER_REQUEST_FIGHT.CmdKey, m => m.status, m => { });
	}

	private static void Add<T>(int cmdKey, Func<T, int> status, Action<T> apply) where T : class
	{
		NetService.Add(cmdKey, msg =>
		{
			T reply = msg as T;
			int code = status(reply);
			if (code != 0)
			{
				Refused(code);
				return;
			}
			apply(reply);
		});
	}

	private static void Refused(int status)
	{
		ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(status));
	}

	public void CG_TOWER_SYSTEM()
	{
		NetService.Send(new C2080_CG_TOWER_SYSTEM_1001());
	}

	/// <summary>Asks for what the floor shows: the statue's buffs or the chest's openings (a dungeon floor asks per difficulty).</summary>
	public void RequestLevelInfo(int level)
	{
		switch (GlobalData.TowerDataMng.GetTypeByLevel(level))
		{
			case TowerDataManager.TOWER_LEVEL_TYPE_BUFF:
				NetService.Send(new C2080_CG_TOWER_EXCHANGE_INFO_1005 { level = level });
				break;
			case TowerDataManager.TOWER_LEVEL_TYPE_BOX:
				NetService.Send(new C2080_CG_TOWER_REWARD_INFO_1019 { level = level });
				break;
		}
	}

	public void CG_TOWER_GET_BATTLE_INFO(int level, int difficulty)
	{
		NetService.Send(new C2080_CG_TOWER_GET_BATTLE_INFO_1003 { level = level, difficulty = difficulty });
	}

	public void CG_TOWER_REQUEST_FIGHT(int level, int difficulty)
	{
		NetService.Send(new C2080_CG_TOWER_REQUEST_FIGHT_1011 { level = level, difficulty = difficulty });
	}

	public void CG_TOWER_LEVELUP(int level)
	{
		NetService.Send(new C2080_CG_TOWER_LEVELUP_1015 { level = level });
	}

	public void CG_TOWER_GET_REWARD(int level)
	{
		NetService.Send(new C2080_CG_TOWER_GET_REWARD_1009 { level = level });
	}

	public void CG_TOWER_EXCHANGE(int level, int klasse)
	{
		NetService.Send(new C2080_CG_TOWER_EXCHANGE_1007 { level = level, klasse = klasse });
	}

	public void CG_TOWER_STAR_TREASURE(int starId)
	{
		NetService.Send(new C2080_CG_TOWER_STAR_TREASURE_1021 { starId = starId });
	}

	public void CG_TOWER_SHOP_LIST()
	{
		NetService.Send(new C2080_CG_TOWER_SHOP_LIST_1023());
	}

	public void CG_TOWER_SHOP_BUY(int id)
	{
		NetService.Send(new C2080_CG_TOWER_SHOP_BUY_1013 { id = id });
	}
}
