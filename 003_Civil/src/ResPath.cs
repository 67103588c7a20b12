using UnityEngine;

public class ResPath
{
    /// <summary>
    /// Where downloaded assets are kept; the SDK's launch data may point it elsewhere.
    /// </summary>
    public static string PersistentDataPath = Application.persistentDataPath;
}
