using Civil.Data.Card;
using UnityEngine;

/// <summary>One troop skill icon of a card: its sprite is named after the skill id (skills have no table).</summary>
public class TroopSkill : MonoBehaviour
{
	public int skillId;
	public CardVO cardVo;

	public void UpdateTroopSkillData(int skillId, CardVO cardVo, bool isTroop)
	{
		this.skillId = skillId;
		this.cardVo = cardVo;
		UISprite icon = GetComponentInChildren<UISprite>();
		if (icon != null)
		{
			icon.spriteName = skillId.ToString();
		}
	}
}
