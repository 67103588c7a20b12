/// <summary>The player's diamonds and gold as the server counts them (C2001_GC_UPDATE_DIAMOND, C2001_GC_UPDATE_GOLD).</summary>
public partial class PlayerModel
{
	private void GC_UPDATE_DIAMOND(object obj)
	{
		GlobalData.PlayerVo.diamond = ((C2001_GC_UPDATE_DIAMOND)obj).diamond;
	}

	private void GC_UPDATE_GOLD(object obj)
	{
		GlobalData.PlayerVo.gold = ((C2001_GC_UPDATE_GOLD)obj).gold;
	}
}
