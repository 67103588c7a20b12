using System.Collections.Generic;

namespace Civil.Data
{
	/// <summary>
	/// The function_open rows, whole (Functions, on GlobalData.FunctionOpenVO) or one each. A row's condition
	/// is "level taskId vipLevel" (a missing or 0 part sets no bar): the function is open once the player's
	/// level and VIP level reach the row's and its task is finished.
	/// </summary>
	public class FunctionOpenVO : IDispose
	{
		/// <summary>The row's type column.</summary>
		public enum Type
		{
			None = 0,
		}

		public List<FunctionOpenVO> Functions = new List<FunctionOpenVO>();
		/// <summary>The functions found open by the last GetState of each.</summary>
		public List<FunctionOpenVO> CachedOpenFunctions = new List<FunctionOpenVO>();
		public int ID;
		public Type type;
		public string info;
		private int[] condition = new int[3];

		public int conditionLevel { get { return condition[0]; } }
		public int conditionTaskId { get { return condition[1]; } }
		public int conditionVipLevel { get { return condition[2]; } }

		public bool Open
		{
			get
			{
				GcMissionVo missions = GlobalData.MissionDataMng.GCMissionVo;
				return GlobalData.PlayerVo.Level >= conditionLevel && GlobalData.VipMng.CurrentVipLevel >= conditionVipLevel
					&& (conditionTaskId == 0 || missions != null && missions.FinishedIds.Contains(conditionTaskId));
			}
		}

		public override void Initialize()
		{
			ParseXml();
		}

		/// <summary>Reads the function_open table into Functions.</summary>
		public void ParseXml()
		{
			Functions.Clear();
			foreach (object value in ((Dictionary<int, object>)DATA.GetItemsByFilename("function_open")).Values)
			{
				Function_openData row = (Function_openData)value;
				FunctionOpenVO vo = new FunctionOpenVO { ID = row.id, type = (Type)row.type, info = row.info, Functions = null, CachedOpenFunctions = null };
				string[] parts = (row.condition ?? "").Split(' ');
				for (int i = 0; i < 3 && i < parts.Length; i++)
					int.TryParse(parts[i], out vo.condition[i]);
				Functions.Add(vo);
			}
		}

		/// <summary>Whether the function is open; one without a row has no bar.</summary>
		public bool GetState(EFunctions function)
		{
			FunctionOpenVO vo = Functions.Find(f => f.ID == (int)function);
			if (vo == null)
				return true;
			CachedOpenFunctions.Remove(vo);
			if (!vo.Open)
				return false;
			CachedOpenFunctions.Add(vo);
			return true;
		}

		/// <summary>The row's text telling when the function opens.</summary>
		public string NotOpenTips(EFunctions function)
		{
			FunctionOpenVO vo = Functions.Find(f => f.ID == (int)function);
			return vo == null ? string.Empty : vo.info;
		}

		public override void Dispose(bool gc = false)
		{
			Functions.Clear();
			CachedOpenFunctions.Clear();
		}
	}
}
