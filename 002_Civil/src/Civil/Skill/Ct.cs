/*
 * Parses a ct selector's camp, types and mt, with the defaults first and the supplied items after.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class Ct : Templet
    {
        public int camp;
        public int[] types;
        public bool mt;

        public Ct(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// With empty data, camp is 0, types is a one-element array holding 0, and mt is whatever
        /// ParseBool returns for "0".
        /// </summary>
        private void Parse(string[] data, string templet = "sc=ct,camp=0,types=null,mt=0")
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
            // Each data element is one key=value item, and commas inside an element are not split
            // here. So "camp=1,mt=1" gives camp the text "1,mt", and int.Parse throws.
            IEnumerator<string> it = ary.GetEnumerator();
            while (it.MoveNext())
            {
                string[] parm = ParseParam(it.Current);    //解析'='
                string val = parm[1];
                switch (parm[0])
                {
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "types":
                        types = ParseInts(val);
                        break;
                    case "mt":
                        mt = ParseBool(val);
                        break;
                }
            }
        }
    }
}
