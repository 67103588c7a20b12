using UnityEngine;

/// <summary>
/// The big map's home screen. MainUI, a scene listener that the start adds, builds mainUIPanel on the scene
/// layer when a big map is made and destroys it with the big map.
/// </summary>
public partial class BigMapInstance
{
	public MainUIPanel mainUIPanel;

	public static readonly SceneListener MainUI = new MainUIBuilder();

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
			}
			else if (evt == SceneEvent.seDestory && bigMap.mainUIPanel != null)
			{
				Object.DestroyImmediate(bigMap.mainUIPanel.gameObject);
				bigMap.mainUIPanel = null;
			}
		}
	}
}
