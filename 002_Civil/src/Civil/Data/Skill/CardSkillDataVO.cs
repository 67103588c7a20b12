namespace Civil.Data.Skill
{
	/// <summary>
	/// The fixed (table) data of a card, as CardVO.FixedData.
	/// </summary>
	public partial class CardSkillDataVO
	{
		public int CardId;
		public string Name;
		public string Info;
		public int Star;
		public int QualityLevel;
		public int CardAtlasType;
		public Civil.Const.CardDataType CardType;

		/// <summary>The card's piece item: what the tavern exchange row (pub_goods) naming the card gives; 0 without one.</summary>
		public int CardItemId
		{
			get
			{
				Pub_goodsData goods = new GoldsteinExchangeData().goodsDatas.Find(g => g.cardId == CardId);
				return goods == null ? 0 : GlobalData.OutputDataMng.GetNewOutPut(goods.outputId.ToString()).NewOwnLists[0].outputid;
			}
		}

		public void Parse(CardData data)
		{
			CardId = data.id;
			Name = data.name;
			Info = data.info;
			Star = data.star;
			QualityLevel = data.quality_level;
			CardAtlasType = data.altasType;
			// A troop row that names the card makes it a troop card; the others are skill cards.
			CardType = GlobalData.TroopDataMng.GetTroopByCardId(data.id).id != 0 ? Civil.Const.CardDataType.CARD_TROOP : Civil.Const.CardDataType.CARD_SKILL;
		}
	}
}
