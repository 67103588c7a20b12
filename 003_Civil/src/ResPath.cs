using System;
using System.IO;
using UnityEngine;

public class ResPath
{
    /// <summary>
    /// Where downloaded assets are kept; the SDK's launch data may point it elsewhere.
    /// </summary>
    public static string PersistentDataPath = Application.persistentDataPath;

    /// <summary>
    /// The shipped data: the setting CIVIL_DATA, or "data" next to the program. Config tables sit in its
    /// "config" folder.
    /// </summary>
    public static string DataPath = Environment.GetEnvironmentVariable("CIVIL_DATA") ?? Path.Combine(AppContext.BaseDirectory, "data");
    public static string ConfigPath = Path.Combine(DataPath, "config");

    // Resource folders (prefixes of Resources.Load paths) and atlas paths.
    public static string EffectsPath = "Effects/";
    public static string CommonPrefabPath = "Prefabs/Common/";
    public static string BattlePrefabPath = "Prefabs/Battle/";
    public static string TroopModelPath = "Models/Troop/";
    public static string GeneralTexturePath = "Texture/General/";
    public static string SmallTexturePath = "Texture/Small/";
    public static string EmailItem = "UI/Email/EmailItem";
    public static string BattleAtlasPath = "Atlas/Battle/";
    public static string ConsumeAtlas = "Atlas/Consume";
    public static string RechargeIconAtlas = "Atlas/RechargeIcon";
    public static string CruciataShadowAtlas = "Atlas/CruciataShadow";
}
