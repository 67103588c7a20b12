/// <summary>
/// The shops' shared state: which shop the store panel shows when it opens (set just before it opens).
/// </summary>
public class StoreBaseVO
{
	public enum StoreType
	{
		StoreNormal
	}

	public StoreType CurrentType;
}
