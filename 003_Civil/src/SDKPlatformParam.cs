using System;

/// <summary>
/// What the SDK tells the game about the platform (OnOtherParams), and the URLs of the SDK server built
/// from it. SdkSeverUrl starts from the setting CIVIL_SDK_SERVER.
/// </summary>
public class SDKPlatformParam
{
	public static readonly SDKPlatformParam Instance = new SDKPlatformParam();

	public string Cdn;
	public int SdkId;
	public int GameId;
	public string AppVersion = string.Empty;
	public string Extra = string.Empty;
	public string Channel = string.Empty;
	public string SdkSeverUrl = Environment.GetEnvironmentVariable("CIVIL_SDK_SERVER") ?? "http://localhost:9301/";

	public string GetServerListUrl()
	{
		return SdkSeverUrl + "serverlist?" + Query();
	}

	public string GetNotifyLoginServerUrl()
	{
		return SdkSeverUrl + "loginserver?" + Query() + "&serverId=" + GlobalData.LoginVo.LastServerId;
	}

	private string Query()
	{
		return "gameId=" + GameId + "&sdkId=" + SdkId + "&channel=" + GlobalData.LoginVo.Platform + "&userid=" + GlobalData.LoginVo.Userid + "&version=" + AppVersion;
	}
}
