/*
 * Records the rewards of one city sweep round and, on a separate instance, the totals across
 * rounds. A totals instance needs InitTotal before any round passes it to SetData or
 * SetDataCitySweep. Each round clears its own lists, sorts every reward into goods or cards and
 * adds it into the totals. Clear empties only the totals. Dispose sets all four collections to
 * null, so the object cannot take another round afterwards.
 */
using Civil.Data.Card;
using Civil.Data.Skill;

namespace GameData
{
	public class CitySystemSweepVo 
	{
		public byte Times;

		public System.Collections.Generic.List<SweepCardItemVo> CardList = new System.Collections.Generic.List<SweepCardItemVo>();
        /// <summary>
        /// Times comes from the server entry here; the SetData overload below does the same work
        /// but takes Times from the caller.
        /// </summary>
        public void SetDataCitySweep(listCitySweep value, CitySystemSweepVo totalVo)
		{
			this.Times = value.times;
			CardList.Clear();
			GoodList.Clear();
			for(int i = 0 ; i < value.rewardList.Length ; i++)
			{
				RewardList reward = value.rewardList[i];
				// Type 5 becomes a card (1), and types 1 to 4 and 6 to 8 become goods (0). Any
				// other type stays -1, and that reward is skipped entirely.
				int itemType = -1;
				switch(reward.type)
				{
					case 1: itemType = 0;	break;
					case 2: itemType = 0;	break;
					case 3: itemType = 0;	break;
					case 4: itemType = 0;	break;
					case 5: itemType = 1;	break;
					case 6: itemType = 0;	break;
					case 7: itemType = 0;	break;
					case 8: itemType = 0;	break;
				}
				if(itemType != -1)
				{
					switch(itemType)
					{
						case 0:
							SweepGoodItemVo good = new SweepGoodItemVo();
							good.SetData(reward);
							this.GoodList.Add(good);
							// Goods are summed by model id: item 10 with a count of 2 in round 1
							// and 3 in round 2 leaves a total entry of 5. The first sighting
							// stores what Clone returns rather than the round's own good, and
							// later rounds add to that stored entry.
							if(totalVo.TotalGoodItemVos.ContainsKey(good.GoodModelId))	totalVo.TotalGoodItemVos[good.GoodModelId].GoodNum += good.GoodNum;
							else	totalVo.TotalGoodItemVos.Add(good.GoodModelId, good.Clone());
								break;
						case 1:
								SweepCardItemVo card = new SweepCardItemVo();
							card.SetData(reward);
							this.CardList.Add(card);
							// Cards are not counted: only the first card of each model id goes
							// into the totals, and repeats are ignored.
							if(!totalVo.TotalCardItemVos.ContainsKey(card.CardModelId))	totalVo.TotalCardItemVos.Add(card.CardModelId, card.Clone());
								break;
					}
				}
			}
		}

        /// <summary>
        /// Times is supplied by the caller; the reward sorting and totalling match SetDataCitySweep
        /// step for step.
        /// </summary>
        public void SetData(listSweep value, CitySystemSweepVo totalVo, byte times)
        {
            this.Times = times;
            CardList.Clear();
            GoodList.Clear();
            for (int i = 0; i < value.rewardList.Length; i++)
            {
                RewardList reward = value.rewardList[i];
                int itemType = -1;
                switch (reward.type)
                {
                    case 1: itemType = 0; break;
                    case 2: itemType = 0; break;
                    case 3: itemType = 0; break;
                    case 4: itemType = 0; break;
                    case 5: itemType = 1; break;
                    case 6: itemType = 0; break;
                    case 7: itemType = 0; break;
                    case 8: itemType = 0; break;
                }
                if (itemType != -1)
                {
                    switch (itemType)
                    {
                        case 0:
                            SweepGoodItemVo good = new SweepGoodItemVo();
                            good.SetData(reward);
                            this.GoodList.Add(good);
                            if (totalVo.TotalGoodItemVos.ContainsKey(good.GoodModelId)) totalVo.TotalGoodItemVos[good.GoodModelId].GoodNum += good.GoodNum;
                            else totalVo.TotalGoodItemVos.Add(good.GoodModelId, good.Clone());
                            break;
                        case 1:
                            SweepCardItemVo card = new SweepCardItemVo();
                            card.SetData(reward);
                            this.CardList.Add(card);
                            if (!totalVo.TotalCardItemVos.ContainsKey(card.CardModelId)) totalVo.TotalCardItemVos.Add(card.CardModelId, card.Clone());
                            break;
                    }
                }
            }
        }
		public System.Collections.Generic.List<SweepGoodItemVo> GoodList = new System.Collections.Generic.List<SweepGoodItemVo>();
		//统计数据
		public System.Collections.Generic.Dictionary<int, SweepCardItemVo> TotalCardItemVos;
		/// <summary>
		/// Keyed by goods model id with summed counts; the card dictionary above is keyed by card
		/// model id with one entry per model. Both stay null until InitTotal.
		/// </summary>
		public System.Collections.Generic.Dictionary<int, SweepGoodItemVo> TotalGoodItemVos;
		public void InitTotal()
		{
			this.TotalCardItemVos = new System.Collections.Generic.Dictionary<int, SweepCardItemVo>();
			this.TotalGoodItemVos = new System.Collections.Generic.Dictionary<int, SweepGoodItemVo>();
		}
		public void Dispose(){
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
		/// Empties the totals but leaves the round lists, and it throws if InitTotal has not run.
		/// </summary>
		public void Clear(){
			this.TotalCardItemVos.Clear();
			this.TotalGoodItemVos.Clear();
		}
	}
}
