/*
 * Parses a cxyr selector's radius r, camp, the lists types and notypes, and the nmt flag, with the
 * defaults first and the supplied items after.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class Cxyr : Templet
    {
        public int r;
        public int camp;
        public int[] types;
        public int[] notypes;
        public bool nmt;

        public Cxyr(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// Both lists default to a one-element array holding 0, so element 0 can be read without a
        /// null check. r defaults to 2.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=cxyr,r=2,camp=0,types=null,notypes=null,nmt=0")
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
            // Items apply in order, so a repeated key keeps its last value; an unknown key is
            // skipped.
            IEnumerator<string> it = ary.GetEnumerator();
            while (it.MoveNext())
            {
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
                    case "notypes":
                        notypes = ParseInts(val);
                        break;
                    case "nmt":
                        nmt = ParseBool(val);
                        break;
                }
            }
        }
    }
}
