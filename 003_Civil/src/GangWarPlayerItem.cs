/*
 * Shows one gang-war member row. SetData accepts a ListGangWarMember and fills either the robort
 * block or the player block, which holds the name, level, streak label and a state icon. Child
 * references are bound lazily on first use.
 */
using Message;
using UnityEngine;

public class GangWarPlayerItem : BaseItem 
{
    /// <summary>
    /// The values match member.state by order: 0 is Watch, 1 is Match and 2 is Battle.
    /// </summary>
    private enum PlayerState
    {
        Watch,
        Match,
        Battle
    }
    const int winningStreakShowLimit = 3;

    Transform whole;
    Transform robort;
    UISprite spriteGeneral;
    UISprite spriteWarState;
    UILabel labelPlayerName;
    UILabel labelPlayerLevel;//等级
    UILabel labelWinnningStreak;

    UILabel labelUp;
    UILabel labelDown;

    bool init = false;

    /// <summary>
    /// Binds the children under whole and robort once, and writes the two fixed robort texts.
    /// </summary>
    protected void Init()
    {
        if (init)
        {
            return;
        }
        init = true;
        whole = transform.Find("whole");
        robort = transform.Find("robort");
        spriteGeneral = whole.Find("Sprite_General").GetComponent<UISprite>();
        labelPlayerName = whole.Find("Label_WJMZ").GetComponent<UILabel>();
        spriteWarState = whole.Find("Sprite_State").GetComponent<UISprite>();
        labelPlayerLevel = whole.Find("Label_WJDJ").GetComponent<UILabel>();
        labelWinnningStreak = whole.FindChild("LabelWinningStreak").GetComponent<UILabel>();

        labelUp = robort.Find("Label_Up").GetComponent<UILabel>();
        labelDown = robort.Find("Label_Down").GetComponent<UILabel>();

        labelUp.text = LS.Str("gang_war_shenmiluanjun");
        labelDown.text = LS.Str("gang_war_zhanshengluanjun");

    }

    /// <summary>
    /// Any data that is not a ListGangWarMember is ignored after the base call.
    /// </summary>
    public override void SetData(object data)
    {
        base.SetData(data);
        ListGangWarMember packet = data as ListGangWarMember;
        if (packet == null)
        {
            return;
        }
		SetListGangWarMemberData(packet);
    }


    public void SetListGangWarMemberData(ListGangWarMember member)
    {
        Init();
        // A playerId of 0 shows only the robort block and skips every player field.
        if (member.playerId == 0)
        {
            robort.gameObject.SetActive(true);
            whole.gameObject.SetActive(false);
            return;
        }

		robort.gameObject.SetActive(false);
		whole.gameObject.SetActive(true);
        labelPlayerName.text = member.playerName;
        // The level text is the localized prefix with the number appended directly, for example
        // the prefix followed by 35.
        labelPlayerLevel.text = LS.Str("tongyidengjixianshi") + member.level;

        // The streak shows from three wins up and is hidden otherwise.
        if(member.winCount >= winningStreakShowLimit)
        {
            labelWinnningStreak.text = LS.Str("gang_war05") + member.winCount;
            labelWinnningStreak.gameObject.SetActive(true);
        }
        else
        {
            labelWinnningStreak.gameObject.SetActive(false);
        }
		
		// A state outside 0 to 2 leaves the icon sprite as it was.
		switch((PlayerState)member.state)
		{
		case PlayerState.Watch:
			spriteWarState.spriteName = "icon-guanchazhong";
			break;
		case PlayerState.Match:
			spriteWarState.spriteName = "icon-pipeizhong";
			break;
		case PlayerState.Battle:
			spriteWarState.spriteName = "icon-zhandouzhong";
			break;
		default:
			break;
		}
        spriteGeneral.spriteName = Util.Instance.GetPlayerIcon(member.iconId);
    }
}
