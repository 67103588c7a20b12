/*
 * Base for battle stages arranged as a tree. Completing a stage starts each of its children in the
 * order they were added, so stages chain one after another. Init and Dispose recurse through the
 * whole tree, and isInitFinish makes onInit and onDispose run once per init cycle. Disconnect and
 * reconnect notices also pass down the tree, but only stages that are running get their hooks
 * called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 战斗阶段基类
/// </summary>
public abstract class BattleProcessBase:IProcessBase
{

    #region abstract
    /// <summary>
    /// 初始化阶段数据-调用一次
    /// </summary>
    protected abstract void onInit();
    /// <summary>
    /// 销毁阶段数据-调用一次
    /// </summary>
    protected abstract void onDispose();
    /// <summary>
    /// 运行阶段数据-调用一次
    /// </summary>
    protected abstract void onStartProcess();
    /// <summary>
    /// 结束阶段数据-调用一次
    /// </summary>
    protected abstract void onCompleteProcess();
    /// <summary>
    /// 调用断线广播
    /// </summary>
    protected abstract void onNetDisconnect();
    /// <summary>
    /// 调用断线重连广播
    /// </summary>
    protected abstract void onNetRecover();
    #endregion

    /// <summary>
    /// 该阶段结束的回调
    /// </summary>
    public Action OnCompleteAction;
    /// <summary>
    /// Stages started after this one completes; AddChild returns the parent so calls can be
    /// chained.
    /// </summary>
    protected List<BattleProcessBase> childList = new List<BattleProcessBase>();

    #region 基础控制接口
    /// <summary>
    /// 初始化是否完成
    /// </summary>
    protected bool isInitFinish{get;private set;}
    /// <summary>
    /// 是否正在执行
    /// </summary>
    protected bool isRunning{get;private set;}

    /// <summary>
    /// 完成阶段逻辑
    /// </summary>
    public void CompleteProcess()
    {
        // Completing a stage that is not running does nothing, so a repeated completion message
        // cannot fire the callback or restart children again.
        if(!isRunning)return;
        onCompleteProcess();
        if(OnCompleteAction != null)
        {
            OnCompleteAction();
        }
        isRunning = false;
        // Children start only after this stage's callback has run.
        for(int i=0;i<childList.Count;i++)
        {
            childList[i].StartProcess();
        }
    }

    /// <summary>
    /// 启动阶段逻辑
    /// </summary>
    public void StartProcess()
    {
        if(isRunning)return;
        // Init runs before the running flag is set, so a stage started without an explicit Init
        // still registers its listeners before onStartProcess.
        Init();
        isRunning = true;
        onStartProcess();
    }

    public void NetDisconnect()
    {
        if(isRunning)
        {
            onNetDisconnect();
        }
        for(int i=0;i<childList.Count;i++)
        {
            childList[i].NetDisconnect();
        }
    }
    public void NetRecover()
    {
        if(isRunning)
        {
            onNetRecover();
        }
        for(int i=0;i<childList.Count;i++)
        {
            childList[i].NetRecover();
        }
    }

    /// <summary>
    /// 初始化阶段数据
    /// </summary>
    public BattleProcessBase Init()
    {
        if(!isInitFinish)
        {
            onInit();
            isInitFinish = true;
        }

        for(int i=0;i<childList.Count;i++)
        {
            childList[i].Init();
        }

        return this;
    }

    public BattleProcessBase AddChild(BattleProcessBase child)
    {
        childList.Add(child);
        return this;
    }

    public void Dispose()
    {
        for(int i=0;i<childList.Count;i++)
        {
            childList[i].Dispose();
        }
        // Children are disposed first. onDispose runs only if onInit ran, and clearing the flag
        // lets a later Init register again.
        if(isInitFinish)
        {
            onDispose();
        }
        isInitFinish = false;
    }
    #endregion
}
