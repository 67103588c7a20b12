using UnityEngine;

/// <summary>Owner of the magic (skill) card tiles: the screen that the tiles' pop-ups open over.</summary>
public class CardSkillPanelManager : MonoBehaviour
{
	public WindowBase skillCardPanel;
}
