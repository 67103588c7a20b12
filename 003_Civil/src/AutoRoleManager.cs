/// <summary>
/// The big map's roles (BigMapInstance.sceneRolePanel): the player's own role, MainRole (the map's
/// "BigMapClip/BigMap/Container_Role"), and the shop walkers cloned from it. AddNewPlayer sets the
/// walkers going once the cities are loaded.
/// </summary>
public class AutoRoleManager : StoreRoleManager
{
	public CityRoleControl MainRole
	{
		get { return transform.Find("BigMapClip/BigMap/Container_Role").GetComponent<CityRoleControl>(); }
	}

	public void AddNewPlayer()
	{
		StartAutoWork();
	}
}
