/*
 * Battle initialization stage with no listeners or state of its own: starting it completes it
 * immediately, running its completion callback and then starting its children.
 */
using UnityEngine;
/// <summary>
/// 战斗初始化阶段
/// </summary>
public class BattleInitProcess : BattleProcessBase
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
