using UnityEngine;

/// <summary>
/// Shows one entry of an output (reward) row on the common item icon it sits on: the item and its number.
/// </summary>
public class OutputItemControl : MonoBehaviour
{
	public void SetData(OutputDataBaseVO vo)
	{
		NGUITools.AddMissingComponent<CommonItem>(gameObject).SetItemData(GlobalData.ItemDataMng.GetItemData(vo.outputid), vo.Number);
	}
}
