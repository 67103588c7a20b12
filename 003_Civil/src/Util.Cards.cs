using System.Collections.Generic;
using Civil.Data.Card;

namespace Util
{
	/// <summary>The card bag's upgrade checks (the badges of the card screens and main-UI card button).</summary>
	public static partial class Instance
	{
		/// <summary>A held card with enough pieces below the top star (common value 701).</summary>
		public static bool CanUpCardStar(CardVO card)
		{
			int max;
			int.TryParse(GlobalData.CommonValue.GetValue(701), out max);
			return card.State() == CardVO.CardState.CanRiseStar && card.CardStar < max;
		}

		/// <summary>A held card with every slot equipped below the top quality (first of common value 501).</summary>
		public static bool CanUpCardQuality(CardVO card)
		{
			int max;
			int.TryParse(GlobalData.CommonValue.GetValue(501).Split(',')[0], out max);
			return card.CardAcquire == 1 && card.IsEquipFull() && card.CardQuality < max;
		}

		/// <summary>The first empty slot whose material of the card's quality is in the bag, or -1.</summary>
		public static int CanEquipCard(CardVO card)
		{
			if (card.CardAcquire != 1 || card.FixedData == null)
				return -1;
			ConsumeStruct consume = GlobalData.ConsumeDataMng.GetConsumeById(GlobalData.CardBeginnerMng.GetConsumeIdByIdQuality(card.FixedData.CardId, (byte)card.CardQuality, card.CardGrade));
			List<int> items = consume == null ? new List<int>() : consume.consume_items;
			for (int i = 0; i < items.Count && i < CardVO.EquipCount; i++)
			{
				if (card.EquipList[i] == 0 && CalItemState(GlobalData.ConsumeDataMng.GetConsumeItemById(items[i]).item_model_id, 1) == 1)
					return i;
			}
			return -1;
		}

		/// <summary>An item wanted num times: 1 held, else -1 without a compose recipe, 2 when every
		/// ingredient of the recipe is in stock, 0 when one is short.</summary>
		public static int CalItemState(int itemModelId, int num)
		{
			if (GlobalData.ItemDataMng.GetItemNumByModelId(itemModelId) >= num)
				return 1;
			ConsumeStruct recipe = GlobalData.ConsumeDataMng.GetConsumeById(GlobalData.CardItemComposeMng.GetCardItemComposeData(itemModelId));
			if (recipe == null)
				return -1;
			foreach (int id in recipe.consume_items)
			{
				ConsumeItemStruct item = GlobalData.ConsumeDataMng.GetConsumeItemById(id);
				if (GlobalData.ItemDataMng.GetItemNumByModelId(item.item_model_id) < item.number)
					return 0;
			}
			return 2;
		}
	}
}
