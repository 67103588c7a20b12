using System.Collections.Generic;

/// <summary>
/// The rune stones' data (GlobalData.StoneDataMng): the "law_stone_attr" rows by stone model id.
/// </summary>
public partial class StoneDataManager
{
	private Dictionary<int, Law_stone_attrData> attrs;

	public Dictionary<int, Law_stone_attrData> attrDic
	{
		get
		{
			if (attrs == null)
			{
				attrs = new Dictionary<int, Law_stone_attrData>();
				foreach (KeyValuePair<int, object> row in (Dictionary<int, object>)DATA.GetItemsByFilename("law_stone_attr"))
				{
					attrs[row.Key] = (Law_stone_attrData)row.Value;
				}
			}
			return attrs;
		}
	}

	/// <summary>
	/// The stone's row, or null for a model id that is not a stone.
	/// </summary>
	public Law_stone_attrData GetData(int modelId)
	{
		Law_stone_attrData data;
		return attrDic.TryGetValue(modelId, out data) ? data : null;
	}
}
