// Stand-in for the native sign-in and billing SDK (the phone SDK is not rebuilt here). It takes the
// game's calls by method name and answers the way the native side does, by a message to the "Sdk"
// object: a login with a test account and the launch data's mask words, logout (also on an account
// switch) and exit. It serves the server list at its URL through the engine's WWW, naming the game
// server of the setting. Every payment is answered unpaid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine;

public static class SignInSdk
{
	/// <summary>The URL the server list is served at; the setting CIVIL_SDK_SERVER overrides it.</summary>
	public static string ServerUrl = Environment.GetEnvironmentVariable("CIVIL_SDK_SERVER") ?? "http://localhost:9301/";
	/// <summary>The game server ("host:port") that the list names; the setting CIVIL_GAME_SERVER overrides it.</summary>
	public static string GameServer = Environment.GetEnvironmentVariable("CIVIL_GAME_SERVER") ?? "localhost:9300";
	public static string Account = "tester";
	/// <summary>Every call the game made, as "Method arg arg...".</summary>
	public static readonly List<string> Calls = new List<string>();

	public static bool Call(string method, object[] args)
	{
		Calls.Add(method + (args.Length > 0 ? " " + string.Join(" ", args) : ""));
		WWW.Respond = Serve;
		switch (method)
		{
			case "OnLogin":
				Answer("OnLogin", "{\"channel\":1,\"userid\":\"" + Account + "\",\"access_token\":\"" + Account + "-token\"}");
				Answer("OnMaskWord", MaskWords());
				return true;
			case "OnUserInterface":
				// 4 is the account switch: the native side logs the account out.
				if (args.Length > 0 && args[0].ToString() == "4") Answer("OnLogout", "{}");
				return true;
			case "OnPay":
				Answer("OnPay", "{\"status\":\"unpaid\",\"order\":" + args[0] + "}");
				return true;
			case "OnLogout":
				Answer("OnLogout", "{}");
				return true;
			case "OnExit":
				Answer("OnExit", "{}");
				return true;
			case "OnCDN":
				Answer("OnCDN", ServerUrl + "launch");
				return true;
		}
		return true;
	}

	static void Answer(string method, string content)
	{
		GameObject sdk = GameObject.Find("Sdk");
		if (sdk != null) sdk.SendMessage(method, content);
	}

	/// <summary>The mask words (a JSON array) of the launch data's "maskwords", in the setting CIVIL_DATA's folder.</summary>
	static string MaskWords()
	{
		string file = Path.Combine(Environment.GetEnvironmentVariable("CIVIL_DATA") ?? Path.Combine(AppContext.BaseDirectory, "data"), "launch.json");
		if (!File.Exists(file)) return "[]";
		using (JsonDocument launch = JsonDocument.Parse(File.ReadAllText(file)))
			return launch.RootElement.TryGetProperty("maskwords", out JsonElement words) ? words.GetRawText() : "[]";
	}

	/// <summary>The body for a URL of this SDK's server, or null for any other URL.</summary>
	static byte[] Serve(string url, byte[] post)
	{
		if (url == null || !url.StartsWith(ServerUrl)) return null;
		string host = GameServer.Substring(0, GameServer.LastIndexOf(':'));
		string port = GameServer.Substring(GameServer.LastIndexOf(':') + 1);
		string server = "{\"id\":1,\"name\":\"Test server\",\"ip\":\"" + host + "\",\"port\":" + port + "}";
		string body = url.Substring(ServerUrl.Length).StartsWith("serverlist")
			? "{\"code\":0,\"msg\":\"\",\"servers\":[" + server + "],\"recent\":[" + server + "]}"
			: "{\"code\":0}";
		return Encoding.UTF8.GetBytes(body);
	}
}
