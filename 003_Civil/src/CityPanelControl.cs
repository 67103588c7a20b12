/*
 * Drives the pop-up shown over a city on the big map. Initialize looks up the child widgets, fills
 * in localized labels, attaches a CityFightButtonControl to each of the three fight buttons and
 * wires the click handlers. ShowPanel must then be called with the city, so curCity is set before
 * ShowButton or any handler reads it. ShowButton plays a grow animation and, through a coroutine,
 * shows either the entry, explore and sweep buttons for a passed city or one fight button per
 * dungeon for an unpassed one. The handlers check function-open flags, then broadcast Messenger
 * events or open other windows for curCity; HidePanel shrinks, fades and deactivates the panel.
 */
using System.Collections;
using Civil.Data;
using UnityEngine;

public class CityPanelControl : WindowLayerBase 
{
    private Transform cityPanelTransform;
    private Transform spriteBgTransform;

    /// <summary>
    /// Set by ShowPanel; every handler and ShowButtons read it, so it must be set first.
    /// </summary>
    private SceneCityEntity curCity;

    /// <summary>
    /// 关卡脚本
    /// </summary>
    private CityFightButtonControl cityFight1;
    private CityFightButtonControl cityFight2;
    private CityFightButtonControl cityFight3;

    private GameObject maskObj;
    private GameObject war1Obj;
    private GameObject war2Obj;
    private GameObject war3Obj;
    private UIButton btnCityCheck;
    private UIButton btnCitySweep;
    private UIButton btnCityEnter;
    private UIButton btnCityGoTo;
    private UIButton btnCityExplore;

    /// <summary>
    /// Starting positions of the three fight buttons, captured in Initialize so the layouts for 1
    /// or 2 dungeons can reuse them as slots.
    /// </summary>
    private Vector3 war1Pos;
    private Vector3 war2Pos;
    private Vector3 war3Pos;

    private UISprite spriteExplore;

    private UISprite spriteRune;
    public override void Initialize()
    {
        cityPanelTransform = transform;
        spriteBgTransform = (Find("Sprite_Background") as GameObject).transform;
        maskObj = Find("Container") as GameObject;
        war1Obj = Find("Button_Fight1") as GameObject;
        war2Obj = Find("Button_Fight2") as GameObject;
        war3Obj = Find("Button_Fight3") as GameObject;
        btnCityCheck = Find("Button_Check") as UIButton;
        btnCitySweep = Find("Button_Sweep") as UIButton;
        btnCityEnter = Find("Button_Enter") as UIButton;
        btnCityGoTo = Find("Button_Goto") as UIButton;
        btnCityExplore = Find("Button_Explore") as UIButton;
        spriteExplore = Find("exploreBg") as UISprite;
        spriteRune = Find("Sprite_Pass") as UISprite;
        (Find("lblExplore") as UILabel).text = LS.Str("citydiscovery");
        (Find("lblWar1") as UILabel).text = LS.Str("panel_city_button_fight");
        (Find("lblWar2") as UILabel).text = LS.Str("panel_city_button_fight");
        (Find("lblWar3") as UILabel).text = LS.Str("panel_city_button_fight");
        (Find("lblGoTo") as UILabel).text = LS.Str("panel_city_button_goto");
        (Find("lblSweep") as UILabel).text = LS.Str("panel_city_button_sweep");
        (Find("lblEnter") as UILabel).text = LS.Str("panel_city_button_enter");
        (Find("lblCheck") as UILabel).text = LS.Str("panel_city_button_citywar1");

        // Each fight button gets its own controller, initialized at once, which
        // UpdateButtonFightPosition later feeds a dungeon.
        cityFight1 = war1Obj.gameObject.AddComponent<CityFightButtonControl>();
        cityFight1.Initialize();
        cityFight2 = war2Obj.gameObject.AddComponent<CityFightButtonControl>();
        cityFight2.Initialize();
        cityFight3 = war3Obj.gameObject.AddComponent<CityFightButtonControl>();
        cityFight3.Initialize();

        war1Pos = war1Obj.transform.localPosition;
        war2Pos = war2Obj.transform.localPosition;
        war3Pos = war3Obj.transform.localPosition;

        UIEventListener.Get(maskObj).onClick = OnClickMask;
        UIEventListener.Get(btnCityEnter.gameObject).onClick = OnEnterCity;
        UIEventListener.Get(btnCityGoTo.gameObject).onClick = OnGoToCity;
        UIEventListener.Get(btnCitySweep.gameObject).onClick = OnSweepCity;
        UIEventListener.Get(btnCityCheck.gameObject).onClick = OnCityWarCheck;
        UIEventListener.Get(btnCityExplore.gameObject).onClick = OnExploreCity;
    }

   

    private void OnClickMask(GameObject go)
    {
        // Clicking the background mask also broadcasts bm_switch_drag_big_map with true before
        // closing the panel.
        Messenger.Broadcast<bool>("bm_switch_drag_big_map", true);
        HidePanel();
    }

    private void OnEnterCity(GameObject go)
    {
        Messenger.Broadcast<bool>("bm_switch_drag_big_map", true);
        // Entering the city and the city-war view share the same ChengRu open flag; when it is
        // off, only an error tooltip is shown.
        if (!GlobalData.FunctionOpenVO.GetState(EFunctions.ChengRu))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.ChengRu));
            return;
        }
        Messenger.Broadcast<CitySystemItemVo>(CitySystemModuleEvent.EnterCity.ToString(), curCity.citySystemItemVo);
        
    }

    private void OnGoToCity(GameObject go)
    {
        Messenger.Broadcast<bool>("bm_switch_drag_big_map", true);
        Messenger.Broadcast<int>(CitySystemModuleEvent.GoToCity.ToString(), curCity.citySystemItemVo.Id);
    }

    private void OnSweepCity(GameObject go)
    {
        if (!GlobalData.FunctionOpenVO.GetState(EFunctions.SaoDang))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.SaoDang));
            return;
        }
        // The sweep window is opened through the window stack and then handed this city's data;
        // unlike the other actions, sweep sends no bm_switch_drag_big_map message.
        var citySweepPanel = (CitySweepPanel) WindowStack.Instance.OpenWindow(WindowResId.CitySweepPanel);
        citySweepPanel.Show(curCity.citySystemItemVo);
    }

    private void OnCityWarCheck(GameObject go)
    {
        Messenger.Broadcast<bool>("bm_switch_drag_big_map", true);
        if (!GlobalData.FunctionOpenVO.GetState(EFunctions.ChengRu))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.ChengRu));
            return;
        }
        Messenger.Broadcast<CitySystemItemVo>(CitySystemModuleEvent.OpenCityWarView.ToString(), curCity.citySystemItemVo);
    }

    private void OnExploreCity(GameObject go)
    {
        if (!GlobalData.FunctionOpenVO.GetState(EFunctions.TanSuo))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(EFunctions.TanSuo));
            return;
        }
        // Exploring needs both the TanSuo flag and a player level of at least the city's
        // enter_level.
        if (GlobalData.PlayerVo.Level < curCity.citySystemItemVo.BaseData.enter_level)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_CityInnerPanelControl_1"));
            return;
        }
        // The explore-info request is sent before the discovery window opens and is given the city
        // id.
        CitySystemDataModel.Instance.CG_GET_EXPLORE_INFO(curCity.citySystemItemVo.Id);
        CityDiscoveryPanel cityDiscoveryPanel = WindowStack.Instance.OpenWindow(WindowResId.CityDiscoveryPanel)as CityDiscoveryPanel;
        cityDiscoveryPanel.SetCityId(curCity.citySystemItemVo.Id);
        
    }

    public void ShowPanel(SceneCityEntity city)
    {
        curCity = city;
        // Parenting to the city and zeroing the local position puts the background at the city's
        // position. Unity keeps the world position when the parent changes, so moving it back
        // under the panel keeps that spot; z is then reset to 0.
        spriteBgTransform.parent = city.transform;
        spriteBgTransform.localPosition = Vector3.zero;
        spriteBgTransform.parent = cityPanelTransform;
        Vector3 localPos = spriteBgTransform.localPosition;
        localPos.z = 0;
        spriteBgTransform.localPosition = localPos;
    }

    public void ShowButton()
    {
        HideAllButtons();
        // Starts at 20% size and grows to full over 0.2 seconds, while ShowButtons brings the
        // buttons in 0.15 seconds later.
        spriteBgTransform.localScale = Vector3.one * 0.2f;
        LeanTween.scale(spriteBgTransform.gameObject, Vector3.one, 0.2f);

              StartCoroutine(ShowButtons());
    }

    private void HideAllButtons()
    {
        HideFightButton();
        btnCityEnter.gameObject.SetActive(false);
        btnCityGoTo.gameObject.SetActive(false);
        btnCitySweep.gameObject.SetActive(false);
        btnCityExplore.gameObject.SetActive(false);
    }

    IEnumerator ShowButtons()
    {
        // Waits until most of the grow animation has run before showing any buttons.
        yield return new WaitForSeconds(0.15f);
        bool isPassed = curCity.citySystemItemVo.IsPassed;
        if (isPassed)
        {
            HideFightButton();
            // Example: for a passed city that is the player's current city, Enter is shown and Go
            // To hidden; for any other passed city it is the reverse.
            bool isCurrent = GlobalData.CitySystemVo.CurrentCity == curCity.citySystemItemVo.Id;
            btnCityEnter.gameObject.SetActive(isCurrent);
            btnCityGoTo.gameObject.SetActive(!isCurrent);
            ShowButtonScale(isCurrent ? btnCityEnter.gameObject : btnCityGoTo.gameObject);
            SetPassCityState();
            SetExploreIcon(curCity.citySystemItemVo.Id);
            ShowButtonScale(btnCitySweep.gameObject);
            
        }
        else
        {
            btnCitySweep.gameObject.SetActive(false);
            btnCityEnter.gameObject.SetActive(false);
            btnCityCheck.gameObject.SetActive(false);
            int num = curCity.citySystemItemVo.dungeons.Count;
            UpdateButtonFightPosition(num);
        }
        yield return new WaitForSeconds(0.12f);
        // Sent 0.12 seconds after the buttons appear, carrying this panel's GameObject name under
        // the NewGuideEvent.OpenWindow event.
        Messenger.Broadcast<string>(NewGuideEvent.OpenWindow.ToString(), gameObject.name);
    }

    private void UpdateButtonFightPosition(int num)
    {
        // Active state follows the dungeon count, so 0 hides all three buttons. Counts other than
        // 1, 2 and 3 match no case below and get no positions or dungeon data.
        war1Obj.gameObject.SetActive(num >= 1);
        war2Obj.gameObject.SetActive(num >= 2);
        war3Obj.gameObject.SetActive(num >= 3);
        switch (num)
        {
            case 1:
                // A single button moves to the middle slot; two buttons take the outer slots;
                // three keep their original spots.
                war1Obj.transform.localPosition = war2Pos;
                cityFight1.ShowButton(curCity.citySystemItemVo.dungeons[0]);
                ShowButtonScale(war1Obj);
                break;
            case 2:
                war1Obj.transform.localPosition = war1Pos;
                war2Obj.transform.localPosition = war3Pos;
                cityFight1.ShowButton(curCity.citySystemItemVo.dungeons[0]);
                cityFight2.ShowButton(curCity.citySystemItemVo.dungeons[1]);
                ShowButtonScale(war1Obj);
                ShowButtonScale(war2Obj);
                break;
            case 3:
                war1Obj.transform.localPosition = war1Pos;
                war2Obj.transform.localPosition = war2Pos;
                war3Obj.transform.localPosition = war3Pos;
                cityFight1.ShowButton(curCity.citySystemItemVo.dungeons[0]);
                cityFight2.ShowButton(curCity.citySystemItemVo.dungeons[1]);
                cityFight3.ShowButton(curCity.citySystemItemVo.dungeons[2]);
                ShowButtonScale(war1Obj);
                ShowButtonScale(war2Obj);
                ShowButtonScale(war3Obj);
                break;
        }
    }

    private void SetPassCityState()
    {
        btnCityCheck.gameObject.SetActive(true);
        btnCityExplore.gameObject.SetActive(true);
        btnCitySweep.gameObject.SetActive(true);
        ShowButtonScale(btnCityExplore.gameObject);
    }

    private void ShowButtonScale(GameObject button)
    {
        // Resets to 20% and grows to full in 0.1 seconds with ease-in-quart, so each call replays
        // the pop.
        button.transform.localScale = Vector3.one*0.2f;
        LeanTween.scale(button, Vector3.one, 0.1f).setEase(LeanTweenType.easeInQuart);
    }

    private void HideFightButton()
    {
        war1Obj.gameObject.SetActive(false);
        war2Obj.gameObject.SetActive(false);
        war3Obj.gameObject.SetActive(false);
    }

    public void HidePanel()
    {
        // Shrinks to 20% and fades to half alpha over 0.2 seconds; the GameObject is deactivated
        // only when the fade completes.
        LeanTween.scale(spriteBgTransform.gameObject, Vector3.one * 0.2f, 0.2f);
        LeanTween.alpha(spriteBgTransform.gameObject, 0.5f, 0.2f).onComplete = () =>
        {
            NGUITools.SetActive(gameObject, false);
        };
    }

    private void SetExploreIcon(int cityId)
    {
        // Cities with no city_explore_enter row return early and keep the icons set for the
        // previously shown city.
        var vo = DATA.GetItemInFileById("city_explore_enter", cityId);
        if (vo == null)
        {
            return;
        }
        var vo1 = (City_explore_enterData) vo;
        spriteExplore.spriteName = vo1.outputIcon.ToString();
        spriteRune.spriteName = vo1.runeIcon.ToString();
        // type 1 shows a 100×100 icon and type 2 a 45×45 one; any other type keeps the current
        // size.
        if (vo1.type == 1)
        {
            spriteExplore.width = 100;
            spriteExplore.height = 100;
        }
        else if(vo1.type == 2)
        {
             spriteExplore.width = 45;
                spriteExplore.height = 45;
        }
    }

    public override void Dispose()
    {
    }
}
