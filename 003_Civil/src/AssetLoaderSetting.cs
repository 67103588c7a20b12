/// <summary>
/// The asset loader's settings that scripts set: how many loads run at once, how long one may take
/// (seconds) and whether loads are logged.
/// </summary>
public class AssetLoaderSetting
{
	public static int AssetLoadMaxMun = 5;
	public static float AssetLoadTimeOut = 30f;
	public static bool AssetLoadOpenLog;
}
