using System;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: the component that the engine puts in the start scene next to its "UI Root". Awake makes the
/// services, marks the scene as the login scene (SERVER_LIST) and starts the models' handlers; Start hands
/// over to the SDK with the launch data (ResPath.DataPath/launch.json) and has it show its announcements;
/// Update hands the game what the server sent; once logged in, the session starts.
/// </summary>
public class GameStart : MonoBehaviour
{
	/// <summary>
	/// The models whose Init registers their handlers (nothing else calls it), by name: each starts as soon
	/// as its system is in the build.
	/// </summary>
	private static readonly string[] models = { "HeartModel", "LoginGameServerModel", "BigMapModel", "BigSailModel", "CardModel",
		"ChatModel", "CitySystemDataModel", "EscortModel", "FairPlayingController", "FightModel", "GangController", "GoldenTouchModel",
		"HouseModel", "LevelModel", "MissionModel", "NoobWeekController", "OnLineRewardManage", "OutputManager", "PVPOpenInfoController" };

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		ApplicationGlobal.Initialize();
		DontDestroyOnLoad(ApplicationGlobal.UIRoot);
		ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		WindowQueueRegister.Initialize();
		foreach (string model in models) InitModel(model);
		Messenger.AddListenerProtocol(C2001_GC_PLATFORM_AUTH.CmdKey.ToString(), OnAuth);
	}

	private void Start()
	{
		SDKClass.Instance.OnLaunchData(File.ReadAllText(Path.Combine(ResPath.DataPath, "launch.json")));
		Messenger.Broadcast(SDKEvent.SDK_NOTICE.ToString());
	}

	private void Update()
	{
		NetService.Dispatch();
	}

	private void OnDestroy()
	{
		Messenger.RemoveListenerProtocol(C2001_GC_PLATFORM_AUTH.CmdKey.ToString(), OnAuth);
	}

	private void OnAuth(object reply)
	{
		if (((C2001_GC_PLATFORM_AUTH)reply).status == 0) ApplicationGlobal.EnterGameBefore();
	}

	private static void InitModel(string name)
	{
		Type type = Type.GetType(name);
		if (type == null) return;
		FieldInfo instance = type.GetField("Instance");
		object model = instance != null ? instance.GetValue(null) : type.GetMethod("GetInstance").Invoke(null, null);
		type.GetMethod("Init").Invoke(model, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
