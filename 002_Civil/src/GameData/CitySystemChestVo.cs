/*
 * Holds a city chest's id and receive flag, filled either from the server chest list or from the
 * city_chest table.
 */
using UnityEngine;

namespace GameData
{
    public class CitySystemChestVo
    {

        public int Id;
        public byte isReceive;
        private City_chestData baseData;

        public City_chestData BaseData { get { return baseData; } }

        public CitySystemChestVo()
        {

        }


        /// <summary>
        /// Only the id and the flag change here; BaseData keeps whatever the table overload set.
        /// </summary>
        public void SetData(cityChestList Listchest)
        {
            this.Id = Listchest.id;
            this.isReceive = Listchest.isReceive;
        }

        public void SetData(City_chestData city_chestdata)
        {
            this.Id = city_chestdata.id;
            // Starts the flag at 100, which it keeps until the server overload writes another
            // value.
            this.isReceive = 100;
            this.baseData = city_chestdata;
        }
    }
}
