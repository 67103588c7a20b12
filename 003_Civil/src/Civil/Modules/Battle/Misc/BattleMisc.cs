using System.Collections.Generic;
using UnityEngine;

namespace Civil.Misc
{
	/// <summary>
	/// A pool of game objects by name: Push keeps an object under a name, Pull takes one back (null when none).
	/// </summary>
	public class iFactory
	{
		private readonly Dictionary<string, Stack<GameObject>> pool = new Dictionary<string, Stack<GameObject>>();

		public void Push(string name, GameObject obj, bool active)
		{
			if (obj == null) return;
			obj.SetActive(active);
			Stack<GameObject> list;
			if (!pool.TryGetValue(name, out list)) pool[name] = list = new Stack<GameObject>();
			list.Push(obj);
		}

		public GameObject Pull(string name)
		{
			Stack<GameObject> list;
			while (pool.TryGetValue(name, out list) && list.Count > 0)
			{
				GameObject obj = list.Pop();
				if (obj != null) return obj;
			}
			return null;
		}

		public void Dispose()
		{
			foreach (Stack<GameObject> list in pool.Values)
				foreach (GameObject obj in list) if (obj != null) Object.Destroy(obj);
			pool.Clear();
		}
	}
}

namespace Civil.Modules.Battle.Misc
{
	public class iFactory : Civil.Misc.iFactory { }

	/// <summary>
	/// A pool of reusable components (floating numbers).
	/// </summary>
	public class Stack
	{
		private readonly Stack<UnityEngine.Component> items = new Stack<UnityEngine.Component>();
		public bool HasItem { get { return items.Count > 0; } }
		public void Push(UnityEngine.Component item) { if (item != null) items.Push(item); }
		public UnityEngine.Component Pop() { return items.Pop(); }
		public void Dispose()
		{
			foreach (UnityEngine.Component item in items) if (item != null) Object.Destroy(item.gameObject);
			items.Clear();
		}
	}

	/// <summary>
	/// The tips shown when a card or commander skill can't be used.
	/// </summary>
	public static class SkillsError
	{
		public static string NO_PROVISION { get { return LS.Str("skill_error_no_provision"); } }
		public static string SKILL_TONEAR { get { return LS.Str("skill_error_too_near"); } }
		public static string POS_LIMITED { get { return LS.Str("skill_error_pos_limited"); } }
		public static string ERROR_TARGET { get { return LS.Str("skill_error_target"); } }
		public static string RANGE_LIMITED { get { return LS.Str("skill_error_range"); } }
		public static string TALENT_CD { get { return LS.Str("skill_error_cd"); } }
	}

	public static class TroopUtil
	{
		/// <summary>
		/// The animator state name of an animation.
		/// </summary>
		public static string AnimName(AnimState state)
		{
			return state.ToString().ToLower();
		}

		/// <summary>
		/// The unit state an animation puts the unit in.
		/// </summary>
		public static PlayerState GetPlayerState(AnimState state)
		{
			switch (state)
			{
				case AnimState.attack1: return PlayerState.attack;
				case AnimState.skill1: case AnimState.skill3: return PlayerState.skill;
				case AnimState.move: return PlayerState.move;
				case AnimState.dead: return PlayerState.dead;
				default: return PlayerState.idle;
			}
		}

		/// <summary>
		/// Gives the player's own units the blue texture of their model (Textures/Troop/&lt;modelId&gt;_blue).
		/// </summary>
		public static void ChangeToBlueColor(GameObject go, string modelId)
		{
			if (go == null) return;
			Texture tex = Resources.Load<Texture>("Textures/Troop/" + modelId + "_blue");
			foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
				if (r.sharedMaterial != null) r.sharedMaterial.mainTexture = tex;
		}
	}
}

public enum AnimState
{
	idle, move, attack1, skill1, skill3, dead, jiayou,
	Idle = idle, Move = move,
}

/// <summary>
/// What a battle unit is doing.
/// </summary>
public enum PlayerState
{
	idle, move, attack, skill, dead,
}
