/*
 * A map node holds its id, the city it stands for and its neighbouring nodes, all as public fields
 * set from outside.
 */
using System;
using System.Collections.Generic;

namespace GameData
{
    public class CitySystemNode
    {

        public int NodeId;
        public CitySystemItemVo ItemVo;
        public List<CitySystemNode> NearNodes = new List<CitySystemNode>();

        public void SetData(Dictionary<string,object> value)
        {
            try
            {
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemNode SetData");
            }
        }
    }
}
