using UnityEngine;

public partial class Gang_war_player_rewardData
{
}
