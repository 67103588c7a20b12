/*
 * A straight-line attack shape. The constructor reads the camp and the length l from a default
 * string and then from the supplied items. FindHiters passes the camp's candidate pool and that
 * length to AttackUtil.FindTargetsLine. E2 and E3 are static vector helpers.
 */
using System.Collections.Generic;
using Evrerix.Entity;

namespace Civil.Attack
{
    public class Line : AttackTemple
    {
        public int camp = 1;
        public int lenght = 20;

        public Line(string[] data)
        {
            Parse(data);
        }

        /// <summary>From a towards b by d (a charges); E3: b pushed on away from a by d.</summary>
        public static UnityEngine.Vector3 E2(UnityEngine.Vector3 a, UnityEngine.Vector3 b, float d) { return a + (b - a).normalized * d; }
        /// <summary>
        /// Example: a=(0,0,0), b=(3,4,0) and d=10 give the direction (0.6,0.8,0), so E2 is (6,8,0)
        /// and E3 is (9,12,0). If a equals b the direction is zero, so E2 returns a and E3 returns
        /// b.
        /// </summary>
        public static UnityEngine.Vector3 E3(UnityEngine.Vector3 a, UnityEngine.Vector3 b, float d) { return b + (b - a).normalized * d; }

        private void Parse(string[] data, string templet = "sc=LINE,l=20,camp=1")
        {
            // The defaults go first so that any key also present in data overwrites them. The sc
            // entry matches no case and is ignored.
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
                // An item without '=' leaves parm with one element, so parm[1] throws. int.Parse
                // throws on text that is not a number.
                string[] parm = ParseParam(it.Current);    //解析'='
                string val = parm[1];
                switch (parm[0])
                {
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "l":
                        lenght = int.Parse(val);
                        break;
                }
            }
        }

        public override List<IEntityBase> FindHiters(IEntityBase owner, IEntityBase target)
        {
            return AttackUtil.FindTargetsLine(owner, target, GetTargetsByCamp(owner, camp), lenght);
        }
    }
}
