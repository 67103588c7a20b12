using UnityEngine;

/// <summary>
/// The tooltip layer: short messages (errors, gang chat scroll) on its labels, and the battle tooltips of
/// cards and skills (no art here: they are logged).
/// </summary>
public class TooltipPanel : WindowLayerBase
{
	private UILabel errorMessage;
	private UILabel chatScroll;

	public override void Initialize()
	{
		errorMessage = Find("ErrorMessage") as UILabel;
		chatScroll = Find("ChatScroll") as UILabel;
	}

	public void TooltipErrorMessage(string message)
	{
		Debug.Log(message);
		errorMessage.text = message;
	}

	public void TooltipGangChatScroll(string message)
	{
		chatScroll.text = message;
	}

	public void TooltipCardInfo(object card)
	{
		Debug.Log("Tooltip card " + card);
	}

	public void TooltipSkillInfo(object skill, Vector3 position)
	{
		Debug.Log("Tooltip skill " + skill);
	}

	public void CloseBattleTooltip() { }
}
