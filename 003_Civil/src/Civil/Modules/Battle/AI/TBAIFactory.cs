using UnityEngine;

namespace Civil.Modules.Battle.AI.Behavior
{
	/// <summary>
	/// An own unit's brain (troop table "ai"): the enemy it goes for is the nearest one inside its
	/// warning radius.
	/// </summary>
	public class TBAI
	{
		public readonly int AiId;

		public TBAI(int aiId)
		{
			AiId = aiId;
		}

		public virtual Puppet PickTarget(Puppet self)
		{
			return SceneUtil.GetNearestEnemy(SceneUtil.GetEnemiesInWarningRadius(self));
		}
	}

	public static class TBAIFactory
	{
		public static TBAI CreateTBAI(int aiId)
		{
			return new TBAI(aiId);
		}
	}
}
