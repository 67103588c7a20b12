/*
 * Draws one city marker on the big map and keeps it in step with that city's data and with
 * city-war events. Initialize looks up the child widgets, then positions, renders and names the
 * marker from citySystemItemVo, so that field must be set before Initialize runs. Three messenger
 * events redraw it and show fight or capture effects: a fight or a capture for this city, and a
 * castle-data check. CheckProtectTime drives a one-second timer loop that shows a shield effect
 * until the protection end time passes. Dispose unregisters that loop and the three listeners.
 */
using Config;
using UnityEngine;
using System;

public class SceneCityEntity : WindowControl {
    private GameObject effectObj;
    private GameObject spriteIconBg;
    private GameObject protectEffectObj;
    private GameObject effectParent;
    private UISprite spriteFlag;
    private UISprite spriteCityBg;
    private UISprite spriteIcon;
    private Transform transUIdtjiaozhan;
    private Transform transUIdtgxchengchi02;

    private UILabel lblName;
    private UILabel lblFlag;
    
    private TimerTask timerTask;
    private long leftTimes;

    /// <summary>
    /// Every layout and render method reads this without a null check, so it must be assigned
    /// before Initialize or any refresh.
    /// </summary>
    public CitySystemItemVo citySystemItemVo;

    public SceneCityEntity()
    {
    }

    public override void Initialize()
    {
        effectObj = Find("Effect_UIdtkejiaozhan") as GameObject;
        spriteIconBg = Find("Sprite_BG") as GameObject;
        effectParent = Find("EffectObj")as GameObject; 

        spriteFlag = Find("Sprite_Flag") as UISprite;
        spriteIcon = Find("Sprite_Icon") as UISprite;
        spriteCityBg = Find("Sprite_CityBg") as UISprite;

        lblName = Find("LabelName") as UILabel;
        lblFlag = Find("Label_Flag") as UILabel;

        // The position set here can be set again inside UpdateUI, because CheckFlagStatus resets
        // it and raises it by 20 when a gang holds the city.
        SetPosition();
        UpdateUI();
        SetGoName();
        // The city with Id 52 is still laid out and subscribed to events, but its object is
        // deactivated.
        if (citySystemItemVo.Id == 52)
        {
            this.gameObject.SetActive(false);
        }

        Messenger.AddListener(CityWarEvent.FIGHT_NEW_CITY.ToString(), CityWarFighting);
        Messenger.AddListener(CityWarEvent.CAPTURE_CITY.ToString(), CityWarCapture);
        Messenger.AddListener(CityWarEvent.CHECK_CASTLE_DATA.ToString(), CheckCastlleFlag);
    }

    public override void Dispose()
    {
        TimerTaskManager.Instance.UnRegister(timerTask);
        Messenger.RemoveListener(CityWarEvent.FIGHT_NEW_CITY.ToString(), CityWarFighting);
        Messenger.RemoveListener(CityWarEvent.CAPTURE_CITY.ToString(), CityWarCapture);
        Messenger.RemoveListener(CityWarEvent.CHECK_CASTLE_DATA.ToString(), CheckCastlleFlag);
    }

    public void UpdateUI()
    {
        // NGUI color tags wrap the name: green once the city is passed, pale yellow otherwise;
        // "[-]" closes the color.
        lblName.text = (citySystemItemVo.IsPassed ? "[1cff11]" : "[fffd98]") + citySystemItemVo.BaseData.name + "[-]";
        int lenght = Util.Instance.GetStringLength(citySystemItemVo.BaseData.name);
        SetCityBgByType(citySystemItemVo.BaseData.type);
        spriteCityBg.MakePixelPerfect();
        // The effect shows only for a city that is open and not yet passed.
        bool isPlayEffect = citySystemItemVo.IsOpen && !citySystemItemVo.IsPassed;
        effectObj.SetActive(isPlayEffect);

        CheckProtectTime();
        CheckFlagStatus();
        CheckCastlleFlag();
    }
    
    private void CheckCastlleFlag()
    {
        bool isSelf = citySystemItemVo.GetIsSelf();
        spriteIconBg.SetActive(isSelf);
        // The icon is always the local player's icon; only the visibility of its background
        // depends on GetIsSelf.
        spriteIcon.spriteName = Util.Instance.GetPlayerIcon(GlobalData.PlayerVo.playerIconId);
    }

    public void CheckProtectTime()
    {
        // The shield effect must exist before UpdateTime runs, since UpdateTime activates it
        // without a null check while time remains.
        GetProtectEffect();
        // Any earlier loop is dropped first, so repeated calls from events keep at most one loop
        // running.
        TimerTaskManager.Instance.UnRegister(timerTask);
        UpdateTime();
        if (citySystemItemVo.BaseData.type == 1)   //1为皇城
        {
            effectParent.transform.localPosition = new Vector2(0f,-20f);
        }
        else
        {
            effectParent.transform.localPosition = new Vector2(0f, -13f);
        }

        timerTask = TimerTaskManager.Instance.RegisterLoop(UpdateTime, 1);
    }

    private void UpdateTime()
    {
        // Integer division truncates toward zero: a difference of 2500 gives 2, and 999 gives 0,
        // which already counts as expired.
        leftTimes = (citySystemItemVo.ProtectEndTime - TimeManager.Instance.ServerTimeNow) / 1000;
        if (leftTimes <= 0)
        {
            // The loop cancels itself once protection ends, so it stops ticking until
            // CheckProtectTime registers a new one.
            TimerTaskManager.Instance.UnRegister(timerTask);
            if (protectEffectObj != null)
            {
                protectEffectObj.SetActive(false);
            }           
            return;
        }
        protectEffectObj.SetActive(true);
    }

    private void GetProtectEffect()
    {
        if (protectEffectObj == null)
        {
            // The effect is parented to effectParent, so it follows the offset CheckProtectTime
            // gives that object by city type.
            protectEffectObj = ResourceLoader.Instantiate("Effects/YT_pre/Effect_ui_cz_zhao", effectParent);
            protectEffectObj.SetActive(false);
        }
    }

    public void AttachDragObject(UIDraggableCamera draggableCamera)
    {
        // A UIDragCamera is added only if missing, so calling this again just retargets the
        // camera.
        UIDragCamera trigger = GameObjectUtility.GetIfNotAdd<UIDragCamera>(this.gameObject);
        trigger.draggableCamera = draggableCamera;
    }

    private void SetGoName()
    {
        this.name = citySystemItemVo.Id.ToString();
    }

    private void SetPosition()
    {       
        Vector3 vector3 = BigMapCoordinate.Map[citySystemItemVo.BaseData.coordinate_id];
        this.transform.localPosition = vector3;
    }

    private void CityWarFighting(object cityId, object isShow)
    {
        // Event payloads are cast to int and bool, so another payload type throws. The match uses
        // BaseData.id, while SetGoName uses citySystemItemVo.Id.
        if (!((int)cityId).Equals(citySystemItemVo.BaseData.id)) {
            return;
        }
        // When the fight display turns off, protection and flag are refreshed to show the outcome.
        if (!(bool)isShow)
        {
            CheckProtectTime();
            CheckFlagStatus();
        }
        
        // The fight effect is made once on first use and only toggled after that.
        if (transUIdtjiaozhan == null) {
            GameObject NEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIdtjiaozhan", this.gameObject);
            transUIdtjiaozhan = NEffect.transform;
            transUIdtjiaozhan.transform.localPosition = new Vector2(0f,-28f);
        }
        NGUITools.SetActive(transUIdtjiaozhan.gameObject,(bool)isShow);
    }

    public void CheckFlagStatus()
    {
        // The label is cleared first, so a free city or a gang with an empty name shows no letter.
        lblFlag.text = string.Empty;
        spriteFlag.gameObject.SetActive(citySystemItemVo.isHold);
        if (citySystemItemVo.isHold)  //有家族占领
        {
            SetFlagPos(citySystemItemVo.BaseData.type);
            spriteFlag.spriteName = "gonghui-" + citySystemItemVo.GangIcon;
            if (!string.IsNullOrEmpty(citySystemItemVo.GangName))
            {
                // Only the first character of the gang name fits on the flag.
                lblFlag.text = citySystemItemVo.GangName[0].ToString();
            }
            // Resetting to the base coordinate before the +20 shift keeps repeated calls from
            // stacking the offset.
            SetPosition();   //还原位置
            transform.localPosition = new Vector2(transform.localPosition.x,transform.localPosition.y+20);
        }
        else {
            SetPosition();
        }
    }

    private void CityWarCapture(object cityId, object isShow)
    {
        // Unlike CityWarFighting, protection and flag are refreshed whatever isShow is.
        if (!((int)cityId).Equals(citySystemItemVo.BaseData.id))  return;
        CheckProtectTime();
        CheckFlagStatus();
        if (transUIdtgxchengchi02 == null)
        {
            GameObject effect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIdtgxchengchi02", this.gameObject);
            transUIdtgxchengchi02 = effect.transform;
        }
        NGUITools.SetActive(transUIdtgxchengchi02.gameObject, (bool)isShow);
    }

    private void SetFlagPos(int cityType)
    {
        // Type 1, the imperial city, has a larger background, so the flag and icon background sit
        // further out.
        if (cityType == 1)
        {
            spriteFlag.transform.localPosition = new Vector2(0f,-17f);
            spriteIconBg.transform.localPosition = new Vector2(0f,107f);
        }
        else
        {
            spriteFlag.transform.localPosition = new Vector2(0f,-8f);
            spriteIconBg.transform.localPosition = new Vector2(0f, 97f);
        }
    }

    private void SetCityBgByType(int type)
    {
        // A type outside 1 to 4 leaves the background sprite, label position and font size
        // unchanged.
        switch (type)
        {
            case 1:
                spriteCityBg.spriteName = "BG-chengshi-huangcheng";
                lblName.transform.localPosition = new Vector2(0f,36.5f);
                lblName.fontSize = 25;
                break;
            case 2:
                spriteCityBg.spriteName = "BG-chengshi-dacheng";
                lblName.transform.localPosition = new Vector2(0f, 35.7f);
                lblName.fontSize = 18;
                break;
            case 3:
                spriteCityBg.spriteName = "BG-chengshi-zhongcheng";
                lblName.transform.localPosition = new Vector2(0f, 40f);
                lblName.fontSize = 18;
                break;
            case 4:
                spriteCityBg.spriteName = "BG-chengshi-xiaocheng";
                lblName.transform.localPosition = new Vector2(0f, 41f);
                lblName.fontSize = 18;
                break;                         
        }
    }

}
