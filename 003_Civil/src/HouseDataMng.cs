/// <summary>The homestead's state kept while the player moves between scenes.</summary>
public class HouseDataMng
{
	/// <summary>Whether the homestead shop opens on arrival; cleared when the home screen goes to the homestead.</summary>
	public bool OpenShop;
}
