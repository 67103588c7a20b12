using SimpleJson;

/// <summary>
/// The account and the chosen server. SetServerData keeps the server list as the server sent it and
/// takes the last server from the first entry of "recent" (an array of objects with id and name).
/// </summary>
public class LoginVO
{
	public int Platform;
	public string Userid;
	public string AuthKey;
	public int LastServerId;
	public string LastServerName;
	public string Servers;
	public string Recent;

	public void SetServerData(string servers, string recent)
	{
		Servers = servers;
		Recent = recent;
		JsonArray list = SimpleJson.SimpleJson.DeserializeObject(recent) as JsonArray;
		JsonObject last = list != null && list.Count > 0 ? list[0] as JsonObject : null;
		if (last != null)
		{
			LastServerId = int.Parse(last["id"].ToString());
			LastServerName = last["name"].ToString();
		}
	}
}

/// <summary>
/// The player's settings.
/// </summary>
public partial class SettingVO
{
	public bool IsOpenPushDay = true;
	public bool IsOpenMusic = true;
	public bool IsOpenSound = true;

	/// <summary>
	/// Applies IsOpenMusic to the background music.
	/// </summary>
	public void ControlMusicSound(bool replay)
	{
		if (IsOpenMusic)
		{
			AudioPlayer.instance.OpenBackgroundMusic();
		}
		else
		{
			AudioPlayer.instance.CloseBackgroundMusic();
		}
	}
}

/// <summary>
/// The game's shared data. Members that the systems need are added with them.
/// </summary>
public partial class GlobalData
{
	public static LoginVO LoginVo = new LoginVO();
	public static SettingVO SettingVo = new SettingVO();
	public static CommonValue CommonValue = new CommonValue();
	public static JsonArray NoticeJson;

	/// <summary>
	/// Drops the player's data (on logout); the systems' data is dropped here as it is added.
	/// </summary>
	public static void ResetPlayer()
	{
	}

	/// <summary>
	/// Forgets the account and server.
	/// </summary>
	public static void ResetLogin()
	{
		LoginVo = new LoginVO();
	}
}
