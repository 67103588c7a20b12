using UnityEngine;

/// <summary>
/// The big map's city layer. City, a scene listener that the start adds, builds it from
/// "UI/CitySystem/BigMap" on the scene layer when a big map is entered (after the home screen is made,
/// which the city panel reads) and asks the server for the cities, then the new-player guide over it (the
/// guide locks the layer's camera), tells that the big map is ready, and destroys both with the big map.
/// </summary>
public partial class BigMapInstance
{
	public SceneCityPanel sceneCityPanel;
	public AutoRoleManager sceneRolePanel;
	public FogOfWarPanel fogOfWarPanel;
	public BigMapBackgroundPanel backgroundPanel;
	public SceneCityGroupPanel sceneCityGroupPanel;
	public NewSpecialGuideView guideNewControl;
	public GuidePanel guidePanel;

	public static readonly SceneListener City = new CityBuilder();

	private class CityBuilder : SceneListener
	{
		public void Execute(SceneEvent evt, SceneBase scene)
		{
			BigMapInstance bigMap = scene as BigMapInstance;
			if (bigMap == null) return;
			if (evt == SceneEvent.seInto)
			{
				GameObject map = ResourceLoader.Instantiate("UI/CitySystem/BigMap", LayerHolder.GetLayerRootObject(WindowLayerDefinition.wldSceneWindowLayer));
				bigMap.sceneRolePanel = map.GetComponent<AutoRoleManager>();
				bigMap.fogOfWarPanel = map.GetComponentInChildren<FogOfWarPanel>();
				bigMap.backgroundPanel = map.GetComponentInChildren<BigMapBackgroundPanel>();
				// Added here, not in the view: a clone of the view's panel would share its city table with the view.
				bigMap.sceneCityPanel = map.transform.Find("SceneCityPanel").gameObject.AddComponent<SceneCityPanel>();
				bigMap.sceneCityPanel.instance = bigMap;
				bigMap.sceneCityPanel.Initialize();
				CitySystemDataModel.Instance.CG_GET_CITY();
				bigMap.guidePanel = ResourceLoader.Instantiate("UI/Guide/GuidePanel", LayerHolder.GetLayerRootObject(WindowLayerDefinition.TOP_MOST)).GetComponent<GuidePanel>();
				bigMap.guidePanel.instance = bigMap;
				bigMap.guidePanel.Initialize();
				Messenger.Broadcast(BigMapEvent.INIT_BIGMAP_FINISH.ToString());
			}
			else if (evt == SceneEvent.seDestory && bigMap.sceneRolePanel != null)
			{
				Object.DestroyImmediate(bigMap.guidePanel.gameObject);
				Object.DestroyImmediate(bigMap.sceneRolePanel.gameObject);
				bigMap.sceneRolePanel = null;
				bigMap.sceneCityPanel = null;
			}
		}
	}
}
