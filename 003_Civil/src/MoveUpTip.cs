using UnityEngine;

/// <summary>
/// The tip that rises over an item once it is bought or exchanged: a label with the text, made under
/// the item, that goes after a second.
/// </summary>
public class MoveUpTip : MonoBehaviour
{
	public static void Show(GameObject button, GameObject item, string text = null)
	{
		GameObject tip = NGUITools.AddChild(item);
		tip.name = "MoveUpTip";
		tip.AddComponent<UILabel>().text = text ?? string.Empty;
		Destroy(tip, 1f);
	}
}
