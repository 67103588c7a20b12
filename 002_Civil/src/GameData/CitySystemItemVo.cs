/*
 * Holds the state of one city on the world map: static data from the city table, ownership and war
 * flags from server lists, updates and pushes, and the dungeons that belong to it. The city's
 * links to its dungeons and to its group are made through setters that also add the object to the
 * other side's list. Only the IsAttack setter broadcasts GC_UPDATE_CITY_INFO; SetData and
 * SetPushData write the backing field directly and send nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GameData
{
    public class CitySystemItemVo
    {
        public int Id;
        public long GangId;
        public string GangName;
        public int GangIcon;
        public int flagColor;
        public bool IsOpen;
        public bool CanPraise = false;
        private bool isAttack = false;
        private bool isPassed = false;
        /// <summary>
        /// A city counts as held when its CastellanId is non-zero.
        /// </summary>
        public bool isHold
        {
            get { return !CastellanId.Equals(0); }
        }
        public bool IsAttack
        {
            get { return isAttack; }
            // Listeners receive this city object itself, so they see every other field as it
            // stands at the moment of the assignment.
            set { 
                isAttack = value;
                Messenger.Broadcast<CitySystemItemVo>(CitySystemModuleEvent.GC_UPDATE_CITY_INFO.ToString(), this);
            
            }
        }

        public long ProtectEndTime;

        public long CastellanId;

        private CityData baseData;

        public CityData BaseData
        {
            get { return baseData; }
        }

        private CitySystemGroupVo belongGroup;

        public CitySystemGroupVo BelongGroup
        {
            get { return belongGroup; }
            // Assigning the group appends this city to the group's cities list; a repeated
            // assignment adds it twice, and null throws.
            set
            {
                belongGroup = value;
                belongGroup.cities.Add(this);
            }
        }

        public List<CitySystemDungeonVo> dungeons = new List<CitySystemDungeonVo>();

        /// <summary>
        /// True only when every dungeon's Star is below 100, and also true when there are no
        /// dungeons. A true result is cached and never recomputed. A false result is recomputed on
        /// each read, so it turns true once the last dungeon's star drops under 100.
        /// </summary>
        public bool IsPassed
        {
            get
            {
                if (!isPassed)
                {
                    bool result = true;
                    for (int i = 0; i < dungeons.Count; i++)
                    {
                        CitySystemDungeonVo dungeon = dungeons[i];
                        result = result && 100 > dungeon.Star;
                    }
                    isPassed = result;
                }
                return isPassed;
            }

        }

        public bool GetIsSelf()
        {
            // Only 1 counts as self; 0 and any other value give false.
            if (isSelf == 1)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 0：攻占方，1：被攻占方
        /// </summary>
        private int isSelf = 0;


        /// <summary>
        /// GangId comes from the entry's id field, not from the city Id. An isPraise of 0 means the
        /// city can still be praised, and an isAttack of 1 sets the attack flag without
        /// broadcasting.
        /// </summary>
        public void SetData(listCity listCity)
        {
            this.isSelf = listCity.isSelf;
            this.flagColor = listCity.flagColor;
            this.CastellanId = listCity.castellanId;
            this.GangId = listCity.id;
            this.GangIcon = listCity.gangIcon;
            this.GangName = listCity.gangName;
            this.ProtectEndTime = listCity.protectEndTime;
            this.CanPraise = listCity.isPraise == 0 ? true : false;
            this.isAttack = GetIsAttack(listCity.isAttack);
        }
        private bool GetIsAttack(byte _isAttack)
        {
            if (_isAttack == 1)
                return true;
            else
                return false;
        }

        public void SetData(CityData cityData)
        {
            this.Id = cityData.id;
            this.baseData = cityData;
        }

        public bool isJustPass;

        /// <summary>
        /// Only the owner and gang fields change; the flags, colour and protection time keep their
        /// earlier values.
        /// </summary>
        public void SetData(C3036_GC_UPDATE_CITY_INFO data)
        {
            this.CastellanId = data.castellanId;
            this.GangId = data.gangId;
            this.GangName = data.gangName;
            this.GangIcon = data.gangIcon;
        }

        public void SetPushData(C3036_GC_CITY_PUSH_STRONGHOLD_INFO data)
        {
            //是否是城池战攻击方，0：攻占方，1：被攻占方
            isSelf = data.isSelf;
            CastellanId = data.castellanId;//占领该城邦男人Id
            GangIcon = data.gangIcon;//旗帜CITY_FLAG 表
            GangName = data.gangName;//占领该城邦的帮派名字
            flagColor = data.flagColor;
            ProtectEndTime = data.protectEndTime;
            isAttack = GetIsAttack(data.isAttack);

        }
            
        private bool isFirst;

        /// <summary>
        /// With no dungeons, a fresh CitySystemDungeonVo is returned and is not added to the list.
        /// Otherwise the list is sorted by Id on the first call only. Dungeons added after that
        /// call are appended unsorted, so one of them is never returned even when its Id is lower.
        /// </summary>
        public CitySystemDungeonVo GetFirstDugeon()
        {
            if (dungeons.Count == 0)
            {
                return new CitySystemDungeonVo();
            }
            if (!isFirst)
            {
                isFirst = true;
                dungeons = dungeons.OrderBy(i => i.Id).ToList();
            }
            return dungeons[0];
        }

    }
}
