/*
 * A circular attack shape. The constructor applies a default string and then the supplied items,
 * reading camp and radius r. FindHiters passes the camp's candidate pool and the radius to
 * AttackUtil.FindTargetsRound.
 */
using System.Collections.Generic;
using Evrerix.Entity;

namespace Civil.Attack
{
    public class Round : AttackTemple
    {
        public int camp = 1;
        public int radius = 20;

        public Round(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// Both calls reach Build(IEnumerable&lt;string&gt;). The default string is split on ','
        /// first, while data is used as is, so each data element must already be a single key=value
        /// item.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=ROUND,r=20,cmap=1")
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
                // Keys without a case are skipped, so the field initialisers for camp and radius
                // hold unless an item sets them.
                switch (parm[0])
                {
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "r":
                        radius = int.Parse(val);
                        break;
                }
            }
        }

        public override List<IEntityBase> FindHiters(IEntityBase owner, IEntityBase target)
        {
            return AttackUtil.FindTargetsRound(owner, target, GetTargetsByCamp(owner, camp), radius);
        }
    }
}
