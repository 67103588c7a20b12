using System.Collections.Generic;
using Civil.Const;

namespace Civil.Modules.Battle.VO
{
	/// <summary>
	/// A battle unit's data as the server sent it (C2002_GC_ADD_TROOP): identity, side, position, life,
	/// attributes, and its buffs and fight states.
	/// </summary>
	public class EntityVO
	{
		public int VisualId;
		public int TroopBaseId;
		public int BaseId;
		public int CampId;
		public int CallId;
		public int Level;
		public int Quality;
		public int CurHP;
		public int MaxHp;
		public float NoReviseX;
		public float NoReviseY;
		public float TargetX;
		public float TargetY;
		public byte direction;
		public Force BelongForce;
		public readonly List<Buff_S> Buffs = new List<Buff_S>();
		public readonly List<C2004_GC_ADD_FIGHT_STATE> States = new List<C2004_GC_ADD_FIGHT_STATE>();

		public bool IsCall { get { return CallId > 0; } }

		/// <summary>
		/// Takes the server's unit; the side is 1 (own) for camp 1, else 2.
		/// </summary>
		public void SetData(C2002_GC_ADD_TROOP data)
		{
			VisualId = data.visualId;
			TroopBaseId = data.troopBaseId;
			BaseId = data.troopBaseId;
			CampId = data.controlId;
			CallId = data.callId;
			Level = data.level;
			Quality = data.quality;
			CurHP = data.hp;
			if (MaxHp < data.hp) MaxHp = data.hp;
			NoReviseX = data.x;
			NoReviseY = data.y;
			TargetX = data.targetX;
			TargetY = data.targetY;
			direction = data.d;
			BelongForce = CampId == 1 ? Force.SELF : Force.ENERMY;
		}

		public void AddBuff(Buff_S buff)
		{
			Buffs.Add(buff);
		}

		/// <summary>
		/// Removes the buff of that id and returns it, or null when the unit has none.
		/// </summary>
		public Buff_S RemoveBuff(int buffGuid)
		{
			Buff_S buff = Buffs.Find(b => b.BuffGuid == buffGuid);
			if (buff != null) Buffs.Remove(buff);
			return buff;
		}

		public void AddState(C2004_GC_ADD_FIGHT_STATE state)
		{
			States.Add(state);
		}

		public void RemoveStateById(int state)
		{
			States.RemoveAll(s => (int)s.state == state);
		}
	}
}

/// <summary>
/// A buff on a unit: the skill model it comes from (BuffId) and the root skill that keys it (BuffGuid).
/// </summary>
public class Buff_S
{
	public int BuffId;
	public int BuffGuid;
}
