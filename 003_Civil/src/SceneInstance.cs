/// <summary>
/// The scene the game is in and the one it came from. Its subclass holds the scene's panels.
/// </summary>
public class SceneInstance : SceneBase
{
	public SceneDefinition LastSceneDefine { get; internal set; }
	public SceneDefinition CurrentSceneDefine { get; internal set; }
}

/// <summary>
/// The big map (country, world and city). Its panels (mainUIPanel, chatPanel, sceneEffectPanel, ...) come
/// with the big map's screens, each system's in its own part of the class.
/// </summary>
public partial class BigMapInstance : SceneInstance
{
}

/// <summary>
/// A battle. Its panels (mainUIBattlePanel, battleGuidePanel) come with the battle's screens.
/// </summary>
public partial class WarInstance : SceneInstance
{
}

/// <summary>
/// The homestead. Its sceneEffectPanel comes with the homestead's screens.
/// </summary>
public partial class HomesteadInstance : SceneInstance
{
}
