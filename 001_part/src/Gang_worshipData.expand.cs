using UnityEngine;

public partial class Gang_worshipData
{
}
