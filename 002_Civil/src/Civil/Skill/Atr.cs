/*
 * Parses an atr selector's settings into radius r, camp, types and the flags nmt and ct, with the
 * defaults first and the supplied items after. It walks a string array by index, which works for
 * both calls because ParseItems returns string[] and data is already a string[].
 */
namespace Civil.Skill
{
    public class Atr : Templet
    {
        public int r;
        public int camp;
        public int[] types;
        public bool nmt;
        public bool ct;

        public Atr(string[] data)
        {
            Parse(data);
        }

        /// <summary>
        /// The defaults set r to 2 and camp to 0. types=null yields a one-element array holding 0
        /// through ParseInts.
        /// </summary>
        private void Parse(string[] data, string templet = "sc=atr,r=2,camp=0,types=null,nmt=0,ct=0")
        {
            Build(templet);
            Build(data);
        }

        private void Build(string data)
        {
            Build(ParseItems(data));     //解析','级参数
        }

        private void Build(string[] ary)
        {
            int i = 0;
            int len = ary.Length;
            while (i < len)
            {
                // Each item must contain '='; otherwise parm[1] is out of range and the
                // constructor throws.
                string[] parm = ParseParam(ary[i]);    //解析'='
                string val = parm[1];
                switch (parm[0])
                {
                    case "r":
                        r = int.Parse(val);
                        break;
                    case "camp":
                        camp = int.Parse(val);
                        break;
                    case "types":
                        types = ParseInts(val);
                        break;
                    case "nmt":
                        nmt = ParseBool(val);
                        break;
                    case "ct":
                        ct = ParseBool(val);
                        break;
                }
                i++;
            }
        }
    }
}
