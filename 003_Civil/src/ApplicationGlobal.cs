using UnityEngine;

/// <summary>
/// The game's services, one of each. Initialize makes them in the order their users need them, under the
/// "UI Root" that the start scene holds; EnterGameBefore readies the session once the player has logged
/// in. The start calls both (Lua may too, through the binding, and may replace a service).
/// </summary>
public partial class ApplicationGlobal
{
	public static GameController gameController;
	public static ScriptManager scriptManager;
	public static WindowStack windowStack;
	public static TooltipPanel tooltip;
	public static AlertPanel alert;
	public static LoadingAlertPanel loadingAlert;
	public static ReConnectDialog reconnectDialog;

	public static GameObject UIRoot { get; private set; }

	public static Camera MainUICamera
	{
		get { return UIRoot.GetComponentInChildren<Camera>(); }
	}

	public static void Initialize()
	{
		LS.Init();
		UIRoot = GameObject.Find("UI Root");
		windowStack = WindowStack.Instance;
		gameController = GameController.Instance;
		scriptManager = ScriptManager.Instance;
		tooltip = Layer<TooltipPanel>("UI/Common/TooltipPanel");
		loadingAlert = Layer<LoadingAlertPanel>("UI/Common/LoadingAlertPanel");
		alert = Layer<AlertPanel>("UI/Common/AlertPanel");
		reconnectDialog = Layer<ReConnectDialog>("UI/Common/ReConnectDialog");
		reconnectDialog.gameObject.SetActive(false);
	}

	public static void EnterGameBefore()
	{
		HeartModel.Instance.Start();
	}

	private static T Layer<T>(string path) where T : WindowLayerBase
	{
		T panel = WindowLayer.Builder<T>(path, WindowLayerDefinition.TOP_MOST);
		panel.Initialize();
		return panel;
	}
}
