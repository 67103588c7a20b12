/*
 * Draws one clickable entity per city on the big map and drives what happens when the player or
 * the guide picks a city: the camera moves, the main role walks there, then a city panel, the
 * inner city window or the fight window opens. Initialize builds the entities from
 * GlobalData.CitySystemVo and subscribes to messenger events, and Dispose removes the same
 * listeners. Clicks, mission navigation and guide events set flags and a target city, broadcast a
 * guide trigger or start a walk. OnCameraArrive reads the flags once the camera lands, and
 * OnChangeCurrentCity runs the stored callback once the role reaches targetCity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Game.UI.UICommon;
using Module.Log;
using Module.Pool;
using Module.ResAsset;
using Config;
using Config.ConfigCsvMgr;
using Game.Data;
using Game.Event;
using Game.Manager;
using Game.UI;
using Game.UI.Prefab;
using Priveza;
using Civil.Data;
using Civil.Data.Item;
using Civil.Data.Mission;
using Civil.Data.Player;
using Civil.Data.Scene;
using Civil.Component;
using CityWar;
using Config.City;
using City;


public class SceneCityPanel : WindowLayerBase
{
    /// <summary>
    /// City id used by OnCameraArrive when isShowCityPanel or isEnterCityPanel is set;
    /// OnMoveToTheCity and OnMoveToTheCityPanel write it before broadcasting the guide trigger.
    /// </summary>
    private int innercity;
    /// <summary>
    /// Pending-action flags read and cleared in OnCameraArrive, which checks them in this order:
    /// isShowCityPanel, isEnterCityPanel, then isOpenCityGroup.
    /// </summary>
    private bool isShowCityPanel = false;
    private bool isEnterCityPanel = false;
    private bool isCameraArrive = false;
    /// <summary>
    /// isRoleArrive and isCameraArrive are both reset by ShowCityPanelHandler; isShowing stays true
    /// while WaitShowCityPanel runs so a second camera arrival does not start another one.
    /// </summary>
    private bool isRoleArrive = false;
    private bool isShowing = false;
    private bool isOpenCityGroup = false;
    public static bool lastFightWin = true;

    private GameObject FightPanel;
    private GameObject cityPrefab;
    private GameObject goPanelCityGroup;
    private GameObject CityPanel;
    /// <summary>
    /// City the role is walking toward, or -1 when no walk is pending; OnChangeCurrentCity compares
    /// arrivals against it.
    /// </summary>
    private int targetCity = -1;
    private UILabel lblTarget;
    private FogOfWarPanel bmFog;
    private AutoRoleManager autoRole;
    private GameObject spriteMoveRole;

    /// <summary>
    /// Entities keyed by the same ids as GlobalData.CitySystemVo.CityDictionary; the indexers used
    /// below throw KeyNotFoundException for an id that was not built in SetInitUI.
    /// </summary>
    private Dictionary<int, SceneCityEntity> cityEnities = new Dictionary<int, SceneCityEntity>();

    /// <summary>
    /// actiontype and actionCallBack are written together by GotoTargetCity; OnChangeCurrentCity
    /// invokes the callback only for the enter, sweep, fight and battle types, so a GOTO_CITY walk
    /// runs no callback.
    /// </summary>
    private CityActionType actiontype;
    private Action actionCallBack;
    public BigMapInstance instance;
    private CityPassEffectControl cityPassEffectControl;
    private CityPanelControl CityPanelControl;
    private CityWarWinEffectControl cityWarWinEffectControl;
    private CityRoleControl roleControl;

    public override void Initialize()
    {
        // SetInitUI reads instance, so instance must be assigned before Initialize runs.
        cityPrefab = Find("BigMapCity") as GameObject;
        SetInitUI();

        // Every listener here has a matching RemoveListener in Dispose with the same generic
        // signature; a handler added here without its removal there stays subscribed after the
        // panel is disposed.
        Messenger.AddListener(CitySystemModuleEvent.GC_SHOW_CITY.ToString(), GC_GET_CITY);
        Messenger.AddListener<int>(CitySystemModuleEvent.CITY_DUN_RESULT.ToString(), GC_CITY_DUNGEON_RESULT);
        Messenger.AddListener<CitySystemGroupVo>(CitySystemModuleEvent.UPDATA_EXPLORE.ToString(), GC_EXPLORE);
        Messenger.AddListener<CitySystemDungeonVo>(CitySystemModuleEvent.UPDATE_CITY_STAR.ToString(), GC_UPDATE_CITY_DUN_STAR);
        Messenger.AddListener<CitySystemItemVo>(CitySystemModuleEvent.UPDATE_CITY_INFO.ToString(), GC_UPDATE_CITY_INFO);
        Messenger.AddListener(CitySystemModuleEvent.SHOW_FIGHT_PANEL.ToString(), OnShowFightPanel);//战斗
        Messenger.AddListener<int>(CitySystemModuleEvent.SHOW_CITY_PANEL.ToString(), OnShowCityPanel);            //显示城市面板

        Messenger.AddListener(CitySystemModuleEvent.HIDE_CITY_PANEL.ToString(), HideAllPanel);    //隐藏所有面板
        Messenger.AddListener<int>(CitySystemModuleEvent.ROLE_GO_CITY.ToString(), OnGotoCity);      //新手引导角色移动
        Messenger.AddListener(CitySystemModuleEvent.CITY_CHANGE.ToString(), OnChangeCurrentCity);  //修改当前城市
        //前往自动寻路
        Messenger.AddListener(MissionEvent.CLICK_MISSION_NAV_MOVE.ToString(), OnRoleGotoMission);
        //剧情修改---BigMap
        Messenger.AddListener<int>(MissionEvent.TRIGGER_SHOW_CITY_PROPERTY.ToString(), OnShowCityPanelHandler);

        //鼠标自动点出城市面板
        Messenger.AddListener(NewGuideEvent.NEW_CAMERA_ARRIVE.ToString(), OnCameraArrive);
        //初始化鼠标行为
        Messenger.AddListener(MissionEvent.MISSION_CITY_ENABLE.ToString(), GotoFirstCity);
        //界面切换引导
        Messenger.AddListener("move_camera_to_current_city_and_open_option", OnMoveToRole);
        Messenger.AddListener("move_camera_to_last_city_and_enter", OnMoveToLastCity);
        Messenger.AddListener("move_camera_to_last_city_and_open", OnMoveToLastCityAndOpen);
        Messenger.AddListener(CitySystemModuleEvent.MOVE_LAST_OWNED_CITY_AND_OPEN.ToString(), OnMoveToLastOwnedCityAndOpen);
        Messenger.AddListener<int>(CitySystemModuleEvent.MOVE_TO_THE_CITY.ToString(), OnMoveToTheCity);
        Messenger.AddListener<int>(CitySystemModuleEvent.MOVE_TO_THE_CITY_PANEL.ToString(), OnMoveToTheCityPanel);
        Messenger.AddListener<C3036_GC_PUSH_CITY_ICON>(CityWarEvent.CITYWAR_PUSH_CITY_ICON.ToString(), GC_PUSH_CITY_ICON);
        Messenger.AddListener<CitySystemItemVo>(CitySystemModuleEvent.CITY_OPEN_CITYWAR.ToString(), OnOpenCitywar);
        Messenger.AddListener<CitySystemItemVo>(CitySystemModuleEvent.CITY_OPEN_CITYINNER.ToString(), OnShowInnerCityPanel);
    }

    /// <summary>
    /// Unsubscribes everything Initialize added, in the same order.
    /// </summary>
    public override void Dispose()
    {
        Messenger.RemoveListener(CitySystemModuleEvent.GC_SHOW_CITY.ToString(), GC_GET_CITY);
        Messenger.RemoveListener<int>(CitySystemModuleEvent.CITY_DUN_RESULT.ToString(), GC_CITY_DUNGEON_RESULT);
        Messenger.RemoveListener<CitySystemGroupVo>(CitySystemModuleEvent.UPDATA_EXPLORE.ToString(), GC_EXPLORE);
        Messenger.RemoveListener<CitySystemDungeonVo>(CitySystemModuleEvent.UPDATE_CITY_STAR.ToString(), GC_UPDATE_CITY_DUN_STAR);
        Messenger.RemoveListener<CitySystemItemVo>(CitySystemModuleEvent.UPDATE_CITY_INFO.ToString(), GC_UPDATE_CITY_INFO);
        Messenger.RemoveListener(CitySystemModuleEvent.SHOW_FIGHT_PANEL.ToString(), OnShowFightPanel);//战斗
        Messenger.RemoveListener<int>(CitySystemModuleEvent.SHOW_CITY_PANEL.ToString(), OnShowCityPanel);            //显示城市面板
        Messenger.RemoveListener(CitySystemModuleEvent.HIDE_CITY_PANEL.ToString(), HideAllPanel);    //隐藏所有面板
        Messenger.RemoveListener<int>(CitySystemModuleEvent.ROLE_GO_CITY.ToString(), OnGotoCity);      //新手引导角色移动
        Messenger.RemoveListener(CitySystemModuleEvent.CITY_CHANGE.ToString(), OnChangeCurrentCity);  //修改当前城市
                                                                                                       //前往自动寻路
        Messenger.RemoveListener(MissionEvent.CLICK_MISSION_NAV_MOVE.ToString(), OnRoleGotoMission);
        //剧情修改---BigMap
        Messenger.RemoveListener<int>(MissionEvent.TRIGGER_SHOW_CITY_PROPERTY.ToString(), OnShowCityPanelHandler);

        //鼠标自动点出城市面板
        Messenger.RemoveListener(NewGuideEvent.NEW_CAMERA_ARRIVE.ToString(), OnCameraArrive);
        //初始化鼠标行为
        Messenger.RemoveListener(MissionEvent.MISSION_CITY_ENABLE.ToString(), GotoFirstCity);
        //界面切换引导
        Messenger.RemoveListener("move_camera_to_current_city_and_open_option", OnMoveToRole);
        Messenger.RemoveListener("move_camera_to_last_city_and_enter", OnMoveToLastCity);
        Messenger.RemoveListener("move_camera_to_last_city_and_open", OnMoveToLastCityAndOpen);
        Messenger.RemoveListener(CitySystemModuleEvent.MOVE_LAST_OWNED_CITY_AND_OPEN.ToString(), OnMoveToLastOwnedCityAndOpen);
        Messenger.RemoveListener<int>(CitySystemModuleEvent.MOVE_TO_THE_CITY.ToString(), OnMoveToTheCity);
        Messenger.RemoveListener<int>(CitySystemModuleEvent.MOVE_TO_THE_CITY_PANEL.ToString(), OnMoveToTheCityPanel);
        Messenger.RemoveListener<C3036_GC_PUSH_CITY_ICON>(CityWarEvent.CITYWAR_PUSH_CITY_ICON.ToString(), GC_PUSH_CITY_ICON);
        Messenger.RemoveListener<CitySystemItemVo>(CitySystemModuleEvent.CITY_OPEN_CITYWAR.ToString(), OnOpenCitywar);
        Messenger.RemoveListener<CitySystemItemVo>(CitySystemModuleEvent.CITY_OPEN_CITYINNER.ToString(), OnShowInnerCityPanel);
    }

    /// <summary>
    /// A stored city attack result is replayed each time the panel becomes active.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        //战斗结束飘字效果
        if (GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK != null)
        {
            GetCityWarResult(GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK);
        }
    }

    /// <summary>
    /// Only a win (isWin == 1) shows anything; the effect is queued at SweepReward priority instead
    /// of played at once, and its control is added to this object and initialized the first time a
    /// win is shown.
    /// </summary>
    private void GetCityWarResult(C3036_GC_PUSH_CITY_ATTACK data)
    {
        if (1 == data.isWin)
        {
            //播放胜利界面
            ActionPriorityList.Add(new ActionPriority(UIPriority.SweepReward, () =>
            {
                if (null == cityWarWinEffectControl)
                {
                    cityWarWinEffectControl = gameObject.GetIfNotAdd<CityWarWinEffectControl>();
                    cityWarWinEffectControl.Initialize();
                }
                cityWarWinEffectControl.PlayEffect(data);
            }, gameObject));
        }
    }

    /// <summary>
    /// Caches references from instance, hides any open city panel, then clones the BigMapCity
    /// template once per city in CityDictionary. Each clone is wired to the draggable camera and to
    /// ShowCityTip. Dictionary.Add throws on a key that is already present, so this must run only
    /// once per panel. A null CityDictionary leaves the map without entities.
    /// </summary>
    protected void SetInitUI()
    {
        UnityEngine.Debug.Log("城市初始化");
        roleControl = instance.sceneRolePanel.MainRole;
        bmFog = instance.fogOfWarPanel;
        autoRole = instance.sceneRolePanel;
        spriteMoveRole = instance.mainUIPanel.mainUIProperty.moveRoleObj;
        lblTarget = instance.mainUIPanel.mainUIProperty.lblTarget;
        HideAllPanel();

        if (GlobalData.CitySystemVo.CityDictionary == null)
            return;

        foreach (KeyValuePair<int, CitySystemItemVo> kvp in GlobalData.CitySystemVo.CityDictionary)
        {

            GameObject go = NGUITools.AddChild(gameObject, cityPrefab);
            go.SetActive(true);
            SceneCityEntity city = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<SceneCityEntity>(go);
            city.citySystemItemVo = kvp.Value;
            city.Initialize();
            // City 500028 gets its own collider size and offset; every other city keeps the
            // template's collider.
            if (city.citySystemItemVo.Id == 500028)
            {
                go.GetComponent<BoxCollider>().size = new Vector3(193, 115, 0);
                go.GetComponent<BoxCollider>().center = new Vector3(0, -52, 0);
            }
            city.AttachDragObject(instance.backgroundPanel.DraggableCamera);
            UIEventListener.Get(go).onClick = ShowCityTip;
            cityEnities.Add(kvp.Key, city);
        }
    }

    /// <summary>
    /// Only the cities named in the push re-check their flag; each id must already have an entity.
    /// </summary>
    private void GC_PUSH_CITY_ICON(C3036_GC_PUSH_CITY_ICON data)
    {
        for (int i = 0, length = data.cityIdList.Length; i < length; i++)
        {
            var cityData = data.cityIdList[i];
            cityEnities[cityData.cityId].CheckFlagStatus();
        }
    }

    /// <summary>
    /// Remembers the city and fires the guide trigger; the city panel itself opens later, in
    /// OnCameraArrive.
    /// </summary>
    private void OnMoveToTheCityPanel(int city)
    {
        isShowCityPanel = true;
        innercity = city;

        //依次触发
        Messenger.Broadcast<int>(NewGuideEvent.NEW_INITIATIVE_TRIGGERED.ToString(), city);
    }

    /// <summary>
    /// Same as OnMoveToTheCityPanel, but the camera arrival opens the inner city window instead of
    /// the small panel.
    /// </summary>
    private void OnMoveToTheCity(int city)
    {
        isEnterCityPanel = true;
        innercity = city;
        //依次触发
        Messenger.Broadcast<int>(NewGuideEvent.NEW_INITIATIVE_TRIGGERED.ToString(), city);
    }

    /// <summary>
    /// Walks down from the current city id to the nearest passed city. For example, with current 7
    /// and cities 7 and 6 not passed but 5 passed, it moves to 5. Reaching id 0 stops the search
    /// and moves to 0, and every id along the way must be a key of CityDictionary.
    /// </summary>
    private void OnMoveToLastCity()
    {
        int temp = GlobalData.CitySystemVo.CurrentCity;

        while (!GlobalData.CitySystemVo.CityDictionary[temp].IsPassed)
        {
            if (temp == 0)
                break;
            temp--;
        }

        OnMoveToTheCity(temp);
    }

    /// <summary>
    /// Same downward search as OnMoveToLastCity, but reaching id 0 without a passed city does
    /// nothing, and a match opens the inner city window directly with no camera move.
    /// </summary>
    private void OnMoveToLastCityAndOpen()
    {
        int temp = GlobalData.CitySystemVo.CurrentCity;

        while (!GlobalData.CitySystemVo.CityDictionary[temp].IsPassed)
        {
            if (temp == 0)
                return;
            temp--;
        }
        OnOpenCitywar(GlobalData.CitySystemVo.CityDictionary[temp]);
    }

    /// <summary>
    /// Searches outward from the current city, starting with the current city itself, for one that
    /// is passed, held, CanPraise and whose castellan is not this player. Candidates alternate
    /// below and above: with current 10 the order is 9, 11, 8, 12 and so on. Ids at or below 0 or
    /// at or above 52 are skipped. Once the offset passes the larger of the current id and its
    /// distance to LastestCity, an error tooltip is shown and nothing moves.
    /// </summary>
    private void OnMoveToLastOwnedCityAndOpen()
    {
        int currenctCity = GlobalData.CitySystemVo.CurrentCity;

        int cityId = GlobalData.CitySystemVo.CurrentCity;
        CitySystemItemVo city = GlobalData.CitySystemVo.CityDictionary[cityId];
        int n = 1;
        int offset = -1;
        int max = Math.Max(Math.Abs(currenctCity - GlobalData.CitySystemVo.LastestCity.Id), currenctCity);
        while (!city.IsPassed || !city.isHold || !city.CanPraise || city.CastellanId == GlobalData.PlayerVo.playerId)
        {
            cityId = currenctCity + offset;
            if (Math.Abs(offset) > max)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrWithCharp("lingzhancheng"));
                return;
            }

            n++;
            // n counts tries: an even n flips the offset to positive, and an odd n flips it to
            // negative and one step further, giving -1, +1, -2, +2 and so on.
            if ((n % 2) == 0)
            {
                offset = Math.Abs(offset);
            }
            else
            {
                offset = -(offset + 1);
            }

            // An out-of-range id leaves city unchanged, so the loop condition fails again and the
            // search moves on to the next offset.
            if (cityId <= 0 || cityId >= 52)
                continue;
            city = GlobalData.CitySystemVo.CityDictionary[cityId];
        }

        OnMoveToTheCity(cityId);
    }

    /// <summary>
    /// While the role is walking, the panel targets the walk's end city instead of the one it is
    /// leaving.
    /// </summary>
    private void OnMoveToRole()
    {
        int temp = GlobalData.CitySystemVo.CurrentCity;

        if (roleControl.IsMoving)
            temp = roleControl.End;
        OnMoveToTheCityPanel(temp);
    }

    /// <summary>
    /// Opens the city keyed 52, puts the role at its map coordinate and starts a walk to city 1 as
    /// a GOTO_CITY action, so no callback runs on arrival.
    /// </summary>
    private void GotoFirstCity()
    {
        CitySystemItemVo city = GlobalData.CitySystemVo.CityDictionary[52];
        city.IsOpen = true;
        //////////////////////////走路过去//////////////////// 
        roleControl.transform.localPosition = BigMapCoordinate.Map[city.BaseData.coordinate_id];
        CityMapManager.Instance.AddCity(52);

        actiontype = CityActionType.GOTO_CITY;
        targetCity = 1;
        roleControl.SetPath(52, targetCity);
    }

    /// <summary>
    /// Opens the CityInnerPanel window through WindowStack and hands it the city; the cast assumes
    /// that window type.
    /// </summary>
    private void OnOpenCitywar(CitySystemItemVo city)
    {
        HideAllPanel();
        var bb = WindowStack.Instance.OpenWindow(WindowResId.CityInnerPanel) as CityInnerPanel;
        bb.SetCityInnerData(city);
    }

    /// <summary>
    /// Marks the role as arrived, so a camera arrival with no other pending flag opens the current
    /// city's panel.
    /// </summary>
    private void OnShowCityPanelHandler(int where)
    {
        isRoleArrive = true;

        UnityEngine.Debug.Log("---------OnShowCityPanelHandler------2----------- isRoleArrive " + isRoleArrive);

        Messenger.Broadcast<int>(NewGuideEvent.NEW_INITIATIVE_TRIGGERED.ToString(), where);
    }

    /// <summary>
    /// Handles only the first pending flag that is set and clears it. With none set, the current
    /// city's panel opens only if the role has already arrived and no WaitShowCityPanel is running.
    /// </summary>
    private void OnCameraArrive()
    {
        if (isShowCityPanel)
        {
            isShowCityPanel = false;
            StartCoroutine(WaitShowCityPanel(cityEnities[innercity]));
        }
        else if (isEnterCityPanel)
        {
            isEnterCityPanel = false;
            OnShowInnerCityPanel(GlobalData.CitySystemVo.CityDictionary[innercity]);
        }
        else if (isOpenCityGroup)
        {
            isOpenCityGroup = false;
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BigMapCityController_0"));
        }
        else
        {
            isCameraArrive = true;
            if (isRoleArrive && !isShowing)
            {
                StartCoroutine(WaitShowCityPanel());
            }
        }
    }

    /// <summary>
    /// Does the same as OnOpenCitywar, for the CITY_OPEN_CITYINNER event and for a guided camera
    /// arrival.
    /// </summary>
    private void OnShowInnerCityPanel(CitySystemItemVo city)
    {
        HideAllPanel();
        var bb = WindowStack.Instance.OpenWindow(WindowResId.CityInnerPanel) as CityInnerPanel;
        bb.SetCityInnerData(city);
    }

    /// <summary>
    /// Waits in 0.1 second steps until the UI priority manager is no longer busy, stops big-map
    /// dragging, waits one more step, then shows the given city or, when none is given, the current
    /// city.
    /// </summary>
    private IEnumerator WaitShowCityPanel(SceneCityEntity curCity = null)
    {
        isShowing = true;
        while (SingletonMono<UIPriorityManager>.Instance.busy)
        {
            yield return new WaitForSeconds(0.1f);
        }
        Messenger.Broadcast("bm_switch_drag_big_map", false);
        yield return new WaitForSeconds(0.1f);

        if (curCity == null)
        {
            int curcity = GlobalData.CitySystemVo.CurrentCity;
            ShowCityPanelHandler(cityEnities[curcity]);
        }
        else
        {
            ShowCityPanelHandler(curCity);
        }
        AudioManager.Play(AudioEnum.Audio_City_Window);
        isShowing = false;
    }

    /// <summary>
    /// Arguments come in as object and are cast to int. Unknown cities are ignored, GotoWait may
    /// take over, the current city starts mission navigation in place, and any other city starts a
    /// walk there.
    /// </summary>
    private void OnRoleGotoMission(object cityid, object missionid)
    {
        if (!cityEnities.ContainsKey((int)cityid))
        {
            return;
        }
        if (GotoWait(cityEnities[(int)cityid]))
        {
            return;
        }

        if ((int)cityid == GlobalData.CitySystemVo.CurrentCity)
        {
            Messenger.Broadcast(MissionEvent.MISSION_DO_NAV_MOVE.ToString());
        }
        else
        {
            OnGotoCity((int)cityid);
        }
    }

    /// <summary>
    /// roleType 0 is the main role: its new city is stored and sent with CG_UPDATE_CURRENT_CITY.
    /// Reaching targetCity hides the move tip, plays the map audio and clears the target before the
    /// callback runs, so a callback may start a new walk. roleType 1 passes the arrival to the auto
    /// role manager.
    /// </summary>
    private void OnChangeCurrentCity(object cityId, object roleid, object roleType)
    {
        if ((int)roleType == 0)
        {
            GlobalData.CitySystemVo.CurrentCity = (int)cityId;
            CitySystemDataModel.Instance.CG_UPDATE_CURRENT_CITY((int)cityId);
            if ((int)cityId == targetCity)
            {
                ShowOrHideMoveTip(false);
                Util.Instance.GetBigMapAudio();
                targetCity = -1;
                switch (actiontype)
                {
                    case CityActionType.ENTER_CITY:
                    case CityActionType.SWEEP_CITY:
                    case CityActionType.FIGHT_CITY:
                    case CityActionType.BATTLE_CITY:
                        actionCallBack();
                        break;
                }
            }
        }
        else if ((int)roleType == 1)
        {
            autoRole.RoleArrived((int)roleid);
        }
    }

    /// <summary>
    /// Does nothing when already at the city; otherwise starts a plain GOTO_CITY walk with the
    /// destination name shown in the move tip.
    /// </summary>
    private void OnGotoCity(int cityId)
    {
        if (cityId == GlobalData.CitySystemVo.CurrentCity)
        {
            return;
        }
        HideAllPanel();
        actiontype = CityActionType.GOTO_CITY;
        targetCity = cityId;
        CitySystemItemVo city = GlobalData.CitySystemVo.CityDictionary[targetCity];
        ShowOrHideMoveTip(true);
        lblTarget.text = city.BaseData.name;
        roleControl.SetPath(GlobalData.CitySystemVo.CurrentCity, cityId);
    }

    /// <summary>
    /// Click handler for every city entity. Clicks are ignored while the priority manager is busy
    /// or has queued items. If the clicked city is not passed and the main mission targets a city,
    /// the mission's city is used instead of the clicked one. A closed city shows an error tooltip.
    /// </summary>
    private void ShowCityTip(GameObject go)
    {
        if (SingletonMono<UIPriorityManager>.Instance.busy || SingletonMono<UIPriorityManager>.Instance.ListCount > 0)
        {
            return;
        }

        bool mission_avaliable = GlobalData.MissionDataMng.GetMainMission() != null && GlobalData.MissionDataMng.GetMainMission().where > 0;
        SceneCityEntity mission_city = mission_avaliable ? cityEnities[GlobalData.MissionDataMng.GetMainMission().where] : null;

        SceneCityEntity curCity = go.GetComponent<SceneCityEntity>();
        CitySystemItemVo pro = curCity.citySystemItemVo;

        if (pro == null)
        {
            UnityEngine.Debug.LogError("Error: dont have data about city " + go.name);
        }
        UnityEngine.Debug.Log("显示city信息面板：" + pro.BaseData.name);
        if (pro.IsOpen)
        {
            if (GotoWait((pro.IsPassed || mission_city == null) ? curCity : mission_city))
            {
                return;
            }
            StartCoroutine(WaitShowCityPanel((pro.IsPassed || mission_city == null) ? curCity : mission_city));
        }
        else
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BigMapCityController_1"));
        }

    }

    /// <summary>
    /// Returns true when it has taken over the click. That happens when the city's group is closed,
    /// in which case the camera moves to the group and a tooltip follows on arrival. It also
    /// happens when the city is open but not passed and either no mission is accepted or the first
    /// accepted mission targets this city. It returns false when the normal city panel should show.
    /// </summary>
    private bool GotoWait(SceneCityEntity curCity)
    {
        CitySystemItemVo pro = curCity.citySystemItemVo;
        if (!pro.BelongGroup.IsOpen)
        {
            isOpenCityGroup = true;
            Messenger.Broadcast<int>("move_to_coordinate_by_id", pro.BelongGroup.BaseData.position);
            return true;
        }
        if (!pro.IsPassed && pro.IsOpen)
        {
            List<listMission> missions = GlobalData.MissionDataMng.GCMissionVo.GetMissionByState(GcMissionVo.MissionState_ACCEPT);
            if (missions.Count <= 0)
                return true;
            var currentMission = missions[0].missionId;
            TaskData taskData = GlobalData.MissionDataMng.GetMissionById(currentMission);
            if (!taskData.where.Equals(0) && taskData.where.Equals(pro.Id))
            {
                // Jump event 1004 ends with the guide trigger on arrival; any other jump event
                // hides panels and starts mission navigation on arrival.
                if (taskData.jumpEvent == 1004)
                {
                    HideAllPanel();
                    if (!roleControl.IsMoving && pro.Id == GlobalData.CitySystemVo.CurrentCity)
                    {
                        isRoleArrive = true;
                        //依次触发
                        Messenger.Broadcast<int>(NewGuideEvent.NEW_INITIATIVE_TRIGGERED.ToString(), pro.Id);
                    }
                    else
                    {
                        GotoTargetCity(pro.Id, () =>
                        {

                            isRoleArrive = true;
                            //依次触发
                            Messenger.Broadcast<int>(NewGuideEvent.NEW_INITIATIVE_TRIGGERED.ToString(), pro.Id);
                        });
                    }
                }
                else
                {
                    GotoTargetCity(pro.Id, () =>
                    {
                        HideAllPanel();
                        Messenger.Broadcast(MissionEvent.MISSION_DO_NAV_MOVE.ToString());
                    });
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Resets both arrival flags and builds the CityPanel under the City layer root on first use.
    /// It caches the panel's GameObject so HideAllPanel can hide it later, then shows it for the
    /// given city.
    /// </summary>
    public void ShowCityPanelHandler(SceneCityEntity curCity)
    {
        isRoleArrive = false;
        isCameraArrive = false;
        HideAllPanel();
        if (this.CityPanelControl == null)
        {
            this.CityPanelControl = WindowLayer.Builder<CityPanelControl>("UI/CitySystem/CityPanel", WindowLayerDefinition.City);
            GameObjectUtility.AddGameObject(LayerHolder.GetLayerRootObject(WindowLayerDefinition.City), this.CityPanelControl.gameObject);
            this.CityPanelControl.Initialize();
            CityPanel = this.CityPanelControl.gameObject;
        }
        this.CityPanelControl.ShowPanel(curCity);

        CityPanel.SetActive(true);
        this.CityPanelControl.ShowButton();
    }

    ///--------------------------------city egde-------------------------

    private void GC_CITY_DUNGEON_RESULT(int cityId)
    {
        // The server-result handlers below refresh only the entity the message refers to;
        // GC_GET_CITY refreshes all of them.
        cityEnities[cityId].UpdateUI();
    }

    /// <summary>
    /// Rebuilds the city map first, then refreshes the first city of the explored group.
    /// </summary>
    private void GC_EXPLORE(CitySystemGroupVo groupVo)
    {
        CityMapManager.Instance.InitMap();
        cityEnities[groupVo.FirstCity().Id].UpdateUI();
    }

    /// <summary>
    /// Handles the full city list. The map is rebuilt before the role is placed, the fog and other
    /// players are set up, and a move to the current city is broadcast. If PassCity is set, the
    /// pass effect plays on that city's entity before every entity is refreshed.
    /// </summary>
    private void GC_GET_CITY()//City协议返回 
    {
        CityMapManager.Instance.InitMap();
        ShowRolePosition();
        bmFog.Init();
        autoRole.AddNewPlayer();
        Messenger.Broadcast(CitySystemModuleEvent.MOVE_LAST_OWNED_CITY.ToString(), GlobalData.CitySystemVo.CurrentCity);

        if (GlobalData.CitySystemVo.PassCity != null)
        {
            if (null == cityPassEffectControl)
            {
                cityPassEffectControl = gameObject.GetIfNotAdd<CityPassEffectControl>();
                cityPassEffectControl.Initialize();
            }
            cityPassEffectControl.Play(cityEnities[GlobalData.CitySystemVo.PassCity.Id].transform);
        }
        foreach (var city in cityEnities)
        {
            city.Value.UpdateUI();
        }

    }

    /// <summary>
    /// Snaps the role to the current city's coordinate with no walk and clears the move tip.
    /// </summary>
    private void ShowRolePosition()
    {
        CitySystemItemVo cityVo = GlobalData.CitySystemVo.CityDictionary[GlobalData.CitySystemVo.CurrentCity];
        roleControl.transform.localPosition = BigMapCoordinate.Map[cityVo.BaseData.coordinate_id];
        ShowOrHideMoveTip(false);
        lblTarget.text = cityVo.BaseData.name;
    }

    private void GC_UPDATE_CITY_DUN_STAR(CitySystemDungeonVo dungeonVo)
    {
        cityEnities[dungeonVo.BelongCity.Id].UpdateUI();
    }

    private void GC_UPDATE_CITY_INFO(CitySystemItemVo cityvVo)
    {
        cityEnities[cityvVo.Id].UpdateUI();
    }

    private void OnShowCityPanel(int curcity)
    {
        ShowCityPanelHandler(cityEnities[curcity]);
    }

    /// <summary>
    /// Shows or hides the moving-role indicator, starting its Run animation when an Animator is
    /// found, and adds or removes the move role in the main UI.
    /// </summary>
    private void ShowOrHideMoveTip(bool isShow)
    {
        spriteMoveRole.gameObject.SetActive(isShow);
        Animator roleAnimator = instance.mainUIPanel.mainUIProperty.spMoveRoleAnim.GetComponentInChildren<Animator>();
        if (roleAnimator != null)
        {
            roleAnimator.Play("Run");
        }
        if (isShow)
        {
            instance.mainUIPanel.mainUIProperty.UpdateMoveRole();
        }
        else
        {
            instance.mainUIPanel.mainUIProperty.RemoveMoveRole();
        }
    }

    /// <summary> 
    /// 战斗
    /// </summary>
    /// <param name="city"></param>
    private void OnShowFightPanel(object city, object index)
    {
        HideAllPanel();
        GotoTargetCity(((CitySystemItemVo)city).Id, () =>
        {
            HideAllPanel();
            var bb = WindowStack.Instance.OpenWindow(WindowResId.CityFightPanel) as CityFightPanel;
            bb.ShowFightPanel((CitySystemItemVo)city, (int)index);
        });
    }

    /// <summary>
    /// Runs callAction at once when the role is standing still at Id. Otherwise it stores the
    /// callback with FIGHT_CITY, so OnChangeCurrentCity runs it on arrival, and starts the walk
    /// from the current city. Only one callback is kept, so a second call before arrival replaces
    /// the first.
    /// </summary>
    private void GotoTargetCity(int Id, Action callAction)
    {

        if (!roleControl.IsMoving && Id == GlobalData.CitySystemVo.CurrentCity)
        {
            callAction();
            return;
        }
        CitySystemItemVo city = GlobalData.CitySystemVo.CityDictionary[Id];
        ShowOrHideMoveTip(true);
        lblTarget.text = city.BaseData.name;

        actiontype = CityActionType.FIGHT_CITY;
        targetCity = Id;
        actionCallBack = callAction;
        roleControl.SetPath(GlobalData.CitySystemVo.CurrentCity, Id);
    }

    /// <summary>
    /// Hides only the small city panel; windows opened through WindowStack are not affected.
    /// </summary>
    private void HideAllPanel()
    {
        if (CityPanel != null)
        {
            CityPanel.SetActive(false);
        }
    }
}
