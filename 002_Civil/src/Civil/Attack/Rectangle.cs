/*
 * A rectangular attack shape. Settings are read from a default string and then from the supplied
 * items; key l sets width and key w sets height. FindHiters hands the camp's candidate pool and
 * both sizes to AttackUtil.FindTargetsRectangle.
 */
using System.Collections.Generic;
using Evrerix.Entity;

namespace Civil.Attack
{
    public class Rectangle : AttackTemple
    {
        public int camp = 1;
        public int width = 20;
        public int height = 5;

        public Rectangle(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// With no overrides the default string sets width 20 and height 5, the same as the field
        /// initialisers. camp=1 selects the enemy pool in GetTargetsByCamp.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=RECTANGLE,l=20,w=5,camp=1")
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
            // Items are applied in order, so if a key appears twice the last value wins.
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
                    case "l":
                        width = int.Parse(val);
                        break;
                    case "w":
                        height = int.Parse(val);
                        break;
                }
            }
        }

        public override List<IEntityBase> FindHiters(IEntityBase owner, IEntityBase target)
        {
           return AttackUtil.FindTargetsRectangle(owner, target, GetTargetsByCamp(owner, camp), width, height);
        }
    }
}
