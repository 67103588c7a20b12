/*
 * Shows one stronghold on the city-war map and reacts to clicks on it. SetItemData stores the
 * record, places the marker from its config row, colours the occupant's name, shows or hides the
 * under-attack label and effect, then picks sprites by stronghold type and decides whether to show
 * the occupant's portrait. Clicks on the icon or portrait go through GetUnfoldObj, which either
 * toggles a small pop-up holding praise and check buttons or opens the siege window directly;
 * isShow and the mask object track whether that pop-up is open. Initialize must run before
 * SetItemData, because it fills every widget field. Effect objects are created on first use,
 * reused after that, and destroyed in Dispose.
 */
using UnityEngine;
using Config;

public class CityWarStrongHoldItem : WindowControl
{
    private UIButton btnPraise;

    private UIButton btnCheck;

    private UIButton btnIcon;

    private GameObject maskObj;

    /// <summary>
    /// Lazily created "lit stronghold" effect, parented under the icon button and reused on later
    /// calls.
    /// </summary>
    private GameObject strongholdObj;

    /// <summary>
    /// Lazily created under-attack effect; it is hidden rather than destroyed when the attack ends.
    /// </summary>
    private GameObject attackEffect;

    private UISprite strongHoldIcon;

    private UISprite spriteIconFrame;

    private UISprite spriteIcon;

    private UISprite spriteBg;

    private UISprite strongHoldType;

    private UISprite gangIcon;

    private UILabel lblPlayerName;

    private UILabel lblActtack;

    private UILabel lblGangName;

    private UITexture textureBg;

    /// <summary>
    /// Record from the last SetItemData call; the click handlers and colouring methods read it, so
    /// none of them can run before SetItemData.
    /// </summary>
    public CityWarStrongHoldVo cityStrongholdData;

    /// <summary>
    /// Passed as the parent of the praise and siege windows opened from this item; it is not
    /// assigned here.
    /// </summary>
    public CityInnerPanel cityInnerPanel;

    public int cityId;

    /// <summary>
    /// True while the pop-up is open; GetUnfoldObj reads it to choose between ShowPanel and
    /// HidePanel.
    /// </summary>
    private bool isShow;

    public int strongHoldId;

    // construct
    public override void Initialize()
    {
        // Each widget is resolved by child name; an `as` cast yields null when the found object is
        // not of that type.
        btnPraise = Find("ButtonPraise") as UIButton;
        btnCheck = Find("ButtonCheck") as UIButton;
        btnIcon = Find("Button") as UIButton;
        maskObj = Find("SpriteMask") as GameObject;
        strongHoldIcon = Find("StrongHoldIcon") as UISprite;
        spriteIconFrame = Find("Head") as UISprite;
        spriteIcon = Find("Icon") as UISprite;
        spriteBg = Find("Background") as UISprite;
        strongHoldType = Find("strongholdType") as UISprite;
        gangIcon = Find("gangIcon") as UISprite;
        lblPlayerName = Find("lblPlayerName") as UILabel;
        lblActtack = Find("lblAttack") as UILabel;
        lblGangName = Find("lblGangName") as UILabel;
        textureBg = Find("SpriteBackground") as UITexture;
        (Find("lblPraise") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_40");
        (Find("lblCheck") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_41");
        // The pop-up starts closed, which matches isShow starting false, and the attack label
        // stays hidden until SetActtackEffect decides.
        maskObj.SetActive(false);
        lblActtack.gameObject.SetActive(false);
        UIEventListener.Get(btnPraise.gameObject).onClick = new UIEventListener.VoidDelegate(GetPraisePanel);
        UIEventListener.Get(btnCheck.gameObject).onClick = new UIEventListener.VoidDelegate(GetSiegePanel);
        // The icon button and the portrait frame (below) share GetUnfoldObj, so clicking either
        // one behaves the same.
        UIEventListener.Get(btnIcon.gameObject).onClick = new UIEventListener.VoidDelegate(GetUnfoldObj);
        // The full-area mask is active only while the pop-up is open, so a click anywhere else
        // closes it.
        UIEventListener.Get(maskObj).onClick = new UIEventListener.VoidDelegate(HidePanel);
        UIEventListener.Get(spriteIconFrame.gameObject).onClick = new UIEventListener.VoidDelegate(GetUnfoldObj);
    }

    public void SetItemData(CityWarStrongHoldVo data)
    {
        // Must be assigned before the helper calls below, since SetPlayerName and SetActtackEffect
        // read this field rather than taking a parameter.
        cityStrongholdData = data;
        strongHoldId = data.id;
        // The pop-up background is hidden on every refresh.
        textureBg.gameObject.SetActive(false);
        SetStrongholdPos(data.id);
        SetPlayerName();
        SetActtackEffect();
        // Any strongholdType outside the three cases falls to default and leaves the sprites as
        // they were.
        switch ((CityWarStrongholdType)data.strongholdType)
        {
            case CityWarStrongholdType.STRONGHOLD:
                strongHoldIcon.gameObject.SetActive(true);
                strongHoldType.spriteName = "icon-chengzhan-judian-1";
                spriteBg.spriteName = "BG-chengzhan-ditu-5";
                // MakePixelPerfect resizes the background to the sprite's native size; the palace
                // case skips it, so that background keeps its current widget size.
                spriteBg.MakePixelPerfect();
                break;
            case CityWarStrongholdType.GATE:
                strongHoldIcon.gameObject.SetActive(false);
                strongHoldType.spriteName = "icon-chengzhan-chengmen-1";
                spriteBg.spriteName = "BG-chengzhan-ditu-5";
                spriteBg.MakePixelPerfect();
                break;
            case CityWarStrongholdType.PALACE:
                strongHoldIcon.gameObject.SetActive(false);
                strongHoldType.spriteName = "icon-chengzhan-gongdian-1";
                spriteBg.spriteName = "BG-chengshitansuo-c";
                break;
            default:
                break;
        }
        //是否有占领玩家
        if (data.playerId > 0)
        {
            // With an occupant, type 2 always shows a large portrait frame (124×96 at y 92); other
            // types use a small frame (85×66 at y 75).
            if (data.strongholdType == 2)
            {
                spriteIconFrame.gameObject.SetActive(true);
                spriteIconFrame.spriteName = "icon_biwu_touxiang-b";
                spriteIconFrame.width = 124;
                spriteIconFrame.height = 96;
                spriteIcon.width = 78;
                spriteIcon.height = 87;
                spriteIconFrame.transform.localPosition = new Vector2(0, 92);
                spriteIcon.spriteName = Util.Instance.GetPlayerIcon(data.playerIconId);
            }
            else
            {
                // isMyGang holds the IsMyPlayer result, so on other types the portrait appears
                // only when the occupant is the local player.
                bool isMyGang = GlobalData.PlayerVo.IsMyPlayer(data.playerId);
                spriteIconFrame.gameObject.SetActive(isMyGang);
                spriteIconFrame.spriteName = "icon_biwu_touxiang-a";
                spriteIconFrame.width = 85;
                spriteIconFrame.height = 66;
                spriteIcon.width = 52;
                spriteIcon.height = 62;
                spriteIconFrame.transform.localPosition = new Vector2(0, 75);
                if (isMyGang)
                {
                    spriteIcon.spriteName = Util.Instance.GetPlayerIcon(data.playerIconId);
                }
            }
        }
            //是不是NPC
        else
        {
            // With no occupant, a positive playerIconId shows the portrait only on type 2; on
            // other types the frame's visibility is left unchanged.
            if (data.playerIconId > 0)
            {
                if (data.strongholdType == 2)
                {
                    spriteIconFrame.gameObject.SetActive(true);
                    spriteIcon.spriteName = Util.Instance.GetPlayerIcon(data.playerIconId);
                }
            }
            else
            {
                spriteIconFrame.gameObject.SetActive(false);
            }
        }
    }

    // 设置据点位置
    void SetStrongholdPos(int strongholdId)
    {
        var cityWarVo = DATA.GetItemInFileById("city_war_stronghold", strongholdId);
        if (cityWarVo == null)
            return;
        City_war_strongholdData fData = (City_war_strongholdData)cityWarVo;
        // position holds "x,y", e.g. "120,-45" places the marker at (120, -45); float.Parse throws
        // if a part is not a number.
        string[] pos = fData.position.Split(',');
        transform.localPosition = new Vector2(float.Parse(pos[0]), float.Parse(pos[1]));
        // A positive rotationAngle mirrors the icon 180° about Y; zero or negative leaves its
        // current rotation untouched.
        if (fData.rotationAngle > 0)
        {
            strongHoldIcon.transform.localEulerAngles = new Vector3(0, 180, 0);
        }
    }

    // 设置玩家名字
    void SetPlayerName()
    {
        if (cityStrongholdData.gangId > 0)
        {
            gangIcon.gameObject.SetActive(true);
            // The gang badge sprite name is a fixed prefix plus gangIcon, and the label receives
            // only the gang name's first character.
            gangIcon.spriteName = "gonghui-" + cityStrongholdData.gangIcon;
            if (!string.IsNullOrEmpty(cityStrongholdData.gangName))
            {
                lblGangName.text = cityStrongholdData.gangName[0].ToString();
            }
        }
        // Also covers gangId 0 or negative, where the block above does not run and the badge has
        // to be hidden.
        gangIcon.gameObject.SetActive(cityStrongholdData.gangId > 0);
        string strNewName = string.Empty;;
        // When playerId is 0, playerName goes through LS.StrWithCharp; otherwise it is shown as
        // given.
        if (cityStrongholdData.playerId == 0)
        {
            strNewName = LS.StrWithCharp(cityStrongholdData.playerName);
        }
        else
        {
            strNewName = cityStrongholdData.playerName;
        }
        // Name colour rules: green for the local player; white when there is no gang or the gang
        // is someone else's; blue when the gang is the local player's. A negative gangId leaves
        // the label text unchanged.
        var isMyPlayer = GlobalData.PlayerVo.IsMyPlayer(cityStrongholdData.playerId);
        if (isMyPlayer)
        {
            lblPlayerName.text = Util.Instance.GetStringColor(strNewName,ColorType.Green);
        }
        else
        {
            if (cityStrongholdData.gangId == 0)
            {
                lblPlayerName.text = Util.Instance.GetStringColor(strNewName, ColorType.White);
            }
            else if (cityStrongholdData.gangId > 0)
            {
                var isInMyGang = GlobalData.GangDataMng.IsMyGang(cityStrongholdData.gangId);
                if (isInMyGang)
                {
                    lblPlayerName.text = Util.Instance.GetStringColor(strNewName, ColorType.Blue);
                }
                else
                {
                    lblPlayerName.text = Util.Instance.GetStringColor(strNewName, ColorType.White);
                }
            }
        }
    }

    void GetPraisePanel(GameObject go)
    {
        // Opens the praise window as a child of cityInnerPanel and asks it to load this
        // stronghold's data.
        var mPanel = WindowStack.Instance.OpenWindow(WindowResId.CityWarPraisePanel, cityInnerPanel, false) as CityWarPraisePanel;
        mPanel.GetPraiseData(cityStrongholdData.id);
    }

    void GetSiegePanel(GameObject go)
    {
        OpenCitySiegePanel();
    }

    void GetUnfoldObj(GameObject go)
    {
        // A stronghold with isFire 1 (under attack) refuses any interaction and shows an error
        // tooltip instead.
        if (cityStrongholdData.isFire == 1)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_sc_errorCode_tip_3805"));
            return;
        }
        // Only an occupied type 2 stronghold toggles the pop-up; every other case opens the siege
        // window straight away.
        if (cityStrongholdData.strongholdType == 2)
        {
            if (cityStrongholdData.playerId > 0)
            {
                if (!isShow)
                {
                    ShowPanel();
                }
                else
                {
                    HidePanel(null);
                }
            }
            else
            {
                OpenCitySiegePanel();
            }
        }
        else
        {
            OpenCitySiegePanel();
        }
    }

    private void ShowPanel()
    {
        // The background and both buttons grow from 0.2 to full scale over 0.1 s, using an
        // easeInQuart curve.
        textureBg.gameObject.SetActive(true);
        textureBg.transform.localScale = Vector3.one * 0.2f;
        LeanTween.scale(textureBg.gameObject, Vector3.one, 0.1f).setEase(LeanTweenType.easeInQuart);
        SetButtonScale(btnCheck.gameObject);
        SetButtonScale(btnPraise.gameObject);
        isShow = true;
        maskObj.SetActive(isShow);

    }

    private void HidePanel(GameObject go)
    {
        // Shrinks the background to 0.2 and fades it to half alpha over 0.2 s; the object is
        // deactivated only when the fade completes. isShow and the mask change at once.
        LeanTween.scale(textureBg.gameObject, Vector3.one * 0.2f, 0.2f);
        LeanTween.alpha(textureBg.gameObject, 0.5f, 0.2f).onComplete = () =>
       {
           NGUITools.SetActive(textureBg.gameObject, false);
       };
        isShow = false;
        maskObj.SetActive(isShow);
    }

    private void SetButtonScale(GameObject go)
    {
        go.transform.localScale = Vector3.one * 0.2f;
        LeanTween.scale(go, Vector3.one, 0.1f).setEase(LeanTweenType.easeInQuart);
    }

    private void OpenCitySiegePanel()
    {
        // Opens the siege window as a child of cityInnerPanel and asks it to load this
        // stronghold's data.
        var mPanel = WindowStack.Instance.OpenWindow(WindowResId.CityWarSiegePanel, cityInnerPanel, false) as CityWarSiegePanel;
        mPanel.GetCityStrongholdData(cityStrongholdData.id);
    }

    /// <summary>
    /// 播放点亮据点特效
    /// </summary>
    public void SetStrongholdEffect()
    {
        // Creates the effect only on the first call; later calls just reactivate the same
        // instance.
        if (strongholdObj == null)
        {
            strongholdObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_ui_cz_zi", btnIcon.gameObject);
        }
        strongholdObj.SetActive(true);
    }

    /// <summary>
    /// 设置被攻击名字及特效
    /// </summary>
    private void SetActtackEffect()
    {
        // The label is switched on first and switched off again in the else branch, so it ends up
        // visible only while isFire is 1.
        lblActtack.gameObject.SetActive(true);
        if (cityStrongholdData.isFire == 1)
        {
            if (attackEffect == null)
            {
                // Created once under the icon button; SetEffectPos runs on every attacked refresh
                // because the offsets depend on the stronghold type.
                attackEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_ui_cz_shouji", btnIcon.gameObject);
            }
            attackEffect.SetActive(true);
            SetEffectPos();
        }
        else
        {
            lblActtack.gameObject.SetActive(false);
            if (attackEffect != null)
            {
                attackEffect.SetActive(false);
            }
        }
    }

    private void SetEffectPos()
    {
        string lblContent = cityStrongholdData.attackName;
        SetLabelColor(lblActtack, lblContent);
        // The offsets are relative to the icon button. Type 2 puts the label 30 and the effect 51
        // above it; other types put them 90 and 70 below. For example, with the icon at (0, 0) on
        // type 2, the label sits at (0, 30).
        if (cityStrongholdData.strongholdType == 2)
        {
            lblActtack.transform.localPosition = new Vector2(btnIcon.transform.localPosition.x, btnIcon.transform.localPosition.y + 30);
            attackEffect.transform.localPosition = new Vector2(btnIcon.transform.localPosition.x, btnIcon.transform.localPosition.y + 51);
        }
        else
        {
            lblActtack.transform.localPosition = new Vector2(btnIcon.transform.localPosition.x, btnIcon.transform.localPosition.y - 90);
            attackEffect.transform.localPosition = new Vector2(btnIcon.transform.localPosition.x, btnIcon.transform.localPosition.y - 70);
        }
    }

    private void SetLabelColor(UILabel lblTex, string lblContent)
    {
        // With no current castellan, or an attacker without a gang: green for the local player,
        // white for anyone else.
        if (GlobalData.CitySystemVo.curCastellanId == 0 || cityStrongholdData.attackGangId == 0)
        {
            if (GlobalData.PlayerVo.IsMyPlayer(cityStrongholdData.attackId))
            {
                lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.Green);
            }
            else
            {
                lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.White);
            }
        }
        else if (cityStrongholdData.attackGangId > 0)
        {
            // If the attacker's gang is the local player's, the name is green for the local player
            // and blue otherwise, whether or not that gang holds the castellan seat. Any other
            // gang gives white.
            if (GlobalData.GangDataMng.IsMyGang(cityStrongholdData.attackGangId))
            {
                if (cityStrongholdData.attackGangId == GlobalData.CitySystemVo.curCastellanGangId)
                {
                    if (GlobalData.PlayerVo.IsMyPlayer(cityStrongholdData.attackId))
                    {
                        lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.Green);
                    }
                    else
                    {
                        lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.Blue);
                    }
                }
                else
                {
                    if (GlobalData.PlayerVo.IsMyPlayer(cityStrongholdData.attackId))
                    {
                        lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.Green);
                    }
                    else
                    {
                        lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.Blue);
                    }
                }
            }
            else
            {
                lblTex.text = Util.Instance.GetStringColor(cityStrongholdData.attackName, ColorType.White);
            }
        }
    }

    public override void Dispose()
    {
        // Only the two lazily created effects are destroyed here; the widgets found in Initialize
        // are not touched.
        if (strongholdObj != null)
        {
            UnityEngine.Object.Destroy(strongholdObj);
        }
        if (attackEffect != null)
        {
            UnityEngine.Object.Destroy(attackEffect);
        }
    }
}
