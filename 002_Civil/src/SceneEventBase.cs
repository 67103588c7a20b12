/// <summary>
/// Scene switching contract with listener registration. EnterScene defaults to a null scene name,
/// LoadType.ltNormal and isFirst false.
/// </summary>
public interface SceneEventBase
{
    void AddListener(SceneListener listener);

    void RemoveListener(SceneListener listener);

    void EnterScene(SceneDefinition sceneDefine, string sceneName = null, LoadType loadType = LoadType.ltNormal, bool isFirst = false);

    WindowRes LastSceneWindow { get; set; }

    SceneBase GetSceneInstance();
}
