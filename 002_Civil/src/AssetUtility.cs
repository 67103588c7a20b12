/*
 * Builds asset paths: trims a file name to its first two dot segments, adds a trailing separator
 * before creating a directory, and picks the persistent or streaming-assets location by comparing
 * MD5 values.
 */
using System.IO;

public class AssetUtility
{
    public static string GetNotVersionFileName(string path)
    {
        string fileName = Path.GetFileName(path);
        string dirPath = Path.GetDirectoryName(path);
        string[] names = fileName.Split('.');
        if (names.Length >= 2)
        {
            // Only the first two dot parts are kept, e.g. "d/a.b.c" becomes "d" + separator +
            // "a.b".
            fileName = Path.DirectorySeparatorChar + names[0] + "." + names[1];
        }
        return dirPath + fileName;
    }

    public static void MakeSureDirectory(ref string directoryPath)
    {
        if (!string.IsNullOrEmpty(directoryPath) && directoryPath[directoryPath.Length - 1] != Path.DirectorySeparatorChar)
        {
            // The caller's ref variable is changed here, so it ends with a slash afterwards.
            directoryPath += "/";
        }
        FileUtility.CreateDirectory(directoryPath);
    }

    public static string GetResourcePath(string relativePath)
    {
        string resource = ResPath.PersistentDataPath + "/" + relativePath;
        var assets = AssetStatusManager.Instance.packageConfProject.Assets;
        var localAssets = AssetStatusManager.Instance.localConfProject.Assets;
        if (assets.TryGetValue(relativePath, out var lastAsset))
        {
            AssetConf localAsset;
            localAssets.TryGetValue(relativePath, out localAsset);
            // Streaming assets are used only when both configs list the path with the same
            // non-empty MD5; otherwise the persistent-data path is returned.
            if (localAsset != null && !string.IsNullOrEmpty(lastAsset.md5) &&
                lastAsset.md5.Equals(localAsset.md5))
            {
                resource = UnityEngine.Application.streamingAssetsPath + "/" + relativePath;
            }
        }
        return resource;
    }
}
