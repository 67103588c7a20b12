using UnityEngine;

public partial class Item_equipData
{
}
