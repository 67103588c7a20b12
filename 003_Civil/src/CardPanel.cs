using System.Collections.Generic;
using Civil.Data.Card;
using UnityEngine;

/// <summary>
/// The player's cards (the home screen's card button): opening asks the server for them (CG_CARD_INFO) and
/// its reply lists each in a CardItem: the card's tile (SmallCardPrefab, whose click is the tile's own
/// action) and the star-up and quality-up buttons, which send CardModel's upgrade requests. The upgrade
/// replies redraw the list.
/// </summary>
public class CardPanel : JallavanDialogBase
{
	private UIGrid grid;
	private GameObject item;

	protected override void Initialize()
	{
		base.Initialize();
		grid = Find("CardGrid") as UIGrid;
		item = Find("CardItem") as GameObject;
		item.SetActive(false);
		// The tiles open their pop-ups over this panel.
		gameObject.AddComponent<CardTroopPanelManager>().troopCardPanl = this;
		gameObject.AddComponent<CardSkillPanelManager>().skillCardPanel = this;
		Messenger.AddListener(CardSystemEvent.BEGINRESET.ToString(), ShowCards);
		Messenger.AddListener<int>(CardSystemEvent.CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY.ToString(), OnCardChanged);
		Messenger.AddListener<object, object>(CardSystemEvent.CARDSYSTEM_CARD_GROW.ToString(), OnCardGrown);
	}

	protected override void Show()
	{
		base.Show();
		CardModel.Instance.CG_CARD_INFO();
	}

	protected override void Dispose()
	{
		Messenger.RemoveListener(CardSystemEvent.BEGINRESET.ToString(), ShowCards);
		Messenger.RemoveListener<int>(CardSystemEvent.CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY.ToString(), OnCardChanged);
		Messenger.RemoveListener<object, object>(CardSystemEvent.CARDSYSTEM_CARD_GROW.ToString(), OnCardGrown);
	}

	private void OnCardChanged(int cardModelId)
	{
		ShowCards();
	}

	private void OnCardGrown(object cardModelId, object quality)
	{
		ShowCards();
	}

	private void ShowCards()
	{
		foreach (Transform old in new List<Transform>(grid.GetChildList())) NGUITools.Destroy(old.gameObject);
		foreach (CardVO card in GlobalData.PlayerVo.GetCardsList())
		{
			GameObject go = NGUITools.AddChild(grid.gameObject, item);
			go.name = card.CardModelId.ToString();
			go.SetActive(true);
			SmallCardPrefabInfoManager tile = ResourceLoader.Instantiate("Prefabs/Card/SmallCardPrefab", go).GetComponent<SmallCardPrefabInfoManager>();
			tile.cardTroopPanelManager = GetComponent<CardTroopPanelManager>();
			tile.cardSkillPanelManager = GetComponent<CardSkillPanelManager>();
			tile.UpdateInfo(card);
			int id = card.CardModelId;
			UIEventListener.Get(go.transform.Find("Button_Star").gameObject).onClick = _ => CardModel.Instance.CG_CARD_STAR_LEVEL(id);
			UIEventListener.Get(go.transform.Find("Button_Quality").gameObject).onClick = _ => CardModel.Instance.CG_CARD_BEGINNER(id);
		}
		grid.Reposition();
	}
}
