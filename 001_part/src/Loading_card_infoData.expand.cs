using UnityEngine;

public partial class Loading_card_infoData
{
}
