using SimpleJson;

public partial class SDKClass
{
	/// <summary>
	/// Tells the SDK the player's id, level and VIP level when one of them changed since the last report
	/// (after a server is chosen, a VIP upgrade or a fighting change).
	/// </summary>
	private void OnLevelup(bool changed)
	{
		int vipLevel = GlobalData.VipMng.CurrentVipLevel;
		if (GlobalData.PlayerVo.playerId == userId && GlobalData.PlayerVo.Level == level && vipLevel == userVipLevel)
		{
			return;
		}
		userId = GlobalData.PlayerVo.playerId;
		level = GlobalData.PlayerVo.Level;
		userVipLevel = vipLevel;
		JsonObject data = new JsonObject();
		data["userId"] = userId;
		data["userName"] = GlobalData.PlayerVo.playerName ?? string.Empty;
		data["userLevel"] = level;
		data["userVipLevel"] = userVipLevel;
		data["serverId"] = GlobalData.LoginVo.LastServerId;
		data["serverName"] = GlobalData.LoginVo.LastServerName ?? string.Empty;
		sdkCallMethod("OnUserInfo", data.ToString());
	}
}
