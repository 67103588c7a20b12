using UnityEngine;

public partial class Gang_hold_cardData
{
}
