using System.Collections.Generic;

/// <summary>The war-god forts (GlobalData.CruciataVO): each fort's state by id, and the fort last fought or swept.</summary>
public class CruciataVO
{
	public Dictionary<int, FortData> forts = new Dictionary<int, FortData>();
	public int selectFortId;

	/// <summary>A fort the server has not reported reads as locked.</summary>
	public FortData GetFrotById(int id)
	{
		FortData fort;
		return forts.TryGetValue(id, out fort) ? fort : new FortData { id = id };
	}
}

public class FortData
{
	public int id;
	public FortState state;
}
