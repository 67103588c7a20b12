using UnityEngine;

public partial class FubenData
{
}
