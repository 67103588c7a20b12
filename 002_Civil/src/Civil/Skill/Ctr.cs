/*
 * Parses a ctr selector's radius r, camp, types and the flags nmt and ct, applying a default
 * string before the supplied items. Its fields and defaults match Atr's, but it reads the items
 * through an enumerator.
 */
using System.Collections.Generic;

namespace Civil.Skill 
{
    public class Ctr : Templet
    {
        public int r;
        public int camp;
        public int[] types;
        public bool nmt;
        public bool ct;
      
        public Ctr(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// With empty data, r is 2, camp is 0 and types is a one-element array holding 0.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=ctr,r=2,camp=0,types=null,nmt=0,ct=0")
        {
            Build(templet);
            Build(data);
        }

        private void Build(string data)
        {
            Build(ParseItems(data));     //解析','级参数
        }

        private void Build(IEnumerable<string> ary)
        {
            IEnumerator<string> it = ary.GetEnumerator();
            while (it.MoveNext())
            {
                // Example: "types=4 9" splits to {"types","4 9"}, and ParseInts turns the value
                // into {4, 9}.
                string[] parm = ParseParam(it.Current);    //解析'='
                string val = parm[1];
                switch (parm[0])
                {
                    case "r":
                        r = int.Parse(val);
                        break;
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "types":
                        types = ParseInts(val);
                        break;
                    case "nmt":
                        nmt = ParseBool(val);
                        break;
                    case "ct":
                        ct = ParseBool(val);
                        break;
                }
            }
             
        }
    }
}
