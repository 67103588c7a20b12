using UnityEngine;

public partial class Law_composeData
{
}
