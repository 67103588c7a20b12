/// <summary>The scene's layer of effects over the screens (the fly-in of obtained resources).</summary>
public class SceneEffectPanel : WindowControl
{
    public SceneEffectResObtain sceneEffectResObtain;
}

public partial class BigMapInstance
{
    public SceneEffectPanel sceneEffectPanel;
}

public partial class HomesteadInstance
{
    public SceneEffectPanel sceneEffectPanel;
}
