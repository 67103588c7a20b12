/*
 * Caches troop config records as TroopVO objects keyed by troop id, building each one on first
 * request from the "troop" config file. It can also search that config for the record with a given
 * numeric card id. Initialize must run before GetTroopData, because it creates the cache
 * dictionary; Dispose empties the cache but keeps the dictionary.
 */
using UnityEngine;
using Civil.Data.Troop;
using System.Collections.Generic;
using Civil.Const;

namespace Civil.Data.Troop
{
    /// <summary>
    /// 部队数据管理类
    /// </summary>
    public class TroopsDataMng:IDispose
    {
        private Dictionary<int, TroopVO> troopsData;
        public TroopsDataMng()
        { }
        /// <summary>
        /// 获得部队数据
        /// </summary>
        /// <returns></returns>
        public TroopVO GetTroopData(int id)
        {

                // A cache miss builds the VO from the config row, stores it under the id and
                // returns it. Later calls for the same id get the same instance.
                if (!troopsData.ContainsKey(id))
                {
                    TroopVO vo = new TroopVO();
                    troopsData[id] = vo;
                    vo.Parse((TroopData)DATA.GetItemInFileById("troop", id));
                    return vo;
                }
                return troopsData[id];
        
        }

        public TroopData GetTroopByCardId(int id)
        {
            Dictionary<int, object> AlchemyCommon = DATA.GetItemsByFilename("troop") as Dictionary<int, object>;
            foreach (var item in AlchemyCommon )
            {
                int outId;
                string cardId = ((TroopData)item.Value).card_id;
                // card_id is held as a string, so rows whose card_id does not parse as an integer
                // are skipped.
                if(int.TryParse(cardId, out outId))
                {
                    if (outId == id)
                        return (TroopData)item.Value;
                }
            }

            // When no row matches, an empty TroopData is returned instead of null.
            return new TroopData();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize()
        {
            troopsData = new Dictionary<int, TroopVO>();
        }
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="gc"></param>
        public override void Dispose(bool gc = false)
        {
            troopsData.Clear();
        }


    }
}
