/*
 * One entry in a city-war defence list, showing a player's icon, a name colour and an attack or
 * defend sign. SetDefenseData stores the record and picks the sign and colour from the current
 * castellan and the player's gang. Clicking the entry opens the private-chat selection window for
 * other players and shows an error tip for the local player. Initialize must run before
 * SetDefenseData. cityInnerPanel should be set before any click, since it is handed to the chat
 * window.
 */
using Config;
using UnityEngine;

public class CityWarDefenseItem : WindowControl
{
    private UISprite spriteIcon;
    private UISprite attackSign;
    private UILabel lblName;
    private UILabel lblAttack;

    private CityWarDefenseVo defenseVo;

    public CityInnerPanel cityInnerPanel;

    public override void Initialize()
    {
        spriteIcon = Find("SpriteIcon") as UISprite;
        attackSign = Find("SpriteAttack") as UISprite;
        lblName = Find("lblName") as UILabel;
        lblAttack = Find("lblAttack") as UILabel;
        lblAttack.text = LS.Str(StringKey.gang_war_ZhanDou);
        lblAttack.gameObject.SetActive(false);

        UIEventListener.Get(this.gameObject).onClick = OnClickItem;
    }

    void OnClickItem(GameObject go)
    {
        // This relies on SetDefenseData having stored a record first.
        if (GlobalData.PlayerVo.IsMyPlayer(defenseVo.playerId))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str(StringKey.file_cs_GangMemberItem_3));
        }
        else
        {
            //私聊
            ChatSelectPanel panel = WindowStack.Instance.OpenWindow(WindowResId.ChatSelectPanel, cityInnerPanel, false) as ChatSelectPanel;
            if (panel != null)
            {
                panel.UpdataView(defenseVo.playerId, defenseVo.name, false, cityInnerPanel);
            }
        }
    }


    public void SetDefenseData(CityWarDefenseVo data)
    {
        if (data == null)
        {
            return;
        }
        defenseVo = data;
        spriteIcon.spriteName = Util.Instance.GetPlayerIcon(defenseVo.iconId);

        // isBattle is an int flag; only the value 1 shows the battle label.
        lblAttack.gameObject.SetActive(defenseVo.isBattle == 1 ? true : false);

        // With no castellan, or a player with gangId 0, the sign compares curCastellanGangId with
        // the player id; the name is green for the local player and white otherwise.
        if (GlobalData.CitySystemVo.curCastellanId == 0 || data.gangId == 0)
        {
            if (GlobalData.CitySystemVo.curCastellanGangId == data.playerId)
            {
                attackSign.spriteName = "icon-chengzhan-fangshou";
            }
            else 
            {
                attackSign.spriteName = "icon-chengzhan-jingong";

            }

            if (GlobalData.PlayerVo.IsMyPlayer(data.playerId))
            {
                lblName.text = Util.Instance.GetStringColor(defenseVo.name,ColorType.Green);
                
            }
            else
            {
                lblName.text = Util.Instance.GetStringColor(defenseVo.name, ColorType.White); 
                
            }
        }
        else
        {
            // This branch covers a castellan being set and the player having a gang. Own-gang
            // members get the defend sign when their gang is the castellan's gang and the attack
            // sign otherwise, in green for the local player and blue for gang mates. Other gangs
            // get the attack sign and white. A negative gangId changes nothing.
            if (data.gangId > 0)
            {
                if (GlobalData.GangDataMng.IsMyGang(data.gangId))
                {
                    if (data.gangId == GlobalData.CitySystemVo.curCastellanGangId)
                    {
                        attackSign.spriteName = "icon-chengzhan-fangshou";
                        if (GlobalData.PlayerVo.IsMyPlayer(data.playerId))
                        {
                            lblName.text = Util.Instance.GetStringColor(defenseVo.name, ColorType.Green);
                        }
                        else
                        {
                            lblName.text = Util.Instance.GetStringColor(defenseVo.name, ColorType.Blue);
                        }
                    }
                    else
                    {
                        attackSign.spriteName = "icon-chengzhan-jingong";
                        if (GlobalData.PlayerVo.IsMyPlayer(data.playerId))
                        {
                            lblName.text = Util.Instance.GetStringColor(defenseVo.name, ColorType.Green);
                        }
                        else
                        {
                            lblName.text = Util.Instance.GetStringColor(defenseVo.name, ColorType.Blue);
                        }
                    }
                }
                else
                {
                    attackSign.spriteName = "icon-chengzhan-jingong";
                    lblName.text = Util.Instance.GetStringColor(defenseVo.name, ColorType.White); 
                }
            }
        }
    }


}
