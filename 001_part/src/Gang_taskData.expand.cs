using UnityEngine;

public partial class Gang_taskData
{
}
