/// <summary>
/// Stage kinds 0 to 2; Channel aliases BigChannel and is not a separate value.
/// </summary>
public enum SDKLogStageType
{
    CityDungeon = 0,
    Chaos = 1,
    BigChannel = 2,
    stageType_CityDungeon = CityDungeon,
    Channel = BigChannel,
}
