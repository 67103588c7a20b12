/// <summary>
/// One escort route as the server lists it (listEcscort): id is the route's model id.
/// </summary>
public class EscortVo
{
	public int id;
	public int isPass;
	public int openLevel;
	public int escortBattleModelId;
}

/// <summary>
/// An escort battle's row ("escort_battle"): the battle and its reward output.
/// </summary>
public class Escort
{
	public int id;
	public int battleId;
	public int outputId;
	public int level;
}
