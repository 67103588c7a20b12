/*
 * Parses an rt selector's camp, the lists types and notypes, the flag mt and the count numb,
 * applying a default string before the supplied items.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class Rt: Templet
    {
        public int camp;
        public int[] types;
        public int[] notypes;
        public bool mt;
        
        public int numb;

        public Rt(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// numb is the only int field here with a non-zero default. With empty data it is 1, camp
        /// is 0 and each list is a one-element array holding 0.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=rt,camp=0,types=null,notypes=null,mt=0,numb=1")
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
                    case "types":
                        types = ParseInts(val);
                        break;
                    case "notypes":
                        notypes = ParseInts(val);
                        break;
                    case "mt":
                        mt = ParseBool(val);
                        break;
                    // int.Parse accepts a leading sign, so "numb=-1" stores -1.
                    case "numb":
                        numb = int.Parse(val);
                        break;
                }
            }
        }
    }
}
