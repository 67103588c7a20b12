/*
 * Shows a passive general-skill icon. Initialize finds the sprite. InitGeneralSkillPrefab hides
 * the sprite for a null skill; otherwise it sets the sprite name to the icon id and tints it white
 * if open, black if not.
 */
using Civil.Const;
using UnityEngine;

public class MainUIPassiveSkill : MainUISkillInterface
{
    private UISprite skillSprite;

    public override void Initialize()
    {
        skillSprite = transform.Find("root/Sprite_Icon").GetComponent<UISprite>();
        // For this battle value the icon starts black until InitGeneralSkillPrefab recolors it.
        if ((int)GameCommonValue.Battle == 10022) {
            skillSprite.color = Color.black;
        }
    }

    public override void InitGeneralSkillPrefab(GeneralSkillDataVO skillVo, bool IsOpen = false, bool state = false)
    {
        if (skillVo == null)
        {
            skillSprite.gameObject.SetActive(false);
            return;
        }
        skillSprite.gameObject.SetActive(true);
        skillSprite.spriteName = GetAtlasName(skillVo.IconId);

        skillSprite.color = IsOpen ? Color.white : Color.black;
    }

    private string GetAtlasName(int id)
    {
        return id.ToString();
    }
}
