using System.Collections.Generic;
using Civil.Data.Card;

namespace Civil.Data.Strategos
{
	/// <summary>
	/// The general's lineups as the lineup screen reads them: twelve slots, a CardVO or null each.
	/// </summary>
	public partial class StrategosItemVO
	{
		public const int LineupSlots = 12;

		/// <summary>The lineup the last embattle reply gave: a card by model id, or a rented mercenary by id.</summary>
		public listCardModelId[] Embattle = new listCardModelId[0];

		public int CardsNumber
		{
			get { return GetCardList().FindAll(c => c != null).Count; }
		}

		public int HoldCardsNumber
		{
			get { return GetHoldCardList().FindAll(c => c != null).Count; }
		}

		public List<object> GetCardList()
		{
			var list = new List<object>();
			foreach (listCardModelId slot in Embattle)
				list.Add(slot.id > 0 ? GlobalData.GangDataMng.GetGangAllMercenanryList().Find(c => c.Id == slot.id) : GlobalData.PlayerVo.GetCardVoByModelId(slot.cardModelId));
			return Fill(list);
		}

		/// <summary>The city war's defending lineup (CityWarCards are card model ids).</summary>
		public List<object> GetHoldCardList()
		{
			var list = new List<object>();
			foreach (int id in CityWarCards)
				list.Add(GlobalData.PlayerVo.GetCardVoByModelId(id));
			return Fill(list);
		}

		private static List<object> Fill(List<object> list)
		{
			while (list.Count < LineupSlots)
				list.Add(null);
			return list;
		}
	}
}
