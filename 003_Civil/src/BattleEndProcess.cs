/*
 * Final battle stage with no listeners or state of its own: starting it completes it immediately,
 * which fires its completion callback and starts any children.
 */
using UnityEngine;
/// <summary>
/// 战斗结束阶段
/// </summary>
public class BattleEndProcess : BattleProcessBase
{

    protected override void onCompleteProcess()
    {
    }

    protected override void onDispose()
    {
    }

    protected override void onInit()
    {
    }

    protected override void onNetDisconnect()
    {
    }

    protected override void onNetRecover()
    {
    }

    protected override void onStartProcess()
    {
        CompleteProcess();
    }

}
