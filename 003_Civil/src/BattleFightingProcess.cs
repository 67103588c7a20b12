/*
 * Running stage of a battle. Init registers two protocol handlers and Dispose removes them. One
 * handler completes the stage when its message arrives. The other passes a battle-info reply to
 * the troop, card-UI and guide recovery helpers, then hides loading. On disconnect it shows
 * loading and resumes the PVE panel; on reconnect it requests battle info, which that same handler
 * receives.
 */
using Divine;
using SLua;
/// <summary>
/// 战斗进行阶段
/// </summary>
public class BattleFightingProcess : BattleProcessBase
{
    protected override void onCompleteProcess()
    {
    }

    protected override void onDispose()
    {
        Messenger.RemoveListenerProtocol(20041032.ToString(), GC_FIGHT_INIT_END);
        Messenger.RemoveListenerProtocol(20041069.ToString(), GC_GET_BATTLE_INFO);
        Logger.defaultLogger.Debug("battle fighting process : onDispose");
    }

    protected override void onInit()
    {
        Messenger.AddListenerProtocol(20041032.ToString(), GC_FIGHT_INIT_END);
        Messenger.AddListenerProtocol(20041069.ToString(), GC_GET_BATTLE_INFO);
        Logger.defaultLogger.Debug("battle fighting process : onInit");
    }

    protected override void onNetDisconnect()
    {
        // This is the same guide check battleRecover uses, so loading is shown and hidden under
        // one condition.
        if (!GlobalData.SceneVo.HasBattleGuide)
        {
            Messenger.Broadcast(BattleEvent.SHOWLOAD.ToString());
            WarInstance wi = ApplicationGlobal.gameController.GetSceneInstance() as WarInstance;
            if (wi != null && wi.mainUIBattlePanel != null && wi.mainUIBattlePanel.mainUIRightPvePanel != null)
            {
                wi.mainUIBattlePanel.mainUIRightPvePanel.OnBattleResume();
            }
        }
    }

    protected override void onNetRecover()
    {
        FightModel.Instance.CG_GET_BATTLE_INFO();
    }

    protected override void onStartProcess()
    {
        //默认推动
        GlobalData.IsHandclasp = true;
        // A guide opens only once the battle has started and the guide id is positive.
        if (GlobalData.IsBattleStart && FightModel.Instance.guideId > 0)
        {
            FightModel.Instance.OpenBattleGuide(FightModel.Instance.guideId);
        }
    }

    void GC_FIGHT_INIT_END(object obj)
    {
        CompleteProcess();
    }
    /// <summary>
    /// The helpers are created once per stage and reused for every battle-info reply.
    /// </summary>
    BattleTroopRecover troopReceover = new BattleTroopRecover();
    BattleUIRecover uiCardReceover = new BattleUIRecover();
    BattleGuideRecover guideRecover = new BattleGuideRecover();
    void GC_GET_BATTLE_INFO(object obj)
    {
        C2004_GC_GET_BATTLE_INFO vo = obj as C2004_GC_GET_BATTLE_INFO;
        // Recovery data applies only on status 0, but battleRecover runs for any status, so
        // loading is hidden either way.
        if (vo.status == 0)
        {
            troopReceover.SetData(vo);
            uiCardReceover.SetData(vo);
            guideRecover.SetData(vo);
        }
        battleRecover();
    }

    void battleRecover()
    {
        if (!GlobalData.SceneVo.HasBattleGuide)
        {
            Messenger.Broadcast(BattleEvent.HIDELOAD.ToString());
        }
    }
}
