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

	/// <summary>A card's attributes by id.</summary>
	public class CardAttributeVo
	{
		private Dictionary<string, AttributeValueVo> attrs = new Dictionary<string, AttributeValueVo>();

		public AttributeValueVo GetAttributeValueVo(string attrId)
		{
			AttributeValueVo vo;
			if (!attrs.TryGetValue(attrId, out vo))
				attrs[attrId] = vo = new AttributeValueVo();
			return vo;
		}
	}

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
