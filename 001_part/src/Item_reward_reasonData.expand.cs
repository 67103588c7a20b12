using UnityEngine;

public partial class Item_reward_reasonData
{
}
