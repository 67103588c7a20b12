/// <summary>
/// Holds the asset lists: the one bundled with the package, the one of the downloaded copies and
/// the one the server announces.
/// </summary>
public class AssetStatusManager
{
    public static readonly AssetStatusManager Instance = new AssetStatusManager();

    public AssetConfProject packageConfProject = new AssetConfProject();
    public AssetConfProject localConfProject = new AssetConfProject();
    public AssetConfProject remoteConfProject = new AssetConfProject();
}
