/*
 * Parses an at selector's settings into camp, type and notypes. A default string is applied first
 * and the supplied items after it, so supplied items win. It adds no behaviour beyond this parsing
 * with Templet's helpers.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class At : Templet
    {
        public int camp;
        public int type;
        public int[] notypes;

        public At(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// By default camp and type become 0. notypes=null makes ParseInts return a one-element
        /// array holding 0, so after construction notypes is an array rather than a null reference.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=at,camp=0,type=0,notypes=null")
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
                        notypes = ParseInts(val);
                        break;
                }
            }
        }
    }
}
