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

		public BForce BType;
		public string Name = string.Empty;
		public string attackTemple;
		public int TroopAiId;
		public bool IsAttackRotation, IsHasBroken, IsBoss;
		/// <summary>Ranges (warning, attack, view) in hundredths, attack speed, move speed in hundredths.</summary>
		public float Wd, Sd, Vi, As, Sp;

		public bool IsCall { get { return CallId > 0; } }
		public bool IsMainBuilding { get { return BType == BForce.MAIN; } }
		public bool IsBuilding { get { return BType == BForce.MAIN || BType == BForce.Monument; } }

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
			TroopData row = DATA.GetItemInFileById("troop", TroopBaseId) as TroopData;
			if (row != null)
			{
				BType = (BForce)row.troop_type;
				Name = row.name ?? string.Empty;
				attackTemple = row.skill_code;
				TroopAiId = row.ai;
				IsAttackRotation = row.rotation == 1;
				IsHasBroken = row.broken == 1;
				IsBoss = row.isBoss == 1;
			}
			if (data.troopAttrList != null)
				foreach (listTroopAttrs attr in data.troopAttrList) SetAttr(attr.attrId, attr.attrValue);
		}

		/// <summary>Attribute keys as the server names them (wd, sd, vi, as, sp); others are ignored.</summary>
		public void SetAttr(string id, float value)
		{
			switch (id)
			{
				case "wd": Wd = value; break;
				case "sd": Sd = value; break;
				case "vi": Vi = value; break;
				case "as": As = value; break;
				case "sp": Sp = value; break;
			}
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
