/*
 * Builds the dungeon list each time an info reply arrives. The reply goes into
 * GlobalData.FuBenCollectManager and rows from any earlier reply are destroyed. Each entry of
 * FuBenDataList then gets a clone of the hidden template, linked back to this panel.
 */
using UnityEngine;

/// <summary>
/// The dungeon hub: asks the server for the dungeons' attempts and cooldowns (C2067) and shows one
/// FuBenSingleItem for each, in the table's order.
/// </summary>
public class FuBenCollectPanel : JallavanDialogBase
{
	UIGrid grid;
	GameObject itemTemplate;

	protected override void Initialize()
	{
		base.Initialize();
		grid = Find("Grid") as UIGrid;
		itemTemplate = grid.transform.Find("FuBenItem").gameObject;
		// The template stays hidden inside the grid, so the clearing loop must skip it.
		itemTemplate.SetActive(false);
		UIEventListener.Get((Find("btnClose") as UIButton).gameObject).onClick = Close;
		// The handler is registered before the request is sent, so the reply finds it.
		NetService.Add(C2067_GC_GET_FUBEN_INFO.CmdKey, GC_GET_FUBEN_INFO);
		NetService.Send(new C2067_CG_GET_FUBEN_INFO_1001());
	}

	void GC_GET_FUBEN_INFO(object obj)
	{
		C2067_GC_GET_FUBEN_INFO data = (C2067_GC_GET_FUBEN_INFO)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		GlobalData.FuBenCollectManager.SetFuBenData(data);
		foreach (Transform child in grid.transform)
			if (child.gameObject != itemTemplate)
				Object.Destroy(child.gameObject);
		foreach (FuBenItem item in GlobalData.FuBenCollectManager.FuBenDataList)
		{
			GameObject go = NGUITools.AddChild(grid.gameObject, itemTemplate);
			go.SetActive(true);
			FuBenSingleItem entry = NGUITools.AddMissingComponent<FuBenSingleItem>(go);
			entry.fuBenCollectPanel = this;
			entry.Initialize();
			entry.UpdateInfoData(item);
		}
		grid.Reposition();
	}
}
