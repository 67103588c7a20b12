/*
 * Runs one group of newbie-guide actions described by a JSON object, driven by TimerTaskManager
 * callbacks rather than by frame updates. Run cancels pending timers, loads the "timer" delay and
 * the "data" array, registers listeners and schedules RunNextAction. Each RunNextAction call reads
 * one action, advances actionIndex and hands it to the subclass's RunCurAction. The subclass calls
 * RunNextAction again when the action completes. When every action has run, OnDone clears
 * listeners and timers and raises OnStepFinish, either at once or after the delay. OnStart binds
 * the effect delegates to a BattleGuidePanel on the same GameObject, so that component must be
 * present.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Civil.Modules.Battle.Misc;
using SimpleJson;

/// <summary>
/// 新手引导动作抽象基类
/// </summary>
public abstract class BasicAction : MonoBehaviour
{
    /// <summary>
    /// Delay read from "timer" in Run; when above zero, OnDone registers the finish broadcast with
    /// TimerTaskManager using this value instead of calling it directly.
    /// </summary>
    protected int timer = 0;
    protected TimerTask doneTimerTask;
    protected TimerTask startRuntActionTimerTase;
    /// <summary>
    /// Index of the next action to read; after action k has started it equals k+1, so equality with
    /// actionCount marks the group as finished.
    /// </summary>
    protected int actionIndex;
    protected int actionCount;
    private int guidId;
    private int setpIndex;
    protected JsonArray actionList;
    protected JsonObject curAction;
    /// <summary>
    /// Net count of InitEventListeners calls minus RemoveEventListeners calls; Run registers only
    /// when it is zero or below, and OnClear and OnDestroy remove only when it is above zero.
    /// </summary>
    private int logicCheck = 0;
    public PlayTrackEffectDelegate PlayTrackEffect;
    /// <summary>
    /// 终止轨迹箭头特效
    /// </summary>
    public StopTrackEffectDelegate StopTrackEffect;
    /// <summary>
    /// 显示镂空特效
    /// </summary>
    public ShowCircleMaskEffectDelegate ShowCircleMaskEffect;
    /// <summary>
    /// 提示框指引
    /// </summary>
    public ShowTipDialogGuideDelegate ShowTipDialogGuide;
    /// <summary>
    /// 动作结束回调
    /// </summary>
    public GuideStepsFinishDelegate OnStepFinish;
    /// <summary>
    /// 点击演示
    /// </summary>
    public ShowSelectRectEffectDeleagte ShowSelectRectEffect;
    public System.Action LockeOp;
    public System.Action UnLockeOp;
    public delegate void PlayTrackEffectDelegate(Vector3 start, Vector3 end, Vector2 size, bool loop = true);

    public delegate void StopTrackEffectDelegate();

    public delegate CircleMaskEffect ShowCircleMaskEffectDelegate(Vector2 pos1, Vector2 size1, Vector2 pos2, Vector2 size2);

    public delegate TipDialogGuide ShowTipDialogGuideDelegate(Vector2 pos, string content, bool isLeft);

    public delegate Vector3 WorldToScreenPointDelegate(Vector3 pos);
    /// <summary>
    /// 某一动作组完成执行后报告
    /// </summary>
    /// <param name="guidId">动作组编号</param>
    /// <param name="stepsIndex">动作组中的动作index</param>
    public delegate void GuideStepsFinishDelegate(int guidId, int stepsIndex);

    public delegate SelectRectEffect ShowSelectRectEffectDeleagte(Vector3 pos, Vector2 size, string talkStr, bool isLeft);
    protected abstract void RunCurAction();

    void Start()
    {
        OnStart();
    }
    protected virtual void OnStart()
    {
        // Subclasses that override OnStart must call this base version, or the delegates stay null
        // and the guide shows nothing.
        BattleGuidePanel panel = gameObject.GetComponent<BattleGuidePanel>();
        PlayTrackEffect = panel.ShowTrackEffect;
        StopTrackEffect = panel.HidAllEffect;
        ShowTipDialogGuide = panel.ShowTipDialogGuide;
        ShowCircleMaskEffect = panel.ShowCircleMaskEffect;
        ShowSelectRectEffect = panel.ShowSelectRectEffect;
        LockeOp = panel.LockeOp;
        UnLockeOp = panel.UnLockeOp;
    }
    protected void PlayAudio(int audioId)
    {
        // Ids of zero or below mean "no sound"; the id's string form is the AudioManager key.
        if (audioId > 0)
        {
            AudioManager.Play(audioId.ToString());
        }
    }

    /// <summary>
    /// 注册动作事件
    /// </summary>
    protected virtual void InitEventListeners()
    {
        // The post-increment compares the old value, so calls made while the counter is 0 or 1
        // pass and one made while it is already 2 throws. Overrides must call base to keep the
        // count.
        if (logicCheck++ > 1)
        {
            throw new Exception("重复添加事件");
        }
    }
    /// <summary>
    /// 移除动作事件
    /// </summary>
    protected virtual void RemoveEventListeners()
    {
        logicCheck--;
    }
    /// <summary>
    /// 动作组完成执行后执行结束函数
    /// </summary>
    protected virtual void OnDone()
    {
        // Listeners and pending timers are removed before the new done timer is registered, so the
        // OnClear call cannot cancel the timer created just below.
        OnClear();
        if (timer > 0)
        {
            doneTimerTask = TimerTaskManager.Instance.Register(BroadcastMessenger, timer);
        }
        else
        {
            BroadcastMessenger();
        }
    }
    /// <summary>
    /// 动作组完成执行后执行广播，动作进度控制人Broadcast
    /// </summary>
    private void BroadcastMessenger()
    {
        // Dispose nulls this delegate, so a delayed broadcast that fires after destruction does
        // nothing.
        if (OnStepFinish != null)
        {
            OnStepFinish(guidId, setpIndex);
        }
    }
    void OnDestroy()
    {
        // Dispose drops the delegates first; listeners are then removed only if a group is still
        // registered, so the count never goes below zero here.
        Dispose();
        if (logicCheck > 0)
            RemoveEventListeners();
    }
    /// <summary>
    /// 释放资源
    /// </summary>
    protected virtual void Dispose()
    {
        PlayTrackEffect = null;
        StopTrackEffect = null;
        ShowCircleMaskEffect = null;
        ShowTipDialogGuide = null;
        OnStepFinish = null;
        ShowSelectRectEffect = null;
    }

    /// <summary>
    /// 开始执行动作组
    /// </summary>
    /// <param name="guideId">动作组ID</param>
    /// <param name="jd">动作数据对象</param>
    public virtual void Run(int guideId, JsonObject jd)
    {
        // A restart cancels the previous group's pending finish broadcast and first-action timer,
        // so the old group neither reports nor runs into the new one.
        TimerTaskManager.Instance.UnRegister(doneTimerTask);
        TimerTaskManager.Instance.UnRegister(startRuntActionTimerTase);

        this.guidId = guideId;
        // The value is parsed from its string form, so a non-integer "timer" makes int.Parse
        // throw.
        timer = int.Parse(jd["timer"].ToString());
        actionList = (JsonArray)jd["data"];
        // The index left by the previous group is reset before the first action is read;
        // RunNextAction reads it again from index 0.
        actionIndex = 0;
        // Reading index 0 needs "data" to hold at least one action; an empty array fails here.
        curAction = (JsonObject)actionList[this.actionIndex];
        actionCount = actionList.Count;
        if (logicCheck <= 0)
            InitEventListeners();
        TimerTaskManager.Instance.UnRegister(startRuntActionTimerTase);
        // The first action starts 0.1 later through RunNextAction, after Run has returned with
        // listeners in place.
        startRuntActionTimerTase = TimerTaskManager.Instance.Register(RunNextAction, 0.1f);
    }
    /// <summary>
    /// 清除引导动作组
    /// </summary>
    public void Clear()
    {
        // Acts only when a group is loaded; because actionCount is set to 0 below, a second Clear
        // does nothing.
        if (actionCount > 0 && actionIndex <= actionCount)
        {
            OnClear();
            actionIndex = 0;
            actionCount = 0;
            actionList = null;
        }
    }
    /// <summary>
    /// 清除动作组次要逻辑
    /// </summary>
    protected virtual void OnClear()
    {
        if (logicCheck > 0) RemoveEventListeners();
        TimerTaskManager.Instance.UnRegister(startRuntActionTimerTase);
        TimerTaskManager.Instance.UnRegister(doneTimerTask);
    }

    /// <summary>
    /// 执行动作组中下一个动作
    /// </summary>
    protected virtual void RunNextAction()
    {
        // Example with three actions: calls read indexes 0, 1 and 2, and the fourth call sees 3 ==
        // 3 and finishes the group.
        if (actionIndex == actionCount)
        {
            OnDone();
        }
        else
        {
            curAction = (JsonObject)actionList[this.actionIndex];
            actionIndex++;
            RunCurAction();
        }
    }
    /// <summary>
    /// 将地图场景中某点的position转换为UI空间中的position
    /// </summary>
    /// <param name="mapPos">地图场景中某点的position</param>
    /// <returns></returns>
    protected Vector3 MapToUIPosition(Vector3 mapPos)
    {
        // The map point goes to screen pixels through the scene camera, then back to world space
        // through the UI camera; z is zeroed to keep it on the UI plane.
        Vector3 pos = SceneManager.Instance.SceneCamera.WorldToScreenPoint(mapPos);
        Vector3 posToUI = SceneManager.Instance.UICamera.ScreenToWorldPoint(pos);
        posToUI.z = 0f;
        return posToUI;
    }
    /// <summary>
    /// 将地图场景中某点的position转换为屏幕空间中的position
    /// </summary>
    /// <param name="mapPos">地图场景中某点的position</param>
    /// <returns></returns>
    protected Vector3 MapToScreenPoint(Vector3 mapPos)
    {
        Vector3 pos = SceneManager.Instance.SceneCamera.WorldToScreenPoint(mapPos);
        pos.z = 0f;
        return pos;
    }
    /// <summary>
    /// 查找场景中己方或者对方某部队
    /// </summary>
    /// <param name="troopId">部队ID</param>
    /// <param name="camp">0表示查询任意方，1表示对方，2表示己方</param>
    /// <returns></returns>
    protected Puppet FindTroop(int troopId, int camp)
    {
        // camp 1 matches Force.Red, camp 2 matches Force.Blue and camp 0 matches either. The first
        // living match in SceneUtil.Avatar order is returned; other camp values match nothing and
        // return null.
        if (SceneUtil.Avatar == null) return null;
        Civil.Const.Force troopForce;
        List<Puppet> troops = SceneUtil.Avatar;
        for (int i = 0, count = troops.Count; i < count; i++)
        {
            Puppet p = troops[i];
            if (p.IsLive && p.VO.BaseId == troopId)
            {
                troopForce = (Civil.Const.Force)p.VO.BelongForce;
                if (camp == 0 || (camp == 1 && troopForce == Civil.Const.Force.Red) || (camp == 2 && troopForce == Civil.Const.Force.Blue))
                {
                    return p;
                }
            }
        }
        return null;
    }

}
