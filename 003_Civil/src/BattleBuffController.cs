/*
 * Tracks, for each buff id, the effect GameObjects shown for that buff and a count of how many
 * times the buff is applied. AddBuff, RemoveBuff and ClearBuff each look up the entry for the id,
 * creating an empty one on first use, and then change its count. Whenever the count falls below
 * the number of held objects, the oldest objects are hidden and destroyed. Dispose clears every
 * entry and then the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleBuffController : IDispose
{
    /// <summary>
    /// Count and objects rise together on Add, while Remove lowers only the count and lets Check
    /// drop the surplus objects.
    /// </summary>
    class BattleBuffInfo : IDispose
    {
        public int buffId;
        private int buffCount = 0;
        private List<GameObject> buffList = new List<GameObject>();

        public void Add(GameObject obj)
        {
            buffCount++;
            buffList.Add(obj);
            Check();
        }

        public void Remove()
        {
            buffCount--;
            Check();
        }

        public void Clear()
        {
            // Clear resets the count to 0 and destroys every held object after 0.05 s, without
            // deactivating them first.
            buffCount = 0;
            for (int i = 0; i < buffList.Count; i++)
            {
                GameObject go = buffList[i];
                GameObject.DestroyObject(go, 0.05f);
            }
            buffList.Clear();
        }

        /// <summary>
        /// 检查,超出数量的自动删除
        /// </summary>
        private void Check()
        {
            // Removes from the front, so the earliest added objects go first. For example, three
            // Adds and then two Removes leave a count of 1 and keep only the newest object. A
            // count at or below 0 empties the list.
            while (buffList.Count > 0 && buffList.Count > buffCount)
            {
                GameObject go = buffList[0];
                buffList.RemoveAt(0);
                go.SetActive(false);
                GameObject.DestroyObject(go, 0.05f);
            }
        }
    }

    Dictionary<int, BattleBuffInfo> buffDic = new Dictionary<int, BattleBuffInfo>();

    /// <summary>
    /// 添加BUFF
    /// </summary>
    /// <param name="buffId"></param>
    /// <param name="obj"></param>
    public void AddBuff(int buffId, GameObject obj)
    {
        BattleBuffInfo info = this.GetBattleBuffInfoById(buffId);
        info.Add(obj);
    }

    /// <summary>
    /// 去掉BUFF
    /// </summary>
    /// <param name="buffId"></param>
    public void RemoveBuff(int buffId)
    {
        BattleBuffInfo info = this.GetBattleBuffInfoById(buffId);
        info.Remove();
    }

    /// <summary>
    /// 去掉此技能ID的全部BUFF
    /// </summary>
    /// <param name="buffId"></param>
    public void ClearBuff(int buffId)
    {
        BattleBuffInfo info = this.GetBattleBuffInfoById(buffId);
        info.Clear();
    }


    /// <summary>
    /// 释放
    /// </summary>
    /// <param name="gc"></param>
    public override void Dispose(bool gc = false)
    {
        foreach (var pair in buffDic){
            pair.Value.Clear();
        }
        buffDic.Clear();
    }

    private BattleBuffInfo GetBattleBuffInfoById(int buffId)
    {
        if (!buffDic.ContainsKey(buffId))
        {
            BattleBuffInfo info = new BattleBuffInfo();
            info.buffId = buffId;
            buffDic.Add(buffId, info);
            return info;
        }
        return buffDic[buffId];
    }

    

}
