/*
 * Event name constants for the house and land scene. Each value is "HouseEvent_" followed by the
 * constant's own name.
 */
using UnityEngine;

public class HouseEvent 
{
    public const string clickScene = "HouseEvent_clickScene";
    public const string groundClick = "HouseEvent_groundClick";
    /// <summary>
    /// 收到土地信息
    /// </summary>
    public const string netAllLandInfo = "HouseEvent_netAllLandInfo";

    public const string updateLoc = "HouseEvent_updateLoc";

    public const string getFruitEffect = "HouseEvent_getFruitEffect";

    public const string updateHouseRedTips = "HouseEvent_updateHouseRedTips";

    public const string refreshHouseSeeds = "HouseEvent_refreshHouseSeeds";
}
