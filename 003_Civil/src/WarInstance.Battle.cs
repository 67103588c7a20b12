using UnityEngine;

/// <summary>
/// The battle's panels, and the scene a battle is fought in. Battle, a scene listener that the start
/// adds, puts the loaded level (Scenes/&lt;level&gt;: "SceneMap" with its cameras, "SceneManager" with
/// the input and scene managers) in place when a battle is made, with the battle's Lua hooks.
/// </summary>
public partial class WarInstance
{
	public MainUIBattlePanel mainUIBattlePanel;
	public BattleGuidePanel battleGuidePanel;
	public GameObject level;

	public static readonly SceneListener Battle = new BattleBuilder();

	static T Wrap<T>(GameObject go) where T : WindowControl
	{
		T panel = ScriptManager.Instance.WrapperScriptBehaviour<T>(go);
		panel.Initialize();
		return panel;
	}

	private class BattleBuilder : SceneListener
	{
		public void Execute(SceneEvent evt, SceneBase scene)
		{
			WarInstance war = scene as WarInstance;
			if (war == null) return;
			if (evt == SceneEvent.seCreate)
			{
				if (ApplicationGlobal.battleLuaSupport == null)
				{
					GameObject lua = new GameObject("BattleLuaSupport");
					Object.DontDestroyOnLoad(lua);
					ApplicationGlobal.battleLuaSupport = lua.AddComponent<BattleLuaSupport>();
				}
				war.level = ResourceLoader.Instantiate("Scenes/" + Application.loadedLevelName);
				if (SceneManager.Instance != null) SceneManager.Instance.warInstance = war;
				war.mainUIBattlePanel = Wrap<MainUIBattlePanel>(ResourceLoader.Instantiate("UI/MainUI/MainUIBattlePanel", ApplicationGlobal.UIRoot));
				war.battleGuidePanel = Wrap<BattleGuidePanel>(NGUITools.AddChild(ApplicationGlobal.UIRoot));
			}
			else if (evt == SceneEvent.seDestory && war.level != null)
			{
				war.mainUIBattlePanel.Dispose();
				Object.DestroyImmediate(war.mainUIBattlePanel.gameObject);
				Object.DestroyImmediate(war.battleGuidePanel.gameObject);
				Object.DestroyImmediate(war.level);
				war.level = null;
			}
		}
	}
}
