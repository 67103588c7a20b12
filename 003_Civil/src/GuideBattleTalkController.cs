using UnityEngine;

/// <summary>
/// The guide's talk bubble in a HUD layer (a "Talk" label child) for a battle tip: the food the
/// card or skill needs.
/// </summary>
public class GuideBattleTalkController : SingletonMono<GuideBattleTalkController>
{
	public C2004_GC_BATTLE_TIP Tip;
	public int Food;

	public void AddBattlTalk(Transform layer, C2004_GC_BATTLE_TIP tip, int food)
	{
		Tip = tip;
		Food = food;
		Transform talk = layer == null ? null : layer.Find("Talk");
		if (talk != null && talk.GetComponent<UILabel>() != null) talk.GetComponent<UILabel>().text = food.ToString();
	}
}
