using System.Collections.Generic;
using Civil.Const;

namespace Civil.Data.Card
{
	/// <summary>
	/// A card the player holds (or a fair-play deck lends): the card system's part (upgrades, equipment,
	/// draw state). The members the guild reads are in CardVO.cs.
	/// </summary>
	public partial class CardVO
	{
		/// <summary>Equipment slots of a card; a reply fills them by position.</summary>
		public const int EquipCount = 6;

		public int FightCardId;
		public int CardSword;
		public byte CardRedHot;
		public byte CardAcquire;
		public byte CardMark;
		public short ConvertNum;
		public int CardItemNum;
		public short RisingStarNum;
		public byte CardlastQuality;
		public int CardlastGrade;
		public bool IsNew;
		public int GetPass;
		public int[] EquipList = new int[EquipCount];
		public CardAttributeVo CardAtrributeVo = new CardAttributeVo();
		public CardAttributeTotal tempAttrValue = new CardAttributeTotal();

		public CardDataType GetCardType()
		{
			return FixedData == null ? CardDataType.CARD_NULL : FixedData.CardType;
		}

		/// <summary>What the card bag shows of a card: not held or convertible (enough pieces), held, able to rise a
		/// star (enough pieces), or new (the server's red dot).</summary>
		public static class CardState
		{
			public const int NotHeld = 0, CanConvert = 1, Held = 2, CanRiseStar = 3, New = 4;
		}

		public int State()
		{
			bool pieces = RisingStarNum > 0 && CardItemNum >= RisingStarNum;
			if (CardAcquire == 0)
				return pieces ? CardState.CanConvert : CardState.NotHeld;
			if (CardRedHot != 0)
				return CardState.New;
			return pieces ? CardState.CanRiseStar : CardState.Held;
		}

		public bool IsEquipFull()
		{
			return System.Array.IndexOf(EquipList, 0) < 0;
		}

		/// <summary>Whether the item is equipped in that slot.</summary>
		public bool ItemIsTake(int itemModelId, int index)
		{
			return index >= 0 && index < EquipCount && EquipList[index] == itemModelId;
		}

		/// <summary>The troop skills of the card by position, from its troop row's skill list.</summary>
		public Dictionary<int, int> GetSkillModuleIdMap()
		{
			var map = new Dictionary<int, int>();
			TroopData troop = FixedData == null ? null : GlobalData.TroopDataMng.GetTroopByCardId(FixedData.CardId);
			foreach (string id in (troop == null || troop.skill_id == null ? "" : troop.skill_id).Split(','))
			{
				int skill;
				if (int.TryParse(id, out skill) && skill != 0)
					map[map.Count] = skill;
			}
			return map;
		}

		/// <summary>Fills the card from a server card record (a draw or a card list).</summary>
		public void Parse(int modelId, short star, byte quality, int grade, int sword, byte acquire, byte mark, byte redHot, short convertNum, short itemNum, short risingStarNum, listEquip[] equips)
		{
			CardModelId = modelId;
			CardStar = star;
			CardQuality = quality;
			CardGrade = grade;
			CardSword = sword;
			CardAcquire = acquire;
			CardMark = mark;
			CardRedHot = redHot;
			ConvertNum = convertNum;
			CardItemNum = itemNum;
			RisingStarNum = risingStarNum;
			for (int i = 0; equips != null && i < equips.Length && i < EquipCount; i++)
				EquipList[i] = equips[i].itemId;
		}
	}

	/// <summary>A card's attributes by id, kept as a commander's are.</summary>
	public class CardAttributeVo : AttributeVo { }

	/// <summary>The totals the server sends for each attribute of a card.</summary>
	public class CardAttributeTotal
	{
		private Dictionary<AttributeValueVo, float> totals = new Dictionary<AttributeValueVo, float>();

		public void SetTotalValue(AttributeValueVo attr, float value)
		{
			totals[attr] = value;
		}

		public float GetTotalValue(AttributeValueVo attr)
		{
			float v;
			return totals.TryGetValue(attr, out v) ? v : 0f;
		}
	}
}
