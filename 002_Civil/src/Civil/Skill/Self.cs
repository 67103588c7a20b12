/*
 * Parses a self selector's troops list and skill number, with the defaults first and the supplied
 * items after.
 */
using System.Collections.Generic;

namespace Civil.Skill
{
    public class Self : Templet
    {
        public int[] troops;
        public int skill;

        public Self(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// When the data does not set them, troops=null becomes a one-element array holding 0 and
        /// skill becomes 0.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=self,troops=null,skill=0")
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
                    case "troops":
                        // Space-separated ids such as "2 5 8" become {2, 5, 8}.
                        troops = ParseInts(val);
                        break;
                    case "skill":
                        skill = int.Parse(val);
                        break;
                }
            }
        }
    }
}
