using UnityEngine;

/// <summary>
/// The big map's home screen. MainUI, a scene listener that the start adds, builds mainUIPanel on the scene
/// layer when a big map is made and destroys it with the big map.
/// </summary>
public partial class BigMapInstance
{
	public MainUIPanel mainUIPanel;

	public static readonly SceneListener MainUI = new MainUIBuilder();

	/// <summary>The home screen's left tips while a big map shows them, else null.</summary>
	public static MainUILeftTipButton LeftTips
	{
		get
		{
			BigMapInstance bigMap = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
			return bigMap != null && bigMap.mainUIPanel != null ? bigMap.mainUIPanel.mainUIButtonLeftTip : null;
		}
	}

	private class MainUIBuilder : SceneListener
	{
		public void Execute(SceneEvent evt, SceneBase scene)
		{
			BigMapInstance bigMap = scene as BigMapInstance;
			if (bigMap == null) return;
			if (evt == SceneEvent.seCreate)
			{
				bigMap.mainUIPanel = WindowLayer.Builder<MainUIPanel>("UI/MainUI/MainUIPanel", WindowLayerDefinition.wldSceneWindowLayer);
				bigMap.mainUIPanel.instance = bigMap;
				bigMap.mainUIPanel.Initialize();
				// What came before the home screen: the mail and friend tips, the function states, and the online
				// reward's countdown as it stands (at 0 the home screen asks for the reward mark).
				bigMap.mainUIPanel.mainUIButtonLeftTip.CheckRead();
				bigMap.mainUIPanel.mainUIButtonLeftTip.CheckInviteList();
				Messenger.BroadcastProtocol(C2001_GC_GET_FUNCTION_STATUS.CmdKey.ToString(), new C2001_GC_GET_FUNCTION_STATUS { funStatusList = GlobalData.PlayerVo.FunStatus.ToArray() });
				PlayerModel.Instance.ShowFirstRecharge();
				Messenger.Broadcast<long>(OnLineRewardManage.ONLINERWARD_CHANGETIME, OnLineRewardManage.GetInstance().RemainTime);
				bigMap.BuildChat();
			}
			else if (evt == SceneEvent.seDestory && bigMap.mainUIPanel != null)
			{
				Object.DestroyImmediate(bigMap.mainUIPanel.gameObject);
				bigMap.mainUIPanel = null;
				bigMap.DestroyChat();
			}
		}
	}
}
