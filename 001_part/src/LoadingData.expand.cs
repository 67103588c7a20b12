using UnityEngine;

public partial class LoadingData
{
}
