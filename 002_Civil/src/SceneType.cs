/// <summary>
/// Scene kinds where stNull is 3, not 0 as sdNull is in SceneDefinition.
/// </summary>
public enum SceneType
{
    stFight = 0,
    stMap = 1,
    stLogin = 2,
    stNull = 3,
}
