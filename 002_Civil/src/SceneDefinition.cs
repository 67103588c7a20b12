[CustomLuaClass]
public enum SceneDefinition
{
    /// <summary>
    /// sdNull is 0, so an unset scene definition reads as sdNull.
    /// </summary>
    sdNull = 0,
    sdBigMap = 1,
    sdBattle = 2,
    sdLogin = 3,
    sdHomestead = 4,
}
