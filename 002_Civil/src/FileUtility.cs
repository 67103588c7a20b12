using System.IO;

public class FileUtility
{
    /// <summary>
    /// Creates the folder and any missing parents; an existing folder is left as it is.
    /// </summary>
    public static void CreateDirectory(string directoryPath)
    {
        Directory.CreateDirectory(directoryPath);
    }
}
