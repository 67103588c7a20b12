/*
 * Fills the window queue table. Each entry maps a window source type to a WindowQueue made of
 * steps to run plus a condition path, and registers it with WindowQueueManager. Most entries come
 * from RegisterGoto, a one-step queue that opens a window. The house shop entry chains a scene
 * switch with a window open, and two windows are registered as exceptions. Several source types
 * share one target window; for example, OtherStore and StorePanel both open StorePanel.
 */
using UnityEngine;
using System.Collections.Generic;


public class WindowQueueRegister
{
    public static void Initialize()
    {
        // The 22 calls below pair a source type with the window it opens. The pairing comes from
        // the arguments, not the names, so CityAttack_TownBattle opens CityDiscoveryPanel.
        RegisterGoto(WindowSourceType.CruciataPanel, WindowResId.CruciataPanel);        
        RegisterGoto(WindowSourceType.BigSailPanel, WindowResId.BigSailPanel);
        RegisterGoto(WindowSourceType.QualifyingPanel, WindowResId.QualifyingPanel);
        RegisterGoto(WindowSourceType.CardBagPanel, WindowResId.CardBagPanel); 
        RegisterGoto(WindowSourceType.GangPanel, WindowResId.GangPanel);
        RegisterGoto(WindowSourceType.VipWindow, WindowResId.VipPanel);
        RegisterGoto(WindowSourceType.ActivityPanel, WindowResId.ActivityPanel);
        RegisterGoto(WindowSourceType.ScoopDiamondPanel, WindowResId.ScoopDiamondPanel);
        RegisterGoto(WindowSourceType.PyramidMap,  WindowResId.PyramidMapPanel);
        RegisterGoto(WindowSourceType.ColosseumPanel, WindowResId.ColosseumPanel);
        RegisterGoto(WindowSourceType.VipShopPanel, WindowResId.VipShopPanel);
        RegisterGoto(WindowSourceType.EscortCenter, WindowResId.EscortPanel);
        RegisterGoto(WindowSourceType.CruciataShadowPanel, WindowResId.CruciataShadowPanel );
        RegisterGoto(WindowSourceType.CitySweepPanel, WindowResId.CitySweepPanel );
        RegisterGoto(WindowSourceType.StorePanel, WindowResId.StorePanel);
        RegisterGoto(WindowSourceType.CityDiscoveryPanel, WindowResId.CityDiscoveryPanel);
        RegisterGoto(WindowSourceType.OtherStore, WindowResId.StorePanel);
        RegisterGoto(WindowSourceType.GangIst, WindowResId.GangPanel);
        RegisterGoto(WindowSourceType.CityAttack_TownBattle, WindowResId.CityDiscoveryPanel);
        RegisterGoto(WindowSourceType.CityReset_TownReset, WindowResId.CitySweepPanel);
        RegisterGoto(WindowSourceType.RisingSun_MainPanel, WindowResId.CruciataPanel);
        RegisterGoto(WindowSourceType.SailWar_MainPanel, WindowResId.BigSailPanel);
        //房屋商店触发
        RegisterHouseShop();

        //异常情况，不需要走跳转
        RegisterExceptiond();
    }

    private static void RegisterGoto(WindowSourceType windSourceType, WindowRes windowResId)
    {
        // The queue step opens the window with lastWindow false. The condition path is an open of
        // the same window, with lastWindow left unset.
        WindowQueue windowQueue = new WindowQueue();
        WindowQueuePath queuePath = new WindowQueuePath();
        queuePath.EventType = WindowEventType.OpenWindow;
        queuePath.window = windowResId;
        queuePath.lastWindow = false;
        windowQueue.AddQueuePath(queuePath);

        WindowQueuePath conditionPath = new WindowQueuePath();
        conditionPath.EventType = WindowEventType.OpenWindow;
        conditionPath.window = windowResId;
        windowQueue.AddConditionPath(conditionPath);

        WindowQueueManager.Instance.Register(windSourceType, windowQueue);
    }

    private static void RegisterHouseShop()
    {
        WindowQueue windowQueue = new WindowQueue();
        WindowQueuePath queuePath = new WindowQueuePath();
        // The steps run in order: switch to the household scene, then open HouseStorePanel.
        queuePath.EventType = WindowEventType.SwitchScene;
        queuePath.NextSceneDefine = SceneDefinition.SCENE_HOUSEHOLD;
        windowQueue.AddQueuePath(queuePath);

        WindowQueuePath queuePath1 = new WindowQueuePath();
        queuePath1.EventType = WindowEventType.OpenWindow;
        queuePath1.window = WindowResId.HouseStorePanel;
        windowQueue.AddQueuePath(queuePath1);


        // The condition is a scene switch from the household scene to the city scene.
        WindowQueuePath conditionPath = new WindowQueuePath();
        conditionPath.EventType = WindowEventType.SwitchScene;
        conditionPath.LastSceneDefine = SceneDefinition.SCENE_HOUSEHOLD;
        conditionPath.NextSceneDefine = SceneDefinition.CITY_SCENE;
        windowQueue.AddConditionPath(conditionPath);

        WindowQueueManager.Instance.Register(WindowSourceType.HouseStorePanel, windowQueue);
    }

    //注册不要支援商店的界面
    private static void RegisterExceptiond()
    {
        List<WindowRes> _listRec = new List<WindowRes>();
        _listRec.Add(WindowResId.GoldenTouchPanel);
        _listRec.Add(WindowResId.ShopPanel);


        // Each listed window, GoldenTouchPanel and ShopPanel, is passed to RegisterException.
        for (int i = 0; i < _listRec.Count; i++)
        {
            WindowQueueManager.Instance.RegisterException(_listRec[i]);
        }
    } 
}
