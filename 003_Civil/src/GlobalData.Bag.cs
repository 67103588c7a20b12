public partial class GlobalData
{
	public static ItemDataManager ItemDataMng = new ItemDataManager();
}
