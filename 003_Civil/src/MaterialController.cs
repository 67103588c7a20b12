/*
 * Keeps each renderer's materials from before its first swap in a static dictionary. Any number of
 * ghost or flashing swaps can then be undone by one CancelFlashingMaterial call, which restores
 * that array and forgets the renderer.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Swaps a renderer's materials for a ghost or flashing copy carrying the given colour properties,
/// and gives the saved ones back.
/// </summary>
public static class MaterialController
{
	private static readonly Dictionary<Renderer, Material[]> saved = new Dictionary<Renderer, Material[]>();

	public static void ChangeGhostMaterial(Renderer renderer, string name, Dictionary<string, object> properties)
	{
		Apply(renderer, name + "_ghost", properties);
	}

	public static void SetFlashingMaterial(Renderer renderer, string id, Dictionary<string, object> properties)
	{
		Apply(renderer, id + "_flashing", properties);
	}

	public static void CancelFlashingMaterial(Renderer renderer)
	{
		Material[] mats;
		if (saved.TryGetValue(renderer, out mats))
		{
			renderer.materials = mats;
			saved.Remove(renderer);
		}
	}

	static void Apply(Renderer renderer, string name, Dictionary<string, object> properties)
	{
		Material[] mats = renderer.materials;
		// Only the first swap saves, so a flash over a ghost still restores the original
		// materials.
		if (!saved.ContainsKey(renderer)) saved[renderer] = mats;
		Material[] copies = new Material[mats.Length];
		for (int i = 0; i < mats.Length; i++)
		{
			copies[i] = new Material(mats[i]) { name = name };
			foreach (KeyValuePair<string, object> p in properties)
				if (p.Value is Color) copies[i].SetColor(p.Key, (Color)p.Value);
		}
		renderer.materials = copies;
	}
}
