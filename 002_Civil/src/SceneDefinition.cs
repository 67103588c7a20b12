/// <summary>
/// Scene ids 0 to 5, marked [CustomLuaClass]. sdBigMap has three alias names, and CITY_SCENE adds
/// the new value 5.
/// </summary>
[CustomLuaClass]
public enum SceneDefinition
{
    sdNull = 0,
    sdBigMap = 1,
    sdBattle = 2,
    sdLogin = 3,
    sdHomestead = 4,
    SERVER_LIST = sdLogin,
    COUNTRY_SCENE = sdBigMap,
    SCENE_WORLD = sdBigMap,
    BigMapScene = sdBigMap,
    WAR_SCENE = sdBattle,
    SCENE_HOUSEHOLD = sdHomestead,
    HouseMyScene = sdHomestead,
    CITY_SCENE = 5,
    CityScene = CITY_SCENE,
}
