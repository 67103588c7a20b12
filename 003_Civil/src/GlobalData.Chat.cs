public partial class GlobalData
{
	public static Civil.Data.Scene.PlayerVO PlayerVo = new Civil.Data.Scene.PlayerVO();
	public static ChatVO Chatvo = Initialized(new ChatVO());

	/// <summary>
	/// A data store made and initialized, as GlobalData keeps it.
	/// </summary>
	public static T Initialized<T>(T vo) where T : IDispose
	{
		vo.Initialize();
		return vo;
	}
}
