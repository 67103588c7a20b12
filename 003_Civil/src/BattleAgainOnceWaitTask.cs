/*
 * Runs the "fight again" flow after a delay, on its own GameObject that survives a scene change.
 * WaitTask stores the battle type and uses Invoke to call SendMsg later. SendMsg asks for the city
 * scene, broadcasts the result-window removal, stores a retry callback in
 * GlobalData.StartFightFun, sets GameCommonValue.Battle, clears the window queue and records the
 * lineup panel as LastSceneWindow, then destroys its own object. The static IsHasBattleAgain
 * decides which battle types get a retry button, and it accepts exactly the two types that SendMsg
 * handles.
 */
using System;
using UnityEngine;

public class BattleAgainOnceWaitTask : MonoBehaviour
{
    private int battleType = 0;

    public static bool IsHasBattleAgain(int battleType)
    {
        switch (battleType)
        {
            case 10003://国王作战
            case 10009://朝拜国王战斗结果界面也增加再战一回的按钮
                return true;
            default:
                return false;
        }
    }

    void Awake()
    {
        // Keeps this helper alive across scene loads, so it can still run SendMsg and its own
        // Destroy after EnterScene switches scenes.
        DontDestroyOnLoad(gameObject);
    }

    public void WaitTask(float delay, int battleType)
    {
        this.battleType = battleType;
        // Invoke finds SendMsg by its name string, so renaming that method would stop the retry
        // with no compile error.
        Invoke("SendMsg", delay);
    }

    void SendMsg()
    {
        switch (battleType)
        { 
            case 10009:
                SingletonMono<GameController>.Instance.EnterScene(SceneDefinition.CityScene);
                //关闭结算界面
                Messenger.Broadcast(GameEvent.UI_REMOVE_PRINT_WINDOW.ToString());
                //朝拜国王-再战一回
                GlobalData.StartFightFun = new Action(FightAgain);
                GameCommonValue.Battle = BattleType.MEETKING;
                Messenger.Broadcast(CitySystemModuleEvent.BATTLE.ToString());
                WindowQueueManager.Instance.Clear();
                ApplicationGlobal.gameController.LastSceneWindow = WindowResId.BattleLineupPanel;
                break;
            case 10003:
                SingletonMono<GameController>.Instance.EnterScene(SceneDefinition.CityScene);
                //关闭结算界面
                Messenger.Broadcast(GameEvent.UI_REMOVE_PRINT_WINDOW.ToString());
                //挑战国王-再战一回
                GlobalData.StartFightFun = new Action(FightCallFun);
                GameCommonValue.Battle = BattleType.COUNTRY_KING;
                Messenger.Broadcast(CitySystemModuleEvent.BATTLE.ToString());
                WindowQueueManager.Instance.Clear();
                ApplicationGlobal.gameController.LastSceneWindow = WindowResId.BattleLineupPanel;
                break;
        }
        // Any other battle type sends nothing, but the helper object is still removed after 0.1
        // seconds.
        Destroy(this.gameObject, 0.1f);
    }

    void FightAgain()
    {
        CitySystemDataModel.Instance.CG_CITY_DUNGEON(GlobalData.CitySystemVo.CurrentDungeon.BaseData.id);
    }

    public void Fight(bool b = true)
    {
        // With b true, the retry callback is stored and the lineup panel is opened. With b false,
        // the fight request for the selected fort is sent at once.
        if (b)
        {
            GlobalData.StartFightFun = new Action(FightCallFun);
            GameCommonValue.Battle = BattleType.COUNTRY_KING;
            WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel);
        }
        else
        {
            //直接挑战
            CruciataModel.Instance.CG_REQUEST_FIGHT(GlobalData.CruciataVO.selectFortId);
        }
    }

    void FightCallFun()
    {
        //挑战国王-再战一回
        CruciataModel.Instance.CG_REQUEST_FIGHT(GlobalData.CruciataVO.selectFortId);
    }
}
