public partial class GlobalData
{
	public static Civil.Data.Scene.PlayerVO PlayerVo = new Civil.Data.Scene.PlayerVO();
	public static ChatVO Chatvo = new ChatVO();
}
