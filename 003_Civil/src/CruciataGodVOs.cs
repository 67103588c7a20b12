using Civil.Data.Card;

/// <summary>The war-god dungeons' data: the latest top info (tokens, help count), read by the stage items.</summary>
public class CruciataGodDataManager
{
	public C2068_GC_GET_WAR_TOP_INFO BaseData;
}

/// <summary>One war-god stage as its item shows it.</summary>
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
