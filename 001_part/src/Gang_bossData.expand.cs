using UnityEngine;

public partial class Gang_bossData
{
}
