/*
 * Plain data record of one stone item's display and count fields.
 */
using UnityEngine;

public class StoneMatrixItemVo
{
    public string name;
    public int modelid;
    public int number;

    public int quality;
    public int level;
    public int runeType;
}
