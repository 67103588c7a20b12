/// <summary>The card, lineup and PvP systems' shared state.</summary>
public partial class GlobalData
{
	/// <summary>
	/// Passed through Initialized before it is stored. The four managers below are stored as
	/// constructed.
	/// </summary>
	public static FairPlayingManager FairPlayingManager = Initialized(new FairPlayingManager());
	public static ColosseumManager ColosseumManager = new ColosseumManager();
	public static TreasureManager TreasureDataManager = new TreasureManager();
	public static CardBeginnerManager CardBeginnerMng = new CardBeginnerManager();
	public static CardItemComposeManager CardItemComposeMng = new CardItemComposeManager();
}
