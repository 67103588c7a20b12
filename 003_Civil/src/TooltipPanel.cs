using UnityEngine;

/// <summary>
/// The tooltip layer: short messages (errors, gang chat scroll) on its labels, and the battle tooltips of
/// cards (no art here: they are logged) and of the commander skills (TooltipSkillInfo, made on first use).
/// </summary>
public class TooltipPanel : WindowLayerBase
{
	private UILabel errorMessage;
	private UILabel chatScroll;
	private TooltipSkillInfo skillInfo;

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
		if (skillInfo == null)
		{
			skillInfo = ScriptManager.Instance.WrapperScriptBehaviour<TooltipSkillInfo>(ResourceLoader.Instantiate("UI/Battle/TooltipSkillInfo", gameObject));
			skillInfo.Initialize();
		}
		skillInfo.gameObject.SetActive(true);
		skillInfo.transform.position = position;
		skillInfo.UpdateSkillInfo(skill as Civil.Const.GeneralSkillDataVO);
	}

	public void CloseBattleTooltip()
	{
		if (skillInfo != null) skillInfo.gameObject.SetActive(false);
	}
}
