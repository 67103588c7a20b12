using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using SimpleJson;
using UnityEngine;

/// <summary>
/// The start: the component that the engine puts in the start scene next to its "UI Root". Awake makes the
/// services, marks the scene as the login scene (SERVER_LIST) and starts the models' handlers; Start hands
/// over to the SDK with the launch data (ResPath.DataPath/launch.json) and has it show its announcements, then
/// signs in (SDK_LOGIN), and again after a logout. Update hands the game what the server sent and, once the server list of a sign-in has
/// come, chooses the server (SDK_SELECT_SERVER). On that choice it connects to that server of the list and logs
/// in; once logged in the session starts, and the player's data opens the big map.
/// </summary>
public class GameStart : MonoBehaviour
{
	/// <summary>
	/// The models whose Init registers their handlers (nothing else calls it), by name: each starts as soon
	/// as its system is in the build.
	/// </summary>
	private static readonly string[] models = { "HeartModel", "LoginGameServerModel", "BigMapModel", "BigSailModel", "CardModel",
		"ChatModel", "CitySystemDataModel", "EscortModel", "FairPlayingController", "FightModel", "GangController", "GoldenTouchModel",
		"HouseModel", "LevelModel", "MissionModel", "NoobWeekController", "OnLineRewardManage", "OutputManager", "PVPOpenInfoController", "BattleLineDataModel",
		"ActivityModel", "PlayerModel", "EmailController", "ScoopDiamondModel", "ShopModel", "Assets.Scripts.UIModule.Bag.DataModel.BagDataModel", "QualifyingModel", "CruciataShadowModel",
		"FriendController", "SettingModel", "StoneMatrixModel", "StrategosDataModel" };

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		ApplicationGlobal.Initialize();
		DontDestroyOnLoad(ApplicationGlobal.UIRoot);
		ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		WindowQueueRegister.Initialize();
		foreach (string model in models) InitModel(model);
		GlobalData.VipMng.Initialize();
		GlobalData.CardUpGradeMaterialDataMng.Initialize();
		new VipBuyData().Initialize();
		Messenger.AddListenerProtocol(C2001_GC_PLATFORM_AUTH.CmdKey.ToString(), OnAuth);
		Messenger.AddListenerProtocol(C2001_GC_PLAYER.CmdKey.ToString(), OnPlayer);
		Messenger.AddListener(SDKEvent.SDK_SELECT_SERVER.ToString(), OnSelectServer);
		Messenger.AddListener(SDKEvent.SDK_LOGOUT_ADAPTER.ToString(), SignIn);
		ApplicationGlobal.gameController.AddListener(BigMapInstance.MainUI);
		ApplicationGlobal.gameController.AddListener(BigMapInstance.City);
		ApplicationGlobal.gameController.AddListener(WarInstance.Battle);
	}

	private void Start()
	{
		SDKClass.Instance.OnLaunchData(File.ReadAllText(Path.Combine(ResPath.DataPath, "launch.json")));
		Messenger.Broadcast(SDKEvent.SDK_NOTICE.ToString());
		SignIn();
	}

	/// <summary>Signs in: at the start, and again after a logout (SDK_LOGOUT_ADAPTER), as the login scene would.</summary>
	private void SignIn()
	{
		Messenger.Broadcast(SDKEvent.SDK_LOGIN.ToString());
	}

	/// <summary>The sign-in whose server was chosen: the recent server (LoginVo.LastServerId) once a sign-in's list has come.</summary>
	private LoginVO chosen;

	private void Update()
	{
		NetService.Dispatch();
		if (GlobalData.LoginVo.Servers == null || chosen == GlobalData.LoginVo) return;
		chosen = GlobalData.LoginVo;
		Messenger.Broadcast(SDKEvent.SDK_SELECT_SERVER.ToString());
	}

	private void OnDestroy()
	{
		Messenger.RemoveListenerProtocol(C2001_GC_PLATFORM_AUTH.CmdKey.ToString(), OnAuth);
		Messenger.RemoveListenerProtocol(C2001_GC_PLAYER.CmdKey.ToString(), OnPlayer);
		Messenger.RemoveListener(SDKEvent.SDK_SELECT_SERVER.ToString(), OnSelectServer);
		Messenger.RemoveListener(SDKEvent.SDK_LOGOUT_ADAPTER.ToString(), SignIn);
		if (ApplicationGlobal.gameController) ApplicationGlobal.gameController.RemoveListener(BigMapInstance.MainUI);
		if (ApplicationGlobal.gameController) ApplicationGlobal.gameController.RemoveListener(BigMapInstance.City);
		if (ApplicationGlobal.gameController) ApplicationGlobal.gameController.RemoveListener(WarInstance.Battle);
	}

	/// <summary>Connects to the chosen server (LoginVo.LastServerId) of the list and sends the account's auth.</summary>
	private void OnSelectServer()
	{
		LoginVO login = GlobalData.LoginVo;
		foreach (JsonObject server in (JsonArray)SimpleJson.SimpleJson.DeserializeObject(login.Servers ?? "[]"))
			if (server["id"].ToString() == login.LastServerId.ToString()) NetService.Server = server["ip"] + ":" + server["port"];
		try
		{
			NetService.Connect();
		}
		catch (SocketException)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFromXml("login_networkbusy_retry"));
			return;
		}
		SDKRequest.Instance.NotifyLoginServer();
		NetService.Send(new C2001_CG_PLATFORM_AUTH_200 { platform = login.Platform, auth_key = login.AuthKey, serverId = login.LastServerId });
	}

	private void OnAuth(object reply)
	{
		if (((C2001_GC_PLATFORM_AUTH)reply).status == 0) ApplicationGlobal.EnterGameBefore();
		else ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFromXml("login_networkbusy_retry"));
	}

	/// <summary>The player's data (status 0: the account has a player) opens the big map.</summary>
	private void OnPlayer(object reply)
	{
		C2001_GC_PLAYER player = (C2001_GC_PLAYER)reply;
		if (player.status != 0) return;
		GlobalData.PlayerVo.playerId = player.playerId;
		GlobalData.PlayerVo.playerName = player.playerName;
		ApplicationGlobal.gameController.EnterScene(SceneDefinition.COUNTRY_SCENE);
	}

	private static void InitModel(string name)
	{
		Type type = Type.GetType(name);
		if (type == null) return;
		FieldInfo instance = type.GetField("Instance");
		object model = instance != null ? instance.GetValue(null) : type.GetMethod("GetInstance").Invoke(null, null);
		(type.GetMethod("Init") ?? type.GetMethod("init")).Invoke(model, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
