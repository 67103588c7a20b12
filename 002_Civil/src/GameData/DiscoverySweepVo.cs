/*
 * Applies the same reward sorting as CitySystemSweepVo to one exploration round, using
 * SweepsGoodItemVo and SweepsCardItemVo items. CityDiscoveryDataManager keeps one instance as the
 * totals, sets it up with InitTotal and passes it to every round's SetData. Type 5 rewards become
 * cards, types 1 to 4 and 6 to 8 become goods, and any other type is dropped. Goods totals sum
 * counts per model id, while card totals keep one entry per model id.
 */
using Civil.Data.Card;
using System.Collections.Generic;
namespace GameData{
	public class DiscoverySweepVo{

        /// <summary>
        /// Position of the round in the sweep, set by the manager from 1 upward.
        /// </summary>
        public int index;
        public int exp;
        public int gold;
        public int diamond;
        public int meritoriousCoin;
        public int gangCoin;
        public int strategosModelId;
        public int strategosExp;
		public List<CardVO> cards = new List<CardVO>();
		public List<ItemVo> list = new List<ItemVo>();
		public List<SweepsCardItemVo> CardList = new List<SweepsCardItemVo>();
		public void SetData(ExploreList value, DiscoverySweepVo totalVo)
		{
			CardList.Clear();
			GoodList.Clear();
			for(int i = 0 ; i < value.rewardList.Length ; i++)
			{
				RewardList reward = value.rewardList[i];
				int itemType = -1;
				switch(reward.type)
				{
				case 1: itemType = 0;	break;
				case 2: itemType = 0;break;
				case 3: itemType = 0;break;
				case 4: itemType = 0;break;
				case 5: itemType = 1;	break;
				case 6: itemType = 0;break;
				case 7: itemType = 0;break;
				case 8: itemType = 0;break;
				}
				if(itemType != -1)
				{
					switch(itemType)
					{
					case 0:
						SweepsGoodItemVo good = new SweepsGoodItemVo();
						good.SetData(reward);
						this.GoodList.Add(good);
						// The stored total is a Clone, a separate copy of id, count, quality and
						// expiry, so adding later rounds to it leaves this round's own good
						// unchanged. Counts of 2 and then 3 for the same model give a total of 5.
						if(totalVo.TotalGoodItemVos.ContainsKey(good.GoodModelId))	totalVo.TotalGoodItemVos[good.GoodModelId].GoodNum += good.GoodNum;
						else	totalVo.TotalGoodItemVos.Add(good.GoodModelId, good.Clone());
						break;
					case 1:
						SweepsCardItemVo card = new SweepsCardItemVo();
						card.SetData(reward);
						this.CardList.Add(card);
						if(!totalVo.TotalCardItemVos.ContainsKey(card.CardModelId))	totalVo.TotalCardItemVos.Add(card.CardModelId, card.Clone());
						break;
					}
				}
			}
		}
		public List<SweepsGoodItemVo> GoodList = new List<SweepsGoodItemVo>();
		//统计数据
		public Dictionary<int, SweepsCardItemVo> TotalCardItemVos;
		public Dictionary<int, SweepsGoodItemVo> TotalGoodItemVos;
		public void InitTotal()
		{
			this.TotalCardItemVos = new Dictionary<int, SweepsCardItemVo>();
			this.TotalGoodItemVos = new Dictionary<int, SweepsGoodItemVo>();
		}
		public void Dispose()
		{
			if(TotalCardItemVos!= null){
				TotalCardItemVos.Clear();
				TotalCardItemVos = null;
			}
			if(TotalGoodItemVos!= null){
				TotalGoodItemVos.Clear();
				TotalGoodItemVos = null;
			}
			CardList.Clear();
			CardList = null;
			GoodList.Clear();
			GoodList = null;
		}
		/// <summary>
		/// Empties only the totals; throws if InitTotal has not run or Dispose has set them to
		/// null.
		/// </summary>
		public void Clear()
		{
			this.TotalCardItemVos.Clear();
			this.TotalGoodItemVos.Clear();
		}
	}
}
