using System.Collections.Generic;
using Civil.Data.Card;

/// <summary>
/// The war-god dungeons' data: the latest top info (tokens, help count), read by the stage items, and the stages: every
/// row of the war_god_dungeon table in id order, those the server names open with its state.
/// </summary>
public class CruciataGodDataManager
{
	public C2068_GC_GET_WAR_TOP_INFO BaseData;
	public List<CruciataGodFuBenVO> Stages = new List<CruciataGodFuBenVO>();

	public void SetBaseData(C2068_GC_GET_WAR_TOP_INFO data)
	{
		BaseData = data;
		Stages.Clear();
		List<int> ids = new List<int>(((Dictionary<int, object>)DATA.GetItemsByFilename("war_god_dungeon")).Keys);
		ids.Sort();
		foreach (int id in ids)
		{
			War_god_dungeonData row = (War_god_dungeonData)DATA.GetItemInFileById("war_god_dungeon", id);
			Stages.Add(new CruciataGodFuBenVO { dungeonId = id, layers = row.layers, name = row.name, info = row.degreeName, sweepLevel = row.sweepLevel, levelLimit = row.levelLimit });
		}
		UpdateStages(data.dungeonList);
	}

	/// <summary>Opens the named stages with their state (a box count that grew pops); returns them.</summary>
	public List<CruciataGodFuBenVO> UpdateStages(listWarGodDungeon[] dungeons)
	{
		List<CruciataGodFuBenVO> updated = new List<CruciataGodFuBenVO>();
		foreach (listWarGodDungeon dungeon in dungeons)
		{
			CruciataGodFuBenVO stage = Stages.Find(s => s.dungeonId == dungeon.dungeonId);
			if (stage == null)
				continue;
			stage.isLock = true;
			stage.isBig = dungeon.boxCount > stage.boxCount;
			stage.curStar = dungeon.star;
			stage.leftCount = dungeon.leftCount;
			stage.buyCount = dungeon.buyCount;
			stage.boxCount = dungeon.boxCount;
			stage.seekHelpEndTime = dungeon.seekHelpEndTime;
			stage.seekHelpResponeTime = dungeon.seekHelpResponeTime;
			updated.Add(stage);
		}
		return updated;
	}
}

/// <summary>One war-god stage as its item shows it (isLock: the stage is open).</summary>
public class CruciataGodFuBenVO
{
	public int dungeonId;
	public int layers;
	public string name;
	public string info;
	public bool isLock;
	public int curStar;
	public int leftCount;
	public int buyCount;
	public int boxCount;
	public int sweepLevel;
	public int levelLimit;
	public long seekHelpEndTime;
	public long seekHelpResponeTime;
	public bool isBig;
	public bool isPlaySao;
}

/// <summary>A card revealed from a stage box, with its stars and whether it was got.</summary>
public class CruciataGodCardVO
{
	public CardVO cardVo;
	public int starNum;
	public int isGet;
}

/// <summary>A token shop row: 1 recharge, 2 use the token item, 3 and on a token pack (count and price filled by its item).</summary>
public class CruciataPriceVO
{
	public int index;
	public int typeCount;
	public int cost;
}
