using Civil.Modules.Battle.AI.Behavior;
using UnityEngine;

namespace Civil.Modules.Battle.VO
{
	/// <summary>
	/// An own unit: orders to go somewhere or attack a unit go to the server (CG_CASE_ATTACK, to
	/// the point or the unit); when its target dies, its AI picks the next one.
	/// </summary>
	public class NewAi : Puppet
	{
		public readonly TBAI Ai;
		public Puppet Target;

		public NewAi(GameObject obj, EntityVO vo, TBAI ai) : base(obj, vo)
		{
			Ai = ai;
		}

		public override void Do_FindPath(Vector2 target)
		{
			Target = null;
			NetService.Send(new C2004_CG_CASE_ATTACK_1004() { attackId = Id, dX = target.x, dY = target.y });
		}

		public override void Do_FindPath(Puppet target)
		{
			Target = target;
			FightModel.Instance.SendAttack(this, target);
		}

		public override void OnEnemyDead(int enemyId)
		{
			if (Target == null || Target.Id != enemyId || !IsLive) return;
			Target = null;
			Puppet next = Ai == null ? null : Ai.PickTarget(this);
			if (next != null) Do_FindPath(next);
		}
	}
}
