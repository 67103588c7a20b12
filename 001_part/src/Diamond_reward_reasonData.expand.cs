using UnityEngine;

public partial class Diamond_reward_reasonData
{
}
