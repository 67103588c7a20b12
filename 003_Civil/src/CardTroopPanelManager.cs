using UnityEngine;

/// <summary>Owner of the troop card tiles: the screen that the tiles' pop-ups open over.</summary>
public class CardTroopPanelManager : MonoBehaviour
{
	public WindowBase troopCardPanl;
}
