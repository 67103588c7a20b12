/*
 * An attack shape with only a camp field set to 1; it inherits the base FindHiters, so the hit
 * list is just the given target.
 */
using Evrerix.Entity;

namespace Civil.Attack
{
    public class One : AttackTemple
    {
        public int camp = 1;

        public One(string[] data)
        { }
    }
}
