/// <summary>
/// Receives a scene event together with the scene it concerns.
/// </summary>
public interface SceneListener
{
    void Execute(SceneEvent evt, SceneBase sceneBase);
}
