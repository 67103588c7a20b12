/*
 * Keeps no settings: the constructor calls Parse, whose body is empty, so the data has no effect.
 */
namespace Civil.Skill
{
    public class Current
    {
        public Current(string[] data)
        {
            Parse(data);
        }

        public void Parse(string[] data, string templet = "sc=current")
        { 
        }
    }
}
