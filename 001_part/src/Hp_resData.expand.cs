using UnityEngine;

public partial class Hp_resData
{
}
