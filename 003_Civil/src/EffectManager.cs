/*
 * Serves as the battle scene's static entry point for visual effects. The single live component
 * sits in a static field, and many static helpers return early while it is null, so calls made
 * before Awake or after OnDestroy do nothing. Effect objects are pulled from a pooled factory or
 * loaded from the effects path, and they go back to the pool through the effect_return message,
 * which reparents and hides them. Skill, track, buff and scene effects are handed to
 * BattleEffectFactory objects, while icons, hit numbers, buff removals and camera shake go out as
 * Messenger broadcasts. Per-player buff controllers and drop-skill objects live in static
 * dictionaries keyed by id and are torn down on troop removal, buff-removal messages or
 * destruction.
 */
using Civil.Attack;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using Civil.Misc;
using Civil.Modules.Battle.Misc;
using Civil.Const;

/// <summary>
/// Awake must run before the static helpers do any work. Each Awake overwrites the shared static
/// factory and dictionaries, so one instance per scene is expected.
/// </summary>
[CustomLuaClass]
public class EffectManager : MonoBehaviour
{
    /// <summary>
    /// Reads the private static _instance set in Awake. It is null before the component wakes and
    /// after Dispose.
    /// </summary>
    public static EffectManager Instance { get { return _instance; } }
    /// <summary>
    /// Pool of inactive effect objects keyed by effect name. LoadEffect pulls from it and
    /// OnEffectReturn pushes back into it.
    /// </summary>
    private static Civil.Misc.iFactory _factory;
    /// <summary>
    /// SavePlayerBuff creates one BattleBuffController per player id the first time that id is
    /// used.
    /// </summary>
    private static Dictionary<int, BattleBuffController> _targetBuffs; //玩家身上挂buff [id,index]
    private static Dictionary<int, GameObject> _sceneObjs;
    /// <summary>
    /// Drop-skill objects keyed by drop id, so an id is shown at most once and can be found again
    /// for removal.
    /// </summary>
    private static Dictionary<int, GameObject> _dropSkillBuffObjs;

    void Awake()
    {
        // Listeners are registered only after every container exists, because their handlers read
        // these containers.
        _instance = this;        
        _factory = new Civil.Misc.iFactory();
        _targetBuffs = new Dictionary<int, BattleBuffController>();
        _sceneObjs = new Dictionary<int, GameObject>();
        _dropSkillBuffObjs = new Dictionary<int, GameObject>();
        InitEventListener();
    }

    void InitEventListener()
    {
        Messenger.AddListener<int>(BattleEvent.Remove_Troop.ToString(), OnRemoveTroop);
        // Listens on a protocol id given as its decimal string. OnRemoveBuff expects the payload
        // to be a C2004_GC_REMOVE_BUFF.
        Messenger.AddListenerProtocol(20041013.ToString(), OnRemoveBuff);
        Messenger.AddListener(GameEvent.effect_return.ToString(), OnEffectReturn);
    }

    void RemoveEventListener()
    {
        // Uses the same keys and handlers as InitEventListener, so each registration is undone.
        Messenger.RemoveListener<int>(BattleEvent.Remove_Troop.ToString(), OnRemoveTroop);
        Messenger.RemoveListenerProtocol(20041013.ToString(), OnRemoveBuff);
        Messenger.RemoveListener(GameEvent.effect_return.ToString(), OnEffectReturn);
    }

    void OnDestroy()
    {
        Dispose();
    }

    void Dispose()
    {
        // Each player's controller is disposed before the map is cleared. Then the pool is
        // released and the instance is nulled so the static helpers stop working, and the
        // listeners are removed last.
        foreach (KeyValuePair<int, BattleBuffController> value in _targetBuffs)
        {
            value.Value.Dispose(false);
        }
        _factory.Dispose();
        _targetBuffs.Clear();
        _sceneObjs.Clear();
        _dropSkillBuffObjs.Clear();
        _instance = null;
        RemoveEventListener();
    }

    void OnRemoveTroop(int id)
    {
        RemoveAllPlayerBuff(id);
    }
    //控制器层调用
    void OnRemoveBuff(object val)
    {
        // The owner id and current skill model id from the message are passed on as the player and
        // buff id.
        C2004_GC_REMOVE_BUFF serverInfo = val as C2004_GC_REMOVE_BUFF;
        this.RemovePlayerBuff(serverInfo.ownerId, serverInfo.currentSkillModelId);
    }

    void OnEffectReturn(object effectName, object obj)
    {
        // Any failure, such as an object that is not a GameObject or a name that is not a string,
        // is swallowed and the object is simply not pooled. RemoveDropSkillBuff also calls this
        // method directly to pool drop-skill objects.
        try
        {
            GameObject effectObj = (GameObject)obj;
            effectObj.transform.parent = GetBattleEffectRoot();
            effectObj.SetActive(false);
            _factory.Push((string)effectName, effectObj, false);
        }
        catch { }
    }

    public static Transform GetBattleEffectRoot()
    {
        // Looks the root up by name on every call. If none exists, it creates an empty top-level
        // object named BattleEffect, so effects always have a parent.
        GameObject scene = GameObject.Find("BattleEffect");
        if (scene == null) { scene = new GameObject(); scene.name = "BattleEffect"; scene.transform.parent = null; }
        return scene.transform;
    }

    /**
     * 特效唯一入口
     */
    public static GameObject LoadEffect(string effectName)
    {
        // Pooled objects come first. Only on a pool miss is a copy loaded from ResPath.EffectsPath
        // plus the name, and it is renamed to the bare name so OnEffectReturn later pools it under
        // the same key.
        GameObject effectObj = _factory.Pull(effectName);
        if (effectObj == null)
        {
            // A failed load is caught and logged; when nothing was created, the caller gets null.
            try
            {
                effectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + effectName);
                effectObj.name = effectName;
                effectObj.transform.parent = GetBattleEffectRoot();
            }
            catch
            {
                Debug.LogError("缺少特效:" + effectName);
            }
        }
        return effectObj;
    }

    public static GameObject GetEffect(string effectName, bool autoDestroy = true, float survivalTime = 2f, bool showAtStart = true)
    {
        // Example: GetEffect(name) with defaults shows the object, gives it a DestroyObj with
        // Survival 2 and calls Init(true).
        GameObject effectObj = LoadEffect(effectName);
        if (effectObj == null) { return null; }

        effectObj.SetActive(showAtStart);
        if (autoDestroy)
        {
            DestroyObj destroyObj = effectObj.GetComponent<DestroyObj>();
            // Survival is set only when the component is newly added. A pooled object keeps the
            // survival time from its first use, and survivalTime is ignored for it.
            if (destroyObj == null)
            {
                destroyObj = effectObj.AddComponent<DestroyObj>();
                destroyObj.Survival = survivalTime;
            }
            // Init(true) runs only for effects shown at start.
            if (showAtStart) { destroyObj.Init(true); }
        }

        // Objects already on layer 8 keep their layer and skip the adjustments below.
        if (effectObj.layer == 8) { return effectObj; }

        //特殊设置
        if (autoDestroy && LayerManager.IsUseGeneraSkill)
        {
            // While LayerManager reports general-skill mode, auto-destroyed effects go to layer
            // 23, the layer FeatureSkillManager gives puppets during that mode.
            LayerManager.UpdateObjLayer(effectObj, 23);
        }
        else if (effectObj.layer == 23)//层改回来
        {
            // An effect left on layer 23 from an earlier use is moved back to 22.
            LayerManager.UpdateObjLayer(effectObj, 22);
        }

        return effectObj;
    }

    public static GameObject GetPlayerObj(int id)
    {
        // Returns the puppet's Viewer, or null when no player has this id.
        Puppet puppet = SceneUtil.GetPlayer(id);
        if (puppet != null) { return puppet.Viewer; }
        return null;
    }

    //世界坐标
    public static void AddEffectToScene(string effectName, float z, float x, float dy = 0, float survivalTime = 3f)
    {
        // Parameters arrive as z then x and are placed into Vector3(x, dy, z), with dy as the
        // height. Empty names and a missing manager are ignored.
        if (Instance == null || effectName.Equals(string.Empty)) { return; }

        Vector3 scenePos = new Vector3(x, dy, z);
        // A position within 0.1 of the origin on both axes is treated as unset, so the middle of
        // the current view is used with height 1 and x halved. Example: a view middle of (40, 0,
        // 12) gives (20, 1, 12).
        if (Math.Abs(x) < 0.1 && Math.Abs(z) < 0.1)
        {
            Vector3 pos = SceneUtil.GetCurrViewMiddlePos();
            scenePos = new Vector3(pos.x/2f, 1, pos.z);
        }
        EffectSkillScene effect = BattleEffectFactory.Instance.CreateSkillScene();
        effect.SetParams(scenePos, default(Quaternion), survivalTime);
        effect.Play(effectName, 0);
    }

    //显示全局技能
    public static void AddDeactiveSkill(int targetId, int skillid)
    {
        // No effect object is created here; a TargetItem broadcast carries the target, the skill
        // id and the fixed value 2.
        Messenger.Broadcast(BattleEvent.TargetItem.ToString(), targetId, skillid, 2);
    }

    //对象自身挂点(没有坐标参考时)
    public static void AddEffectToObj(string effectName, int targetId, float dy = 0, float survivalTime = 3f)
    {
        if (Instance == null || effectName.Equals(string.Empty)) { return; }

        EffectSkillCommon effect = BattleEffectFactory.Instance.CreateSkillCommon();
        // The offset is relative to the target and applies on the vertical axis only.
        effect.SetParams(new Vector3(0, dy, 0), survivalTime);
        effect.Play(effectName, targetId);
    }

    //追踪目标飞行(固定速度)
    public static void AddFlyEffectToObj(string effectName, int targetId, float speed = 450f)
    {
        // Uses the target's current view position as the end point, always with flight type 1. The
        // target id is also passed on as the playing id. Nothing happens when the target is
        // missing.
        Puppet p = SceneUtil.GetPlayer(targetId);
        if (p != null)
        {
            Vector3 position = p.Viewer.transform.position;
            AddTrackEffectToScene(1, effectName, targetId, position.x, position.y, position.z,speed, string.Empty);
        }
    }

    //世界坐标轨迹（Vector3要转化为坐标水平xz平面坐标系xy）
    public static void AddTrackEffectToScene(int flyType, string effectName, int targetId, float toX, float toY, float toZ, float speed, string followEffectName)
    {
        if (Instance == null || effectName.Equals(string.Empty)) { return; }

        EffectTrackBase trackEffect = null;
        // flyType 1, 2 and 3 choose the Bezier, parabola and straight tracks. Any other value
        // leaves trackEffect null, so the call does nothing.
        switch (flyType)
        {
            case 1: trackEffect = BattleEffectFactory.Instance.CreateTarckBezier(); break;
            case 2: trackEffect = BattleEffectFactory.Instance.CreateTrackParaBola(); break;
            case 3: trackEffect = BattleEffectFactory.Instance.CreateTrackStraight(); break;
        }
        if(trackEffect != null)
        {
            trackEffect.SetParams(new Vector3(toX, toY, toZ), speed, followEffectName);
            trackEffect.Play(effectName, targetId);
        }
    }

    //对象直接轨迹(由C#对象调用,速度相同)
    public static void AddTrackEffectToObj(int flyType, string effectName, int attackId, int targetId, float speed, string followEffectName)
    {
        Puppet p = SceneUtil.GetPlayer(targetId);
        if (p != null)
        {
            // The target's position becomes the end point, and attackId is handed on as the
            // playing id.
            Vector3 pos = p.GetPosition();
            AddTrackEffectToScene(flyType, effectName, attackId, pos.x, pos.y, pos.z, speed, followEffectName);
        }
    }

    public static void OnTrackFinish(BasicTrack track)
    {
        // A null or empty follow-up name ends the chain. Otherwise a 3-second scene effect starts
        // at the track's end point.
        if (track.subsequentEffect != null && !track.subsequentEffect.Equals(string.Empty))
        {
            EffectSkillScene effect = BattleEffectFactory.Instance.CreateSkillScene();
            effect.SetParams(track.to, default(Quaternion), 3f);
            effect.Play(track.subsequentEffect, 0);
        }
    }

    //特效控制，不走外部自动化调用
    public static void SetPlayerOpOff(int targetId, bool opOff)
    {
        if (Instance == null) { return; }
        Puppet p = SceneUtil.GetPlayer(targetId);
        if (p != null)
        {
            // OpOff is set only on an existing puppet, and only while the manager is alive.
            p.OpOff = opOff;
        }
    }

    //添加buff
    public static void AddBuffToObj(string effectName, int buffId, int targetId, float dy = 0)
    {
        if (Instance == null || effectName.Equals(string.Empty)) { return; }

        // The buff id travels with the effect; the offset is vertical only.
        EffectBuff effect = BattleEffectFactory.Instance.CreateBuff();
        effect.SetParams(new Vector3(0, dy, 0), buffId);
        effect.Play(effectName, targetId);
    }

    public static void RemoveDropSkillBuff(int id, int modelId)
    {
        // The entry is removed before the object is handled, so a second call for the same id does
        // nothing.
        if (_dropSkillBuffObjs.ContainsKey(id))
        {
            GameObject buffObj = _dropSkillBuffObjs[id];
            _dropSkillBuffObjs.Remove(id);
            // With a live manager, the object plays its use effect and is pooled under its name.
            // Without one, it is destroyed.
            if (Instance != null)
            {
                DropSkillBuff buff = buffObj.GetComponent<DropSkillBuff>();
                if (buff != null) { buff.ShowUseEffect(); }
                Instance.OnEffectReturn(buffObj.name, buffObj);
            }
            else
            {
                GameObject.Destroy(buffObj);
            }
        }
    }
    public static void AddDropSkillBuff(int id, int modelId, string effectName, float x, float y, string useEffectName)
    {
        if (Instance == null || effectName.Equals(string.Empty)) { return; }
        // StartCoroutine runs the body up to its first yield at once, so the setup finishes during
        // this call.
        Instance.StartCoroutine(Instance.addDropSkillBuff(id, modelId, effectName, x, y, useEffectName));
    }
    IEnumerator addDropSkillBuff(int id, int modelId, string effectName, float x, float y, string useEffectName)
    {
        try
        {
            // A live object already stored for this id is kept and not shown twice. A destroyed
            // one compares equal to null and is replaced under the same key.
            if (!_dropSkillBuffObjs.ContainsKey(id) || _dropSkillBuffObjs[id] == null)
            {
                // Auto-destroy is off, so the object stays until RemoveDropSkillBuff takes it
                // back.
                GameObject buffObj = GetEffect(effectName, false, 2f, true);

                if (buffObj != null)
                {
                    // The component is added only when it is absent. A pooled object therefore
                    // reuses its earlier DropSkillBuff, which is then reset with the new id and
                    // use effect.
                    DropSkillBuff buff = NGUITools.AddMissingComponent<DropSkillBuff>(buffObj);
                    buff.SkillBuffId = id;
                    buff.useEffectName = useEffectName;
                    buff.Reset();
                    // Scene (x, y) becomes world (y, 1, x). Example: x=5, y=8 gives (8, 1, 5).
                    buffObj.transform.position = new Vector3(y, 1, x);
                    buffObj.transform.rotation = default(Quaternion);
                    _dropSkillBuffObjs[id] = buffObj;
                }
            }
        }
        catch (Exception e)
        { 
            // Errors are printed, and the coroutine still finishes.
            print(e.StackTrace); 
        }
        yield return null;
    }

    /***
     * 显示场景BUFF
     */
    public static void AddBuffToScene(string effectName, int buffId, float x, float y)
    {
        if (Instance == null || effectName.Equals(string.Empty)) { return; }

        EffectBuff effect = BattleEffectFactory.Instance.CreateBuff();
        // Uses the same axis swap as drop-skill buffs, and the effect is played with target id 0.
        effect.SetParams(new Vector3(y, 1, x), buffId);
        effect.Play(effectName, 0);
    }

    public static void RemoveBuff(int player, int buffId)
    {
        if (Instance == null) { return; }
        // Static wrapper that ignores calls when the manager is gone.
        Instance.RemovePlayerBuff(player, buffId);
    }

    //显示UI图标
    public static void AddBuffIconToObj(string buffIconName, int buffId, int targetId, float cd = 0)
    {
        if (Instance == null || buffIconName.Equals(string.Empty)) { return; }
        Instance.StartCoroutine(Instance.addBuffIconToObj(buffIconName, buffId, targetId, cd));
    }

    IEnumerator addBuffIconToObj(string buffIconName, int buffId, int targetId, float cd = 0)
    {
        try
        {
            // Only packs the values into a BuffData and broadcasts SkillBuff; no object is created
            // here.
            BuffData bd = new BuffData();
            bd.buffId = buffId;
            bd.buffName = buffIconName;
            bd.cd = cd;
            bd.targetId = targetId;
            Messenger.Broadcast<BuffData>(BattleEvent.SkillBuff.ToString(), bd);
        }
        catch (Exception e)
        { print(e.StackTrace); }
        yield return null;
    }

    public static void AddRayToEffect(int targetId, int to, string effectName, int positionType)
    {
        if (Instance == null || effectName.Equals(string.Empty)) { return; }

        EffectSkillPayTo effect = BattleEffectFactory.Instance.CreateSkillPayTo();
        // The effect plays on targetId and is given the id in 'to' together with positionType.
        effect.SetParams(to, positionType);
        effect.Play(effectName, targetId);
    }
    ///PLAY ANIM
    public static void PlayAttack(int attackerId, int targetId, int animIndex)
    {
        try
        {
            // The attacker must be a live puppet, but the target may be any player or none. The
            // target is locked against dying even when no attacker was found.
            Puppet attacker = SceneUtil.GetLivePuppet(attackerId);
            Puppet target = SceneUtil.GetPlayer(targetId);
            if (attacker != null) { attacker.Play_Attack(target, animIndex); }
            if (target != null) { target.LockDead(); }
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    /// <summary>
    /// 播放技能
    /// </summary>
    /// <param name="attackerId"></param>
    /// <param name="targetId"></param>
    public static void PlaySkill(int attackerId, int targetId)
    {
        try
        {
            Puppet target = SceneUtil.GetPlayer(targetId);
            // Same order of steps as PlayAttack, without an animation index.
            Puppet attacker = SceneUtil.GetLivePuppet(attackerId);
            if (attacker != null) { attacker.Play_Skill(target); }
            if (target != null) { target.LockDead(); }
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    
    public static void PlayDead(int targetId)
    {
        try
        {
            Puppet target = SceneUtil.GetPlayer(targetId);
            // Syncs death only for an existing player. Exceptions are printed and dropped.
            if (target != null) { target.Sync_Dead(); }
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    public static void PlaySound(string soundKey, int target)
    {
        try
        {
            AudioManager.Play(soundKey);
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    public static void ShockScreen(int mode, float time, float x, float y, float z)
    {
        try
        {
            ShockCameraParam param = new ShockCameraParam();
            // The fields are forwarded as a shock_screen message, with time stored in 'last'.
            param.x = x; param.y = y; param.z = z; param.last = time; param.mode = mode;
            Messenger.Broadcast<ShockCameraParam>("shock_screen", param);
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    public static void ShowSkillName(int skillId, float time, int targetId, float x, float y)
    {
        if (Instance == null) { return; }
        // Ignored when the manager is gone.
        Instance.StartCoroutine(Instance.showSkillName(skillId, time, targetId, x, y));
    }

    IEnumerator showSkillName(int skillId, float time, int targetId, float x, float y)
    {
        // Both the skill-name manager and the scene manager must exist, or nothing is shown.
        if (CardSkillNameManager.Instance == null || SceneManager.Instance == null) { yield break; }
        // Without a target, (x, y) becomes world (y, 0, x). A positive id uses that player's
        // position instead, and the coroutine stops if that player is missing.
        Vector3 position = new Vector3(y, 0, x);
        if (targetId > 0)
        {
            Puppet target = SceneUtil.GetPlayer(targetId);
            if (target == null) { yield break; }
            position = target.GetPosition();
        }
        // Converts world to screen through the scene camera, then screen to UI world through the
        // UI camera, and sets z to 0 so the label lies on the UI plane.
        Vector3 pos = SceneManager.Instance.SceneCamera.WorldToScreenPoint(position);
        pos = SceneManager.Instance.UICamera.ScreenToWorldPoint(pos);
        pos.z = 0;
        CardSkillNameManager.Instance.ShowBySkillId(pos, skillId, time);
        yield return null;
    }

    public static void StoneState(int targetId, int open)
    {
        if (Instance == null) { return; }
        Instance.StartCoroutine(Instance.stoneState(targetId, open));
    }

    IEnumerator stoneState(int targetId, int open)
    {
        Puppet puppet = SceneUtil.GetPlayer(targetId);
        // Only the value 1 turns stone state on; every other value turns it off.
        bool isOpeng = open == 1;
        if (puppet != null && puppet.animationController != null)
        {
            puppet.animationController.SetStoneState(isOpeng);
        }
        yield return null;
    }
    
    /// <summary>
    /// 播放动画
    /// </summary>
    /// <param name="targetId"></param>
    /// <param name="speed"></param>
    public static void PlayAnimSpeed(int targetId, float speed)
    {
        // Ignored when the player or its animation controller is missing.
        Puppet puppet = SceneUtil.GetPlayer(targetId);
        if (puppet != null && puppet.animationController != null)
        {
            puppet.animationController.SetAnimPlaySpeed(speed);
        }
    }
    public static void PlayAnim(int targetId, AnimState state)
    {
        Puppet puppet = SceneUtil.GetPlayer(targetId);
        if (puppet != null) { puppet.PlayAnim(state); }
    }

    public static void CheckPlayerStatus(int targetId)
    {
        try
        {
            Puppet puppet = SceneUtil.GetPlayer(targetId);
            if (puppet != null) { puppet.CheckState(); }
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }
    //移动到指定位置
    public static void MovePlayerToPos(int p1, int p2, float distance, int way)
    {
        try
        {
            Puppet p_1 = SceneUtil.GetLivePuppet(p1);
            Puppet p_2 = SceneUtil.GetLivePuppet(p2);
            // With way 2, p1 tweens to the point from Line.E2; any other way tweens p2 to the
            // point from Line.E3. Both use the two positions and the distance, over 0.2 seconds. A
            // missing puppet throws, and the exception is printed.
            if (way == 2)
            {
                Vector3 pTo = Line.E2(p_1.Position, p_2.Position, distance);
                LeanTween.move(p_1.Viewer, pTo, 0.2f);
            }
            else
            {
                Vector3 pTo = Line.E3(p_1.Position, p_2.Position, distance);
                LeanTween.move(p_2.Viewer, pTo, 0.2f);
            }
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    public void ShowTargetEffect(Puppet puppet, string effectName = "jiaozhanbiaozhi")
    {
        // Only living puppets get the 2-second marker effect, centred on them.
        if (puppet != null && puppet.IsLive)
        {
            EffectSkillCommon effect = BattleEffectFactory.Instance.CreateSkillCommon();
            effect.SetParams(Vector3.zero,2);
            effect.Play(effectName, puppet.Id);
        }
    }

    //寻路
    public void ShowScenePosEffect(Vector3 pos, string effectName = "100000_xunlu")
    {
        EffectSkillScene effect = BattleEffectFactory.Instance.CreateSkillScene();
        // Plays a 1-second scene effect at a world position.
        effect.SetParams(pos, default(Quaternion), 1);
        effect.Play(effectName, 0);
    }

    public static void ShowHitPower(int targetId, float hp, int mode)
    {
        try
        {
            // hp is truncated to int and mode is narrowed to byte. Example: hp 12.7 and mode 3
            // send 12 and 3, and modes above 255 wrap.
            Messenger.Broadcast(BattleEvent.SHOW_HIT_POWER.ToString(), targetId, (int)hp, (byte)mode); 
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }
    public static void ShowArmyStatus(int targetId, int mode)
    {
        try
        {
            Messenger.Broadcast(BattleEvent.SHOW_ARMY_STATUS.ToString(), targetId, (byte)mode);
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    public static void ShowHpModify(int targetId, float hp, int stype)
    {
        try
        {
            // Unlike the byte modes above, stype is sent as an int.
            Messenger.Broadcast(BattleEvent.SHOW_HP_MODIFY.ToString(), targetId, (int)hp, stype);
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    //受伤
    public static void ShowWoundedEffect(int targetId)
    {
        try
        {
            Puppet p = SceneUtil.GetPlayer(targetId);
            if (p != null) { p.FlashingOn(); }
        }
        catch (Exception e)
        { print(e.StackTrace); }
    }

    public void RemoveSceneEffectObj(int id)
    {
        // Ids that are not stored are ignored.
        if (_sceneObjs.ContainsKey(id))
        {
            GameObject.Destroy(_sceneObjs[id]);
        }
    }

    public void SavePlayerBuff(int player, int buffId, GameObject buff)
    {
        BattleBuffController con = null;
        // The player's controller is created on first use, then the buff is added to it.
        if (_targetBuffs.ContainsKey(player))
        {
            con = _targetBuffs[player];
        }
        else
        {
            con = new BattleBuffController();
            _targetBuffs.Add(player, con);
        }
        con.AddBuff(buffId, buff);
    }

    public void RemovePlayerBuff(int player, int buffId)
    {
        if (_targetBuffs.ContainsKey(player))
        {
            BattleBuffController con = _targetBuffs[player];
            con.RemoveBuff(buffId);
        }

        // The broadcast is sent even when the player has no controller, so listeners hear every
        // removal request.
        Messenger.Broadcast(BattleEvent.RemoveBuff.ToString(), player, buffId);
    }

    public void RemoveAllPlayerBuff(int player)
    {
        // The controller is disposed and forgotten; a later SavePlayerBuff creates a fresh one.
        if (_targetBuffs.ContainsKey(player))
        {
            BattleBuffController con = _targetBuffs[player];
            con.Dispose(false);
            _targetBuffs.Remove(player);
        }
    }

    /// <summary>
    /// Set in Awake, cleared in Dispose and read through Instance.
    /// </summary>
    private static EffectManager _instance;
}
