using System.Collections.Generic;

// The guild's small records and states that GangDataManager, GangMyVo and the guild screens fill and read.

/// <summary>
/// Job values as the server sends them (the leader is 10, as in GangJob).
/// </summary>
public enum GANG_JOB
{
	GANG_LEADER = 10,
}

public enum GangPanelState
{
	gpsNormal,
	gpsApply,
	gpsMsgNotCome,
}

public class GangMemberVo
{
	public long MemberId;
	public int MemberLV;
	public string MemberName;
	public int MemberPower;
	public int MemberJob;
	public bool MemberIsOnLine;
	public int OffLineTimeMinute;
	public int joinTime;
	public int VipLevel;
	public int CharacterIconId;
	public int TotalContribute;
	public int leftWorshipCount;
	public int Score;
	public List<int> conquarCityTypes = new List<int>();
}

public class GangRequestVo
{
	public long Id;
	public string Name;
	public int Power;
	public int Level;
	public int Icon;
	public int Vip;
	public int Score;
	public List<int> conquarCityTypes = new List<int>();
}

public class GangLogVo
{
	public long recordTime;
	public string logContent;
}

public class GangLevelupVO
{
	public int NumDelta;
	public int MissionDelta;
	public int GoodsDelta;
}

public class GangWorshipVO
{
	public int FreeCouldGet;
	public int NeedGoldNum;
	public int GoldCouldGet;
	public int NeedDiamondNum;
	public int DiamondCouldGet;
}
