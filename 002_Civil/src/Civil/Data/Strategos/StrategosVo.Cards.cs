using System.Collections.Generic;

namespace Civil.Data.Strategos
{
	/// <summary>The generals the player holds, by model id, and the level table their grids come from.</summary>
	public partial class StrategosVo
	{
		/// <summary>Model id of the general that leads by default.</summary>
		public int MainStrategos;
		public Dictionary<int, StrategosItemVO> StrategosDic = new Dictionary<int, StrategosItemVO>();

		/// <summary>The held general, or one built from its table row (HasNow false) when not held.</summary>
		public StrategosItemVO GetStrategosById(int id)
		{
			StrategosItemVO vo;
			if (StrategosDic.TryGetValue(id, out vo))
				return vo;
			vo = new StrategosItemVO();
			var row = DATA.GetItemInFileById("strategos", id) as StrategosData;
			if (row != null)
				vo.BaseData.ParseXml(row);
			else
				vo.BaseData.Id = id;
			return vo;
		}

		/// <summary>The strategos_level row of a level (all generals share the table).</summary>
		public Strategos_levelData GetDataByLevel(int level, int strategosId)
		{
			return DATA.GetItemInFileById("strategos_level", level) as Strategos_levelData;
		}

		/// <summary>The highest level row that still has only that many grids (its nextgridlevel opens the next one).</summary>
		public Strategos_levelData GetDataByGrid(int grid, int level, int strategosId)
		{
			Strategos_levelData found = null;
			var rows = DATA.GetItemsByFilename("strategos_level") as Dictionary<int, object>;
			foreach (var o in rows.Values)
			{
				var row = (Strategos_levelData)o;
				if (row.grid == grid && (found == null || row.id > found.id))
					found = row;
			}
			return found;
		}

		/// <summary>The guide's checks for equipment to wear / strengthen: no equipment is held until the general screens keep it.</summary>
		public bool HasEquip()
		{
			return false;
		}

		public bool HasStrengthenEquip()
		{
			return false;
		}
	}
}
