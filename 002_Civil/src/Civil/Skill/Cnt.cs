/*
 * Parses a cnt selector's camp, type, notypes and mt, applying the defaults and then the supplied
 * items.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class Cnt : Templet
    {
        public int camp;
        public int type;
        public int[] notypes;
        public bool mt;

        public Cnt(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// The default string has no type entry, so type stays 0 unless the data sets it. notypes
        /// defaults to a one-element array holding 0.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=cnt,camp=0,notypes=null,mt=0")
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
                string[] parm = ParseParam(it.Current);    //解析'='
                string val = parm[1];
                switch (parm[0])
                {
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "type":
                        type = int.Parse(val);
                        break;
                    case "notypes":
                        // A value like "3 7" is split on spaces into {3, 7}. A double space leaves
                        // an empty piece, and int.Parse throws on it.
                        notypes = ParseInts(val);
                        break;
                    case "mt":
                        mt = ParseBool(val);
                        break;
                }
            }
        }
    }
}
