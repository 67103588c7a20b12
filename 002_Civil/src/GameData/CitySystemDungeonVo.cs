/*
 * Tracks one city dungeon: its table data and enemy list, plus the star count and the open and
 * pass flags from the server. Star starts at 100, and CitySystemItemVo counts a dungeon as passed
 * only when its Star is below 100.
 */
using System;

namespace GameData
{
    public class CitySystemDungeonVo
    {

        public int Id;

        public byte Star = 100;

        public  bool IsOpen;

        private City_dungeonData baseData;

        public City_dungeonData BaseData
        {
            get { return baseData; }
        }

        
        private  CitySystemItemVo belongCity;

        /// <summary>
        /// Setting the owner also appends this dungeon to the owner's dungeons list, so the setter
        /// should run once per dungeon. A second assignment adds it again, and null makes the
        /// setter throw.
        /// </summary>
        public CitySystemItemVo BelongCity
        {
            get { return belongCity; }
            set
            {
                belongCity = value;
                belongCity.dungeons.Add(this);
            }
        }

        public string[] Enemies { get { return enemies; } }

        private string[] enemies;

        public bool IsPass;


        /// <summary>
        /// A server entry marks both the dungeon and its owning city open and passed. BelongCity
        /// must be set first; otherwise the exception is caught and only logged, after Id and Star
        /// have already been written.
        /// </summary>
        public void SetData(listCityDungeon value)
        {
            try
            {
                this.Id = value.id;
                this.Star = value.star;
                this.belongCity.IsOpen = true;
                this.IsOpen = true;
                this.IsPass = true;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemDungeonVo SetData");
            }
        }

        public void SetData(City_dungeonData city_dungeonData)
        {
            try
            {
                this.Id = city_dungeonData.id;
                this.baseData = city_dungeonData;
                // Enemy ids are split on commas and kept as strings.
                enemies = baseData.enemies.Split(new char[]{','});
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemDungeonVo SetData");
            }
        }

        public void SetData(C3036_GC_UPDATE_CITY_DUN_STAR data)
        {
            Star = data.star;
        }

    }
}
