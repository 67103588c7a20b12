public partial class GlobalData
{
	/// <summary>
	/// Stored as constructed. Unlike the Initialized(...) and New&lt;T&gt; fields, no setup call
	/// runs.
	/// </summary>
	public static ItemDataManager ItemDataMng = new ItemDataManager();
	public static StoneDataManager StoneDataMng = new StoneDataManager();
	public static ConsumeDataManager ConsumeDataMng = new ConsumeDataManager();
}
