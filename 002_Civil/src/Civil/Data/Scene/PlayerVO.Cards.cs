using System.Collections.Generic;
using Civil.Data.Card;
using Civil.Data.Skill;

namespace Civil.Data.Scene
{
	/// <summary>
	/// The player's cards and tavern draw state (free-draw cooldowns in ms, draws left, cups).
	/// </summary>
	public partial class PlayerVO
	{
		private readonly List<CardVO> cards = new List<CardVO>();
		public long DiamondTime;
		public long GoldTime;
		public int DiamondCount;
		/// <summary>The player's basis (rank score) that the fair-play shop's rank limits compare with.</summary>
		public int Basis;
		public int TenDiamondCount;
		public int GoldCount;
		private int cupCount;
		/// <summary>Cards a draw sent by mail, shown until the draw's reveal ends.</summary>
		private readonly List<CardVO> mailCards = new List<CardVO>();

		public event System.Action<int> UpdateCupEvent;

		public int cup
		{
			get { return cupCount; }
			set
			{
				cupCount = value;
				if (UpdateCupEvent != null)
					UpdateCupEvent(value);
			}
		}

		public CardVO GetMailCardVoByGuid(int cardModelId)
		{
			return mailCards.Find(c => c.CardModelId == cardModelId);
		}

		public void ClearMailCardVoList()
		{
			mailCards.Clear();
		}

		public List<CardVO> GetCardsList()
		{
			return cards;
		}

		public CardVO GetCardVoByModelId(int cardModelId)
		{
			return cards.Find(c => c.CardModelId == cardModelId);
		}

		/// <summary>The whole card list from the server replaces the held cards.</summary>
		public void SetCardListDataFromServer(C2007_GC_CARD_INFO recv)
		{
			cards.Clear();
			foreach (var c in recv.cardList)
				AddCard(c.cardModelId, c.cardStar, c.cardQuality, c.grade, c.cardSword, c.cardAcquire, c.cardMark, c.cardRedHot, c.convertNum, c.cardItemNum, c.risingStarNum, c.equipList, false);
		}

		public void SetGetCardListDataFromServer(C2007_GC_ADD_CARD recv)
		{
			foreach (var c in recv.cardList)
				AddCard(c.cardModelId, c.cardStar, c.cardQuality, c.grade, c.cardSword, c.cardAcquire, c.cardMark, c.cardRedHot, c.convertNum, c.cardItemNum, c.risingStarNum, c.equipList, true);
		}

		/// <summary>Drawn cards join the held ones; a card already held is updated (a repeat draw converts).</summary>
		public void SetGetCardListDataFromServer(C2020_GC_PUB_DRINK recv)
		{
			foreach (var c in recv.cardAddList)
				AddCard(c.cardModelId, c.cardStar, c.cardQuality, c.grade, c.cardSword, c.cardAcquire, c.cardMark, c.cardRedHot, c.convertNum, c.cardItemNum, c.risingStarNum, c.equipList, c._new != 0);
		}

		private void AddCard(int modelId, short star, byte quality, int grade, int sword, byte acquire, byte mark, byte redHot, short convertNum, short itemNum, short risingStarNum, listEquip[] equips, bool isNew)
		{
			CardVO card = GetCardVoByModelId(modelId);
			if (card == null)
			{
				card = new CardVO();
				card.IsNew = isNew;
				card.FixedData = SkillDataManager.GetCardSkill(modelId);
				cards.Add(card);
			}
			card.Parse(modelId, star, quality, grade, sword, acquire, mark, redHot, convertNum, itemNum, risingStarNum, equips);
		}
	}
}
