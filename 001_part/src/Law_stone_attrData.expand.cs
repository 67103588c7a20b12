using UnityEngine;

public partial class Law_stone_attrData
{
}
