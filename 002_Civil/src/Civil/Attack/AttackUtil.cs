using System.Collections.Generic;
using Evrerix.Entity;
using UnityEngine;

namespace Civil.Attack
{
	/// <summary>
	/// Attack shapes on the ground (x, z). A template is "sc=SHAPE,key=value,..." (sc: LINE,
	/// RECTANGLE, ROUND, anything else one target); lengths are in tenths of a world unit. A unit is
	/// hit when any part of its body (BodyRadius) is inside the shape.
	/// </summary>
	public static class AttackUtil
	{
		public static AttackTemple AttackTempleFactory(string templet)
		{
			if (string.IsNullOrEmpty(templet)) return new AttackTemple();
			string[] items = Civil.Skill.Templet.ParseItems(templet);
			switch (items[0].Replace("sc=", ""))
			{
				case "LINE": return new Line(items);
				case "RECTANGLE": return new Rectangle(items);
				case "ROUND": return new Round(items);
				default: return new AttackTemple();
			}
		}

		public static List<IEntityBase> FindTargetsRound(IEntityBase owner, IEntityBase target, List<IEntityBase> list, int radius)
		{
			return list.FindAll(e => Ground(e.GetPosition() - target.GetPosition()).magnitude <= radius / 10f + e.BodyRadius());
		}

		public static List<IEntityBase> FindTargetsLine(IEntityBase owner, IEntityBase target, List<IEntityBase> list, int length)
		{
			return FindTargetsRectangle(owner, target, list, length, 0);
		}

		/// <summary>From the owner towards the target: length along, width across (centred).</summary>
		public static List<IEntityBase> FindTargetsRectangle(IEntityBase owner, IEntityBase target, List<IEntityBase> list, int length, int width)
		{
			Vector3 from = owner.GetPosition(), dir = Ground(target.GetPosition() - from).normalized;
			return list.FindAll(e =>
			{
				Vector3 d = Ground(e.GetPosition() - from);
				float along = Vector3.Dot(d, dir), across = (d - dir * along).magnitude;
				return along >= -e.BodyRadius() && along <= length / 10f + e.BodyRadius() && across <= width / 20f + e.BodyRadius();
			});
		}

		static Vector3 Ground(Vector3 v)
		{
			return new Vector3(v.x, 0, v.z);
		}
	}
}
