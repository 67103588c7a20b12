using UnityEngine;

public partial class Law_rune_hole_openData
{
}
