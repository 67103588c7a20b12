/*
 * Parses a client_pr selector's camp and r. The default string, which sets both to 0, is applied
 * before the supplied items.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class ClientPr : Templet
    {
        public int camp;
        public int r;

        public ClientPr(string[] data)
        {
            Parse(data);
        }

        private void Parse(string[] data, string templet = "sc=client_pr,r=0,camp=0")
        {
            Build(templet);
            Build(data);
        }

        private void Build(string data)
        {
            Build(ParseItems(data));     //解析','级参数
        }

        /// <summary>
        /// Any key other than camp or r, sc included, is skipped. A repeated key ends with the last
        /// value read.
        /// </summary>
        private void Build(IEnumerable<string> ary)
        {
            IEnumerator<string> it = ary.GetEnumerator();
            while (it.MoveNext())
            {
                // For "r=5", parm is {"r","5"} and r becomes 5.
                string[] parm = ParseParam(it.Current);    //解析'='
                string val = parm[1];
                switch (parm[0])
                {
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "r":
                        r = int.Parse(val);
                        break;
                }
            }
        }
    }
}
