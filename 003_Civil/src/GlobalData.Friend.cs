public partial class GlobalData
{
	/// <summary>
	/// The manager that FriendController reads and writes through its Friends property.
	/// </summary>
	public static FriendManager FriendManager = new FriendManager();
}
