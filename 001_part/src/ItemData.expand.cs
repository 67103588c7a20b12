using UnityEngine;

public partial class ItemData
{
}
