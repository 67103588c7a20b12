using UnityEngine;

/// <summary>
/// Shows one entry of an output (reward) row on the item icon it sits on: the item's icon and the number.
/// </summary>
public class OutputItemControl : MonoBehaviour
{
	public void SetData(OutputDataBaseVO vo)
	{
		transform.Find("Sprite_Icon").GetComponent<UISprite>().spriteName = GlobalData.ItemDataMng.GetItemData(vo.outputid).icon.ToString();
		transform.Find("Label_Num").GetComponent<UILabel>().text = vo.Number;
	}

	/// <summary>A reward that its caller has already resolved (OpenTreasureChestsItem shows name and count itself).</summary>
	public void SetData(OutPutIconVo vo)
	{
		transform.Find("Sprite_Icon").GetComponent<UISprite>().spriteName = vo.iconName;
	}
}
