/*
 * Opening battle stage. Starting it sends the handclasp request, and reconnecting sends it again.
 * The GC_STAND_TO handler registered in Init completes the stage when the reply arrives.
 */
using Divine;
/// <summary>
/// 战斗开始阶段
/// </summary>
public class BattleStartProcess : BattleProcessBase
{
    protected override void onCompleteProcess()
    {
    }

    protected override void onDispose()
    {
        Messenger.RemoveListenerProtocol(20041028.ToString(), GC_STAND_TO);
    }

    protected override void onInit()
    {
        Messenger.AddListenerProtocol(20041028.ToString(), GC_STAND_TO);
    }

    protected override void onNetDisconnect()
    {
        
    }

    protected override void onNetRecover()
    {
        FightModel.Instance.ReqHandclasp();
    }

    protected override void onStartProcess()
    {
        FightModel.Instance.ReqHandclasp();
    }

    void GC_STAND_TO(object val)
    {
        C2004_GC_STAND_TO vo = val as C2004_GC_STAND_TO;
        // Status 0 completes the stage. Status 30003 completes it and then requests full battle
        // info. Any other status leaves the stage running.
        if (vo.status == 0)
        {
            CompleteProcess();
        }
        /// 重新请求 数据
        else if (vo.status == 30003)
        {
            CompleteProcess();
            FightModel.Instance.CG_GET_BATTLE_INFO();
        }
    }
}
