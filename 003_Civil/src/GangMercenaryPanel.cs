using System.Collections.Generic;
using Civil.Data.Card;
using UnityEngine;

/// <summary>
/// The guild mercenaries (its file is not in the first commit): asks for the player's stationed cards when shown
/// and lists them (card, guild coin earned by rents) with a recall button; below, the player's other cards each
/// offer to be stationed in the first free slot. The controller keeps the lists in GangDataManager and broadcasts
/// each reply, on which the panel redraws.
/// </summary>
public class GangMercenaryPanel : JallavanDialogBase
{
	private UIGrid myGrid;
	private UIGrid cardGrid;
	private GameObject myItem;
	private GameObject cardItem;
	private Callback redraw;

	protected override void Initialize()
	{
		base.Initialize();
		myGrid = Find("Grid_My") as UIGrid;
		cardGrid = Find("Grid_Card") as UIGrid;
		myItem = Find("MyItem") as GameObject;
		cardItem = Find("CardItem") as GameObject;
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		redraw = ShowMercenary;
		Messenger.AddListener(GangEvent.GC_GANG_GET_MERCENARY.ToString(), redraw);
		Messenger.AddListener(GangEvent.GC_GANG_HOLD_MERCENARY.ToString(), redraw);
		Messenger.AddListener(GangEvent.GC_GANG_BACK_MERCENARY.ToString(), redraw);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener(GangEvent.GC_GANG_GET_MERCENARY.ToString(), redraw);
		Messenger.RemoveListener(GangEvent.GC_GANG_HOLD_MERCENARY.ToString(), redraw);
		Messenger.RemoveListener(GangEvent.GC_GANG_BACK_MERCENARY.ToString(), redraw);
	}

	protected override void Show()
	{
		base.Show();
		GangController.Instance.CG_GANG_GET_MERCENARY();
	}

	private void ShowMercenary()
	{
		List<CardVO> held = GlobalData.GangDataMng.GetGangMyMercenaryList();
		Fill(myGrid, myItem, held, "Button_Recall", card => GangController.Instance.CG_GANG_BACK_MERCENARY(card.Index));
		List<CardVO> free = GlobalData.PlayerVo.GetCardsList().FindAll(card => !held.Exists(h => h.CardModelId == card.CardModelId));
		Fill(cardGrid, cardItem, free, "Button_Hold", card => GangController.Instance.CG_GANG_HOLD_MERCENARY(FreeIndex(), card.CardModelId));
	}

	/// <summary>The lowest slot index, from 1, that holds no mercenary.</summary>
	private static int FreeIndex()
	{
		int index = 1;
		while (GlobalData.GangDataMng.GetGangMyMercenaryDictionary.ContainsKey(index))
			index++;
		return index;
	}

	private static void Fill(UIGrid grid, GameObject item, List<CardVO> cards, string button, System.Action<CardVO> click)
	{
		Transform rows = grid.transform;
		for (int i = 0; i < cards.Count; i++)
		{
			GameObject row = i < rows.childCount ? rows.GetChild(i).gameObject : NGUITools.AddChild(grid.gameObject, item);
			row.SetActive(true);
			CardVO card = cards[i];
			row.transform.Find("Label_Name").GetComponent<UILabel>().text = card.FixedData == null ? string.Empty : card.FixedData.Name;
			Transform coin = row.transform.Find("Label_Coin");
			if (coin != null)
				coin.GetComponent<UILabel>().text = card.RentGangCoin.ToString();
			UIEventListener.Get(row.transform.Find(button).gameObject).onClick = go => click(card);
		}
		for (int i = cards.Count; i < rows.childCount; i++)
			rows.GetChild(i).gameObject.SetActive(false);
		grid.Reposition();
	}
}
