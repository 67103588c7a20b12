/*
 * Shared parsing helpers for the skill and attack settings. ParseItems splits a string on commas,
 * ParseParam splits each item on '=', and ParseInts and ParseBool convert the values. Subclasses
 * chain these to fill their fields, and IsInAry checks whether a value is in a parsed list.
 */
using System;
using System.Linq;

namespace Civil.Skill
{
    public class Templet
    {
        public Templet()
        { }

        protected bool ParseBool(string v)
        {
            return v.Equals("0") ? true : false;
        }

        public static string[] ParseParam(string v)
        {
            // Every '=' causes a split, so "a=b=c" gives three parts, and callers read only the
            // first two.
            return v.Split('=');
        }

        /// <summary>
        /// Values are integers separated by spaces. The literal "null" yields a one-element array
        /// holding 0.
        /// </summary>
        protected int[] ParseInts(String v)
        {
            if (!v.Equals("null"))
            {
                string[] p = v.Split(' ');
                int numb = p.Length;
                int[] ret = new int[numb];
                for (int i = 0; i < numb; i++)
                {
                    ret[i] = int.Parse(p[i]);
                }
                return ret;
            }
            else
            {
                return new int[1];
            }
        }

        public static string[] ParseItems(string v)
        {
            return v.Split(',');
        }

        /// <summary>
        /// A null array gives false instead of throwing.
        /// </summary>
        public bool IsInAry(int value, int[] ary)
        {
            if (ary != null && ary.Contains(value))
            {
                return true;
            }
            return false;
        }
    }
}
