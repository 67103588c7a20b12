using UnityEngine;

public partial class Gang_approve_ruleData
{
}
