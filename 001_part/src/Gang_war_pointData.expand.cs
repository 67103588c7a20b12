using UnityEngine;

public partial class Gang_war_pointData
{
}
