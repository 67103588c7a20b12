/*
 * Loads city exploration tables and keeps the latest exploration state from the server. Initialize
 * builds the award map keyed by city id and two dialogue libraries keyed by dialogue group, then
 * creates the running sweep total. UpdateSweep relies on that total, so Initialize has to run
 * first. UpdateBuyInfo and UpdateSweep overwrite the stored counters from server messages.
 * UpdateSweep also rebuilds the per-round results, and each round adds its rewards into the shared
 * total.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameData
{
    public class CityDiscoveryDataManager : IDispose
    {
        /// <summary>
        /// Aggregate of all rounds of the last multi-exploration; each round's
        /// DiscoverySweepVo.SetData adds into it.
        /// </summary>
        private DiscoverySweepVo totalSweepVo;
        private Dictionary<int, DiscoverySweepVo> sweepsDictionary = new Dictionary<int, DiscoverySweepVo>();
        private Dictionary<int, CityDiscoveryAwardVo> map_awards;
        private Dictionary<int, List<CityDiscoveryDialogueVo>> map_dialogue0;
        private Dictionary<int, List<CityDiscoveryDialogueVo>> map_dialogue1;

        private int sweepsTan;
        private int buycount;

        public CityDiscoveryDataManager()
        {

        }

        public override void Initialize()
        {
            map_awards = new Dictionary<int, CityDiscoveryAwardVo>();
            map_dialogue0 = new Dictionary<int, List<CityDiscoveryDialogueVo>>();
            map_dialogue1 = new Dictionary<int, List<CityDiscoveryDialogueVo>>();
            InitData();
            totalSweepVo = new DiscoverySweepVo();
            TotalSweepVo.InitTotal();
        }

        public CityDiscoveryAwardVo GetAwardByCityId(int cityId)
        {
            // Returns null rather than throwing when the city has no award row.
            return map_awards.ContainsKey(cityId)?map_awards[cityId]:null;
        }

        public Dictionary<int, DiscoverySweepVo> SweepDictionary { get { return sweepsDictionary; } }
        public DiscoverySweepVo TotalSweepVo { get { return totalSweepVo; } }
        public int SweepsTan { get { return sweepsTan; } }
        public int BuyTimes { get { return buycount; } }
        public int exploreCount { get; set; }

        /// <summary>
        /// Picks one dialogue group at random from the chosen library. Group ids must run without
        /// gaps from 1001 for library 0 and from 2001 for library 1. With three groups in library
        /// 0, Random.Range(0, 3) yields 0 to 2, so the key is 1001, 1002 or 1003. A gap or an empty
        /// library makes the indexer throw, and a type other than 0 or 1 returns null.
        /// </summary>
        public List<CityDiscoveryDialogueVo> GetDialogueByDialogueType(int type)
        {
            List<CityDiscoveryDialogueVo> list = null;
            switch (type)
            {
                case 0:int random0 = UnityEngine.Random.Range(0, map_dialogue0.Count);
                    list = map_dialogue0[random0 + 1001];
                    break;
                case 1:int random1 = UnityEngine.Random.Range(0, map_dialogue1.Count);
                    list = map_dialogue1[random1 + 2001];
                    break;
            }
            if (list == null)
            {
                return null;
            }
            return list;
        }

        public void UpdateBuyInfo(C3036_GC_GET_EXPLORE_INFO data) 
        {
            // The message's cityId is stored in sweepsTan, the same field that UpdateSweep writes.
            sweepsTan = data.cityId;
            buycount = data.buyCount;
            exploreCount = data.exploreCount;
        }

        public void UpdateSweep(C3036_GC_MANY_EXPLORE_CITY data)
        {
            sweepsTan = data.cityId;
            exploreCount = data.exploreCount;
            // The per-round map and the totals are cleared first, so the result reflects only this
            // message.
            sweepsDictionary.Clear();
            TotalSweepVo.Clear();
            DiscoverySweepVo vo;
            for (int i = 0, count = data.exploreList.Length; i < count; i++)
            {
                ExploreList item = data.exploreList[i];
                vo = new DiscoverySweepVo();
                // Rounds are keyed from 1 in message order; for example, the third entry gets
                // index 3.
                vo.index = i + 1;
                vo.SetData(item, TotalSweepVo);
                sweepsDictionary.Add(vo.index, vo);
            }
        }

        /// <summary>
        /// 实始化数据
        /// </summary>
        private void InitData()
        {
            // Every city_award row becomes a CityDiscoveryAwardVo keyed by its city id, and a
            // repeated city id makes Add throw.
            Dictionary<int, object> baseItems = (Dictionary<int, object>)DATA.GetItemsByFilename("city_award");
            Dictionary<int, object>.Enumerator enumerator = baseItems.GetEnumerator();
            while (enumerator.MoveNext())
            {
                City_awardData cardBaseData = (City_awardData)enumerator.Current.Value;
                CityDiscoveryAwardVo item = new CityDiscoveryAwardVo();
                item.ParseXML(cardBaseData);
                map_awards.Add(item.CityId, item);
            }
            // Dialogue rows are grouped by DialogueId inside library 0 or library 1, in the order
            // the table yields them. Rows with any other library id are dropped.
            Dictionary<int, object> baseItems1 = (Dictionary<int, object>)DATA.GetItemsByFilename("city_dialogue");
            Dictionary<int, object>.Enumerator enumerator1 = baseItems1.GetEnumerator();
            while (enumerator1.MoveNext())
            {
                City_dialogueData cardBaseData = (City_dialogueData)enumerator1.Current.Value;
                CityDiscoveryDialogueVo item = new CityDiscoveryDialogueVo();
                item.ParseXML(cardBaseData);
                if (item.LibId.Equals(0))
                {
                    if (!map_dialogue0.ContainsKey(item.DialogueId))
                    {
                        List<CityDiscoveryDialogueVo> index = new List<CityDiscoveryDialogueVo>();
                        index.Add(item);
                        map_dialogue0.Add(item.DialogueId, index);
                    }
                    else
                    {
                        map_dialogue0[item.DialogueId].Add(item);
                    }
                }
                else if (item.LibId.Equals(1))
                {
                    if (!map_dialogue1.ContainsKey(item.DialogueId))
                    {
                        List<CityDiscoveryDialogueVo> index = new List<CityDiscoveryDialogueVo>();
                        index.Add(item);
                        map_dialogue1.Add(item.DialogueId, index);
                    }
                    else
                    {
                        map_dialogue1[item.DialogueId].Add(item);
                    }
                }
            }
        }
        public override void Dispose (bool gc = false)
        {
            sweepsDictionary.Clear ();
            // Disposing the total sets its dictionaries to null, so UpdateSweep fails at
            // TotalSweepVo.Clear until Initialize creates a new total.
            totalSweepVo.Dispose ();
        }
    }
}
