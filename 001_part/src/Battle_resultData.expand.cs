using UnityEngine;

public partial class Battle_resultData
{
}
