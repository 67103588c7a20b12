/*
 * Base for attack shapes. GetTargetsByCamp picks the pool of candidate targets from the owner by a
 * camp code. FindHiters, which subclasses override, returns who is hit; the base version returns
 * only the given target.
 */
using System.Collections.Generic;
using Evrerix.Entity;

namespace Civil.Attack
{
    public class AttackTemple : Civil.Skill.Templet
    {
        public AttackTemple()
        {
        }

        /// <summary>
        /// Camp 0 gives all entities and 2 gives the owner's side. Any other value, such as the
        /// default 1 used by the shapes, gives the enemies.
        /// </summary>
        protected List<IEntityBase> GetTargetsByCamp(IEntityBase owner, int camp)
        {
            switch (camp)
            {
                case 0:
                    return owner.FindAllList();

                case 2:
                    return owner.FindOurList();

                default:
                    return owner.FindEnemyList();
            }
         }
        
        public virtual List<IEntityBase> FindHiters(IEntityBase owner, IEntityBase target)
        {
            List<IEntityBase> list = new List<IEntityBase>();
            list.Add(target);
            return list;
        }
    }
}
