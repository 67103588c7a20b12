using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Switches scenes. EnterScene tells the listeners that the old scene exits and is destroyed, loads the
/// engine scene of that name if one is given, makes the new scene's instance and tells them it was created
/// and entered; a PvP load shows the versus screen (PvpLoadingPanel) meanwhile. LastSceneWindow is the screen to reopen on coming back from a battle:
/// it opens in the frame after the big map came from the battle (a retry names it just after entering).
/// </summary>
public class GameController : SingletonMono<GameController>, SceneEventBase
{
	public SceneDefinition sceneDefinition;
	private SceneInstance sceneInstance;
	private readonly List<SceneListener> listeners = new List<SceneListener>();
	private bool backFromBattle;

	public WindowRes LastSceneWindow { get; set; }

	public void AddListener(SceneListener listener)
	{
		if (!listeners.Contains(listener)) listeners.Add(listener);
	}

	public void RemoveListener(SceneListener listener)
	{
		listeners.Remove(listener);
	}

	public void EnterScene(SceneDefinition sceneDefine, string sceneName = null, LoadType loadType = LoadType.ltNormal, bool isFirst = false)
	{
		if (sceneInstance != null)
		{
			Notify(SceneEvent.seExit);
			Notify(SceneEvent.seDestory);
		}
		if (loadType == LoadType.PVP)
		{
			// A PvP fight loads behind the versus screen, which goes once the battle has loaded (ON_LOADING_COMPLETED).
			PvpLoadingPanel loading = ScriptManager.Instance.WrapperScriptBehaviour<PvpLoadingPanel>(ResourceLoader.Instantiate("UI/Loading/PvpLoadingPanel", ApplicationGlobal.UIRoot));
			loading.Initialize();
			loading.ShowPvpAnmation();
		}
		if (!string.IsNullOrEmpty(sceneName)) Application.LoadLevel(sceneName);
		sceneInstance = sceneDefine == SceneDefinition.sdBigMap || sceneDefine == SceneDefinition.CITY_SCENE ? new BigMapInstance()
			: sceneDefine == SceneDefinition.sdBattle ? new WarInstance()
			: sceneDefine == SceneDefinition.sdHomestead ? new HomesteadInstance() : new SceneInstance();
		sceneInstance.LastSceneDefine = sceneDefinition;
		sceneInstance.CurrentSceneDefine = sceneDefine;
		sceneDefinition = sceneDefine;
		backFromBattle = sceneInstance is BigMapInstance && sceneInstance.LastSceneDefine == SceneDefinition.sdBattle;
		Notify(SceneEvent.seCreate);
		Notify(SceneEvent.seInto);
	}

	void Update()
	{
		if (!backFromBattle) return;
		backFromBattle = false;
		if (LastSceneWindow != null) WindowStack.Instance.OpenWindow(LastSceneWindow);
		LastSceneWindow = null;
	}

	public SceneInstance GetSceneInstance()
	{
		return sceneInstance;
	}

	SceneBase SceneEventBase.GetSceneInstance()
	{
		return sceneInstance;
	}

	private void Notify(SceneEvent evt)
	{
		foreach (SceneListener listener in listeners.ToArray()) listener.Execute(evt, sceneInstance);
	}
}
