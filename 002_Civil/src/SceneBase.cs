/// <summary>
/// Exposes the previous and current scene definitions of a scene.
/// </summary>
public interface SceneBase
{
    SceneDefinition LastSceneDefine { get; }

    SceneDefinition CurrentSceneDefine { get; }
}
