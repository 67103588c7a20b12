using System.Collections.Generic;

/// <summary>
/// The escort state (GlobalData.EscortManager): attempts used and free, cooldown in ms, and the routes
/// keyed by their model id, as the last escort reply set them.
/// </summary>
public class EscortManager
{
	public int userTimes;
	public int freeTimes;
	public long cdTimes;
	public Dictionary<int, EscortVo> EscortData = new Dictionary<int, EscortVo>();
	public C2061_GC_ESCORT_DUN_RESULT EscortResult;
	private Dictionary<int, Escort> escortDic;

	/// <summary>The escort battles of the "escort_battle" table by id, read once.</summary>
	public Dictionary<int, Escort> EscortDic
	{
		get
		{
			if (escortDic == null)
			{
				escortDic = new Dictionary<int, Escort>();
				foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("escort_battle")).Values)
				{
					Escort_battleData data = (Escort_battleData)row;
					escortDic[data.id] = new Escort { id = data.id, battleId = data.battle_id, outputId = data.output_id, level = data.level };
				}
			}
			return escortDic;
		}
	}

	public void SetEscortData(C2061_GC_ESCORT_SYSTEM data)
	{
		userTimes = data.times;
		freeTimes = data.freeTimes;
		cdTimes = data.cdTime;
		EscortData.Clear();
		foreach (listEcscort item in data.ecscortList)
		{
			EscortData[item.modelId] = new EscortVo { id = item.modelId, isPass = item.isPass, openLevel = item.openLevel, escortBattleModelId = item.escortBattleModelId };
		}
	}

	/// <summary>A won battle (fightResult 1) marks its route passed.</summary>
	public void SetEscortResult(C2061_GC_ESCORT_DUN_RESULT data)
	{
		EscortResult = data;
		EscortVo vo = GetEscortById(data.modelId);
		if (vo != null && data.fightResult == 1)
		{
			vo.isPass = 1;
		}
	}

	public EscortVo GetEscortById(int id)
	{
		EscortVo vo;
		return EscortData.TryGetValue(id, out vo) ? vo : null;
	}

	/// <summary>The player level a route's sweep needs ("escort" row), or -1 for a route without one.</summary>
	public int GetSweepLevel(int id)
	{
		EscortData row = DATA.GetItemInFileById("escort", id) as EscortData;
		return row == null || row.sweep_level <= 0 ? -1 : row.sweep_level;
	}
}
