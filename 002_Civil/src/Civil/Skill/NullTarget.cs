/*
 * Keeps no settings: the constructor calls Parse, whose body is empty, so the data has no effect.
 */
namespace Civil.Skill
{
    public class NullTarget
    {
        public NullTarget(string[] data)
        {
            Parse(data);
        }

        public void Parse(string[] data, string templet = "sc=nulltarget")
        { 
        }
    }
}
