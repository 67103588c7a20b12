/*
 * Runs one battle scene: it sets up the map, cameras and path finder, spawns and tracks troop
 * puppets, applies server battle messages to them and shows the start sequence and the result
 * screens. Awake wires the Messenger listeners and the battle process chain, and Start builds the
 * scene. The path-finder-ready event then starts the countdown coroutine, which starts the battle
 * process or declares a loss. Troops live in the shared DO list, which Update drives every frame
 * and which every message handler searches by id. Removals are queued and applied in FixedUpdate,
 * and the static Pause and LockedOP flags gate the whole scene until the battle starts.
 */
using Divine;
using UnityEngine;
using System.Collections;
using CSharpQuadTree;
using System.Collections.Generic;
using ProtoBuf;
using Civil.Const;
using Civil.Data.Scene;
using Civil.Data.Model;
using Civil.Modules.Battle.Mng;
using Civil.Modules.Battle.VO;
using Civil.Modules.Battle.Misc;
using Civil.Modules.Battle.AI.Behavior;
using Evrerix.AI.Battle;
using ArpgGame.Guide;
using GUIDE = ArpgGame.Guide.GuidanceManager;
using System;
using System.Diagnostics;
using GuidanceConfig;


/// <summary>
/// Expects exactly one live instance at a time. Awake throws if another one is still registered,
/// and Dispose clears the slot so a later scene can create a new one.
/// </summary>
public class SceneManager : MonoBehaviour
{
    /// <summary>
    /// While true, Update skips every puppet. It is set in Awake, pause events and the finish
    /// effect, and cleared by OnBattleStart and the resume event.
    /// </summary>
    public static bool Pause = false;
    /// <summary>
    /// Set to true in Awake and cleared only when the battle starts.
    /// </summary>
    public static bool LockedOP = false;
    public static bool GodMode = false;
    public Camera SceneCamera { get; private set; }
    public Camera UICamera { get; private set; }
    public Camera BattleFrontCamera { get; private set; }

    /// <summary>
    /// Puppets waiting to join or leave DO. FixedUpdate applies both lists so that DO never changes
    /// while Update is looping over it.
    /// </summary>
    private List<Puppet> addedPuppets = new List<Puppet>();
    private List<Puppet> removedPuppets = new List<Puppet>();
    /// <summary>
    /// Once true, BattleLose returns at once and OnRemoveTroop ignores further removals. It is set
    /// by the finish effect or by the first loss.
    /// </summary>
    private bool isGameOver = false;

    /// <summary>
    /// Guards OnBattleEnd, so only the first end event starts the result coroutine.
    /// </summary>
    private bool isShowBattleReslut = false;
    public int MapModeId = 0;
    /// <summary>
    /// Copied from the scene's FightScript in InitScene. It selects the loss shortcut in
    /// BattleLose, the dice panel and the kind of result UI.
    /// </summary>
    private int fightType = 0;
    /// <summary>
    /// The last result passed to OnBattleEnd. CreateResultUI compares it with 1 to decide which
    /// activity log entry to send.
    /// </summary>
    private int fightResult;
    /// <summary>
    /// Height at which troops are placed and path points are set.
    /// </summary>
    private const float defaultY = 0.2f;
	/// <summary>
	/// Handed to every spawned troop through SetQT.
	/// </summary>
	public CSharpQuadTree.QuadTree<CSharpQuadTree.IQuadObject> QtTree;
    /// <summary>
    /// Counts FixedUpdate calls between blood bar refreshes.
    /// </summary>
    int updateCount = 0;
	/// <summary>
	/// Every puppet in the battle. It is shared with SceneUtil.Avatar in Awake and searched
	/// linearly by FindTroopById.
	/// </summary>
	public List<Puppet> DO = new List<Puppet>();
    public WarInstance warInstance = null;
    private BloodBarController bbController;
    private SceneInfo config;
    private NumsFactory numsFactory;
    private OperateInputManager operateInputManager;
    private BattleProcessBase battleProcess;

    /// <summary>
    /// Chosen by LoadResultUI. When false, ShowBattleResult plays a flash effect and leaves for the
    /// country scene instead of broadcasting SHOW_RESULT.
    /// </summary>
    private bool isShowBattleResult = true;

    /// <summary>
    /// Set in Awake and cleared in Dispose. The Instance property only reads it.
    /// </summary>
    private static SceneManager instance;
    // Singleton pattern
    public static SceneManager Instance
    {
        get { return instance; }
        private set { }
    }

    /// <summary>
    /// Reports ready only after InitScene has found the UI camera. It returns false before Start
    /// runs and after Dispose.
    /// </summary>
    public static bool IsFinish()
    {
        return instance != null && instance.UICamera != null;
    }

    /// <summary>
    /// Runs before Start. The scene begins locked and paused, and only OnBattleStart releases it.
    /// </summary>
    void Awake()
    {
        ApplicationGlobal.battleLuaSupport.gameObject.SetActive(true);
        UnityEngine.Debug.Log("SceneManager ................." + base.gameObject.name);
        // A second manager while the first is still registered is refused with an exception.
        if (instance != null)
        {
            throw new System.Exception("只能有一个实例!");
        }
        instance = this;
        LockedOP = true;
        Pause = true;
        // Assigns the same list object, so SceneUtil.Avatar sees every later change to DO.
        SceneUtil.Avatar = DO;
        operateInputManager = gameObject.GetComponent<OperateInputManager>();
        OpController bOp = gameObject.AddComponent<OpController>();
        operateInputManager.RegisterOperate(bOp);
        EffectManager.GetBattleEffectRoot();
        // The process chain and the listeners must exist before Start, because Start may call
        // OnBattleStart and messages can arrive as soon as Awake returns.
        InitProcess();
        InitEventListener();
    }

    /// <summary>
    /// InitScene runs first because OnBattleStart and later steps need the config and cameras it
    /// sets up.
    /// </summary>
    void Start()
    {
        InitScene();

        // Covers a battle that was flagged as started before this scene existed, since the
        // listener only catches broadcasts made after Awake.
        if (GlobalData.IsBattleStart)
        {
            OnBattleStart();
        }
    }

    /// <summary>
    /// 初始化流程节点
    /// </summary>
    private void InitProcess()
    {
        // Builds the fixed chain init, then start, then fighting, then end. The node returned by
        // Init is the one later driven by StartProcess, NetDisconnect, NetRecover and Dispose.
        BattleInitProcess init = new BattleInitProcess();
        BattleStartProcess start = new BattleStartProcess();
        BattleFightingProcess fighting = new BattleFightingProcess();
        BattleEndProcess end = new BattleEndProcess();
        init.AddChild(start);
        start.AddChild(fighting);
        fighting.AddChild(end);
        battleProcess = init.Init();
    }

    /// <summary>
    /// Every listener here has a matching removal in OnDestroy. Each pair must keep the same key,
    /// argument type and handler, or the removal will not match.
    /// </summary>
    private void InitEventListener()
    {
		Messenger.AddListener(GameEvent.BATTLE_START.ToString(), OnBattleStart);
        Messenger.AddListener<int>(BattleEvent.END.ToString(), OnBattleEnd);
        Messenger.AddListener<int>(BattleEvent.FINISH.ToString(), OnShowFinishEffect);
        Messenger.AddListener<EntityVO>(BattleEvent.OCCUPY_INIT_TROOP.ToString(), OnAddTroop);
        Messenger.AddListener<int>(BattleEvent.OCCUPY_REMOVE_TROOP.ToString(), OnRemoveTroop);
        // The numeric keys are server protocol ids turned into strings. Their handlers receive the
        // decoded message as an object and cast it to the message type.
        Messenger.AddListenerProtocol(20021008.ToString(), OnSyncPathMove);
        Messenger.AddListener(BattleEvent.OCCUPY_ATTACK_STOP.ToString(), OnSyncStop);
		Messenger.AddListener(BattleEvent.OCCUPY_ATTACK_AUTOSTART.ToString(), OnSyncReset);
        Messenger.AddListenerProtocol(20041005.ToString(), OnAttackRef);
        Messenger.AddListenerProtocol(20041054.ToString(), OnSkillRef);
        Messenger.AddListenerProtocol(20041017.ToString(), GC_TROOP_DIE);
        Messenger.AddListener(BattleEvent.GUIDANCE_BATTLE_PAUSE.ToString(), OnBattlePause);
        Messenger.AddListener(BattleEvent.GUIDANCE_BATTLE_RESUME.ToString(), OnBattleResume);
        Messenger.AddListener("path_finder_ok", OnPathFinderOk);
        Messenger.AddListener("NetEvent_CommunicationRecover", OnConnectSuccess);
        Messenger.AddListener("NetEvent_CommunicationDisconnect", OnReconnect);

        Messenger.AddListener(BattleEvent.GUIDANCE_START.ToString(), OnGuidanceStart);
        Messenger.AddListenerProtocol(20041012.ToString(), GC_ADD_BUFF);
        Messenger.AddListenerProtocol(20041013.ToString(), GC_REMOVE_BUFF);
        Messenger.AddListenerProtocol(20041033.ToString(), GC_ADD_FIGHT_STATE);
        Messenger.AddListenerProtocol(20041034.ToString(), GC_REMOVE_FIGHT_STATE);
    }

    /// <summary>
    /// Unregisters in the same order as InitEventListener, then releases the battle objects and
    /// hides the Lua support object that Awake showed.
    /// </summary>
    void OnDestroy()
    {
		Messenger.RemoveListener(GameEvent.BATTLE_START.ToString(), OnBattleStart);
        Messenger.RemoveListener<int>(BattleEvent.END.ToString(), OnBattleEnd);
        Messenger.RemoveListener<int>(BattleEvent.FINISH.ToString(), OnShowFinishEffect);
        Messenger.RemoveListener<EntityVO>(BattleEvent.OCCUPY_INIT_TROOP.ToString(), OnAddTroop);
        Messenger.RemoveListener<int>(BattleEvent.OCCUPY_REMOVE_TROOP.ToString(), OnRemoveTroop);
        Messenger.RemoveListenerProtocol(20021008.ToString(), OnSyncPathMove);
        Messenger.RemoveListener(BattleEvent.OCCUPY_ATTACK_STOP.ToString(), OnSyncStop);
		Messenger.RemoveListener(BattleEvent.OCCUPY_ATTACK_AUTOSTART.ToString(), OnSyncReset);
        Messenger.RemoveListenerProtocol(20041005.ToString(), OnAttackRef);
        Messenger.RemoveListenerProtocol(20041054.ToString(), OnSkillRef);
        Messenger.RemoveListenerProtocol(20041017.ToString(), GC_TROOP_DIE);
        Messenger.RemoveListener(BattleEvent.GUIDANCE_BATTLE_PAUSE.ToString(), OnBattlePause);
        Messenger.RemoveListener(BattleEvent.GUIDANCE_BATTLE_RESUME.ToString(), OnBattleResume);
        Messenger.RemoveListener("path_finder_ok", OnPathFinderOk);
        Messenger.RemoveListener("NetEvent_CommunicationRecover", OnConnectSuccess);
        Messenger.RemoveListener("NetEvent_CommunicationDisconnect", OnReconnect);
        Messenger.RemoveListener(BattleEvent.GUIDANCE_START.ToString(), OnGuidanceStart);
        Messenger.RemoveListenerProtocol(20041012.ToString(), GC_ADD_BUFF);
        Messenger.RemoveListenerProtocol(20041013.ToString(), GC_REMOVE_BUFF);
        Messenger.RemoveListenerProtocol(20041033.ToString(), GC_ADD_FIGHT_STATE);
        Messenger.RemoveListenerProtocol(20041034.ToString(), GC_REMOVE_FIGHT_STATE);
        // Dispose also clears the static instance, so the next battle scene's Awake does not
        // throw.
        Dispose();
        ApplicationGlobal.battleLuaSupport.gameObject.SetActive(false);
    }

    /// <summary>
    /// Disposes the process chain, every puppet, the number factory and the blood bar controller,
    /// then stops any running coroutines, including pending removals and countdowns.
    /// </summary>
    public void Dispose()
    {
        battleProcess.Dispose();
        for (int i = 0; i < DO.Count; i++)
        {
            DO[i].Dispose(true);
        }
        DO.Clear();
        if (numsFactory != null)
        {
            numsFactory.Dispose();
            numsFactory = null;
        }
        if (bbController != null)
        {
            bbController.Dispose();
            bbController = null;
        }
        // From here on IsFinish returns false and Instance returns null.
        instance = null;
        StopAllCoroutines();
    }

    /// <summary>
    /// Raised when path finding is ready. It marks the battle as loaded, which AddTroop checks
    /// before building any troop, and then begins the intro sequence.
    /// </summary>
    void OnPathFinderOk()
    {
        GlobalData.IsBattleLoaded = true;
        GlobalData.CheckBattleInit();
        Messenger.Broadcast(GameEvent.ON_LOADING_COMPLETED.ToString());
        StartCoroutine(playBattleCountDown());
    }

    /// <summary>
    /// Sends a stop request for every puppet at its current position, own and enemy alike.
    /// </summary>
    void OnGuidanceStart()
    {
        for (int i = 0; i < DO.Count; i++)
        {
            Puppet bDO = DO[i];
            SceneModel.Instance.SendCG_STOP(bDO.Id, bDO.Position);
        }
    }

    /// <summary>
    /// Sets the static Pause flag so Update skips all puppets, and pauses each puppet as well.
    /// </summary>
    void OnBattlePause()
    {
        Pause = true;
        for (int i = 0; i < DO.Count; i++)
        {
            DO[i].Pause();
        }
    }

    /// <summary>
    /// Undoes OnBattlePause for every puppet currently in DO.
    /// </summary>
    void OnBattleResume()
    {
        Pause = false;
        for (int i = 0; i < DO.Count; i++)
        {
            DO[i].Resume();
        }
    }

    
    /// <summary>
    /// Intro sequence: a short wait, an optional camera sweep, the start banner and an optional
    /// camera rig. At the end it either starts the battle process or ends the battle as a loss.
    /// </summary>
    IEnumerator playBattleCountDown()
    {
        yield return new WaitForSeconds(0.25f);
        AudioManager.Play(AudioEnum.Audio_Normal_Battle_Start);
        // 镜头拉入
        if (config.cameraMoveEnabled)
        {
            // Reuses a TweenPosition already on the camera, so replaying the intro does not stack
            // components.
            TweenPosition tp = SceneCamera.gameObject.GetComponent<TweenPosition>();
            if (tp == null)
            {
                tp = SceneCamera.gameObject.AddComponent<TweenPosition>();
            }
            // Camera index 0 starts at c_right and sweeps to c_left, and any other index does the
            // reverse. This matches the start position InitScene set.
            bool isLeft = GlobalData.SceneVo.CameraIndex == 0;
            Vector3 leftPos = new Vector3(SceneCamera.transform.localPosition.x, SceneCamera.transform.localPosition.y, config.c_left);
            Vector3 rightPos = new Vector3(SceneCamera.transform.localPosition.x, SceneCamera.transform.localPosition.y, config.c_right);
            SceneCamera.transform.localPosition = isLeft ? rightPos : leftPos;
            tp.from = isLeft ? rightPos : leftPos;
            tp.to = isLeft ? leftPos : rightPos;
            // The tween lasts the absolute distance divided by 50. For example, c_left 10 and
            // c_right 60 give 50/50 = 1 second, and with the 0.5 delay and 0.2 margin the
            // coroutine waits 1.7 seconds.
            float dic = config.c_right - config.c_left;
            dic = dic > 0 ? dic : -dic;
            tp.ResetToBeginning();
            tp.duration = dic / 50;
            tp.PlayForward();
            tp.delay = 0.5f;
            yield return new WaitForSeconds(tp.duration + tp.delay + 0.2f);
        }
        string battleEffectPath = "UIEffects/Effect_UIBattleStart";
        GameObject effect = ResourceLoader.Instantiate(battleEffectPath);
        GameObjectUtility.AddGameObject(warInstance.mainUIBattlePanel.gameObject, effect);
        WindowLayer.Apply(effect, WindowLayerDefinition.TOP_MOST);
        DestroyObj script = effect.AddComponent<DestroyObj>();
        script.Survival = 5;
        script.RefGc = true;
        script.Init(true);
        BattleData battleItem = (BattleData)DATA.GetItemInFileById("battle", GlobalData.SceneVo.BattleId);
        effect.transform.Find("label/LabelTitle").GetComponent<UILabel>().text = LS.Str("file_cs_SceneManager_0");
        effect.transform.Find("label/LabelContent").GetComponent<UILabel>().text = battleItem.win;
        effect.transform.Find("content/dun").GetComponent<TweenScale>().SetOnFinished(OnShockCamera);
        TweenAlpha finishAlpha = effect.GetComponent<TweenAlpha>();
        // Waits until the banner's fade ends plus 0.05 seconds, or 3.5 seconds if the banner has
        // no TweenAlpha. For example, delay 2 and duration 1 give 3.05 seconds.
        float waitTime = finishAlpha != null ? finishAlpha.delay + finishAlpha.duration + 0.05f : 3.5f;
        yield return new WaitForSeconds(waitTime);
        // 镜头震动
        if (config.cameraMoveEnabled)
        {
            // After the intro the player may pan the camera inside the config bounds. The front
            // camera follows the scene camera through SynchroCamera.
            SimpleCamera scripts = SceneCamera.gameObject.AddComponent<SimpleCamera>();
            scripts.Top = config.c_top;
            scripts.Buttom = config.c_buttom;
            scripts.Left = config.c_left;
            scripts.Right = config.c_right;
            operateInputManager.RegisterOperate(scripts);
            SynchroCamera syn = BattleFrontCamera.gameObject.AddComponent<SynchroCamera>();
            syn.TargetCamera = SceneCamera;
        }
        // Marks the intro as done before the outcome is checked.
        GlobalData.IsBattleReady = true;
        // If the battle already ended or the server never finished initialising, the battle is
        // treated as lost. Otherwise the process chain starts running.
        if (GlobalData.IsBattleEnd || !GlobalData.IsServerInited)
        {
            UnityEngine.Debug.Log("IsBattleEnd:" + GlobalData.IsBattleEnd + " IsServerInited:" + GlobalData.IsServerInited);
            BattleLose();
        }
        else if (GlobalData.IsServerInited)
        {
            battleProcess.StartProcess();
        }
    }

    /// <summary>
    /// Called when the banner's scale tween ends. It asks listeners to shake the screen with fixed
    /// strength, duration and mode.
    /// </summary>
    private void OnShockCamera()
    {
        ShockCameraParam param = new ShockCameraParam();
        param.x = 0.15f;
        param.y = 0.5f;
        param.last = 0.2f;
        param.mode = 3;
        Messenger.Broadcast<ShockCameraParam>("shock_screen", param);
    }

    /// <summary>
    /// Releases the lock and pause set in Awake and starts the background music named by the
    /// battle's data row.
    /// </summary>
    void OnBattleStart()
    {
        LockedOP = false;
        Pause = false;
        BattleData battleItem = (BattleData)DATA.GetItemInFileById("battle",
                                                                    GlobalData.SceneVo.BattleId);
        AudioPlayer.instance.PlayBackgroundMusic(battleItem.battle_background_audio.ToString());
    }

    /// <summary>
    /// Forwards a lost connection to the current battle process node.
    /// </summary>
    private void OnReconnect()
    {
        battleProcess.NetDisconnect();
    }

    /// <summary>
    /// Forwards a restored connection to the current battle process node.
    /// </summary>
    private void OnConnectSuccess()
    {
        battleProcess.NetRecover();
    }

    /// <summary>
    /// 战斗失败
    /// </summary>
    private void BattleLose()
    {
        // Runs only once, because the flag stays set afterwards.
        if (isGameOver)
        {
            return;
        }
        isGameOver = true;
        // Result 2 is broadcast through FINISH, so OnShowFinishEffect makes puppets whose CampId
        // equals 2 cheer.
        int result = 2;
        // 显示战斗结束反馈
        Messenger.Broadcast<int>(BattleEvent.FINISH.ToString(), result);
        Messenger.Broadcast(GameEvent.BATTLE_END.ToString());
        // 副本战场，在没有协议通知的前提下，特殊处理
        if (fightType == 10012)
        {
            // For this fight type no end message comes from the server, so the result flow is
            // started directly.
            OnBattleEnd(result);
        }
    }

    /// <summary>
    /// 战斗结束流程
    /// </summary>
    private void OnShowFinishEffect(int result)
    {
        // Freezes the scene and turns off every puppet's operation. Puppets whose camp equals the
        // result cheer and the rest go idle.
        Pause = true;
        isGameOver = true;
        for (int i = 0; i < DO.Count; i++)
        {
            Puppet bDO = DO[i];
            // Update also skips puppets with OpOff set, so they stay frozen even if Pause is later
            // cleared.
            bDO.OpOff = true;
            if (bDO.VO.CampId == result)
            {
                bDO.Play_Cheer();
            }
            else
            {
                bDO.PlayAnim(AnimState.idle, false);
            }
        }
    }

    /// <summary>
    /// Starts the result sequence on the first end event only. Later calls return at once.
    /// </summary>
    private void OnBattleEnd(int result)
    {
        if (isShowBattleReslut)
        {
            return;
        }
        isShowBattleReslut = true;
        fightResult = result;
        StartCoroutine(ShowBattleResult(result));
    }

    /// <summary>
    /// Picks one of three endings: the dice panel, a result UI followed by SHOW_RESULT, or a flash
    /// effect followed by returning to the country scene.
    /// </summary>
    private IEnumerator ShowBattleResult(int result)
    {
        // Fight type 10021 with result 0 shows only the dice panel and skips the result UI.
        if (fightType == 10021 && result == 0)
        {
            LoadDicePanel();
            yield break;
        }
        // Must run before the isShowBattleResult check, because LoadResultUI is what sets that
        // flag for this fight type.
        LoadResultUI(fightType);
        if (isShowBattleResult)
        {
            yield return new WaitForSeconds(1.5f);
            Messenger.Broadcast<int>(BattleEvent.SHOW_RESULT.ToString(), result);
        }
        else
        {
            // Flash branch, used when fightType is 10012. The result UI has still been created by
            // LoadResultUI, and this branch then leaves the battle scene.
            yield return new WaitForSeconds(0.5f);
            string name = "Effect_UIshanping";
            GameObject effect = ResourceLoader.Instantiate(ResPath.EffectsPath + name);
            GameObjectUtility.AddGameObject(warInstance.mainUIBattlePanel.gameObject, effect);
            WindowLayer.Apply(effect, WindowLayerDefinition.TOP_MOST);
            // 等待特效播放完成后再发送结束副本的协议
            yield return new WaitForSeconds(1);
            Messenger.Broadcast(GameEvent.BATTLE_END.ToString());
            ApplicationGlobal.gameController.EnterScene(SceneDefinition.COUNTRY_SCENE);
        }
    }

    /// <summary>
    /// Drives only puppets that are alive and not switched off. Dead puppets stay in DO until a
    /// queued removal takes them out in FixedUpdate.
    /// </summary>
    void Update()
    {
        if (!Pause)
        {
            // The count is read once. The list must not shrink during the loop, which is why
            // removals are queued.
            for (int i = 0, c = DO.Count; i < c; i++)
            {
                Puppet bDO = DO[i];
                if (bDO.IsLive && !bDO.OpOff)
                {
                    bDO.Update();
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the blood bars periodically and applies the queued changes to DO outside Update's
    /// loop.
    /// </summary>
    void FixedUpdate()
    {
        // Compares before incrementing, so the refresh runs on every 22nd call. The calls see 0 to
        // 20 and fail, then 21 passes and the counter resets to 0.
        if (updateCount++ > 20)
        {
            updateCount = 0;

            if (bbController != null)
            {
                bbController.FixedUpdate();
            }
        }

        // Removals are applied before additions, so a puppet queued in both lists in the same step
        // ends up in DO.
        if (removedPuppets.Count > 0)
        {
            for (int i = 0; i < removedPuppets.Count; i++)
            {
                DO.Remove(removedPuppets[i]);
            }
            removedPuppets.Clear();
        }
        if (addedPuppets.Count > 0)
        {
            for (int i = 0; i < addedPuppets.Count; i++)
            {
                Puppet bDO = addedPuppets[i];
                DO.Add(bDO);
            }
            addedPuppets.Clear();
        }
    }

    /// <summary>
    /// Handler for the troop-init event. It defers the work to a coroutine.
    /// </summary>
    public void OnAddTroop(EntityVO vo)
    {
        StartCoroutine(AddTroop(vo));
    }

    /// <summary>
    /// Builds the model and the Puppet for one troop, places, rotates and registers it, then
    /// announces it. Errors are logged and shown in an alert.
    /// </summary>
    private IEnumerator AddTroop(EntityVO vo)
    {
        // Troops announced before path finding is ready are ignored and are not rebuilt later.
        if (GlobalData.IsBattleLoaded)
        {
            // The yield sits after the try block because C# does not allow yield return inside a
            // try that has a catch clause.
            try
            {
                string path = ResPath.TroopModelPath + vo.TroopBaseId;
                GameObject go = ResourceLoader.Instantiate(path); // viwer

                // The data's NoReviseY becomes world x and NoReviseX becomes world z, matching how
                // OnSyncPathMove swaps path coordinates.
                go.transform.localPosition = new Vector3(vo.NoReviseY, defaultY, vo.NoReviseX);
                go.transform.parent = GetBattleTroopRoot();
                // An IconHero gets its model and position but no Puppet, so it never enters DO or
                // receives any message.
                if (vo.BType == BForce.IconHero)
                {
                }
                else
                {
                    initTroopAttributes(go, vo);
                    Puppet troop;

                    // Troops not on the SELF force are plain puppets moved by server messages. Own
                    // troops get a local AI chosen by TroopAiId.
                    if (vo.BelongForce != Force.SELF)
                    {
                        troop = new Puppet(go, vo);
                    }
                    else
                    {
                        // An own Monument sets the scene-wide troop direction, and every own troop
                        // then takes that direction. Own troops created before the Monument keep
                        // whatever direction was stored before.
                        if (vo.BType == BForce.Monument)
                        {
                            GlobalData.SceneVo.TroopDirection = vo.direction;
                        }
                        vo.direction = (byte)GlobalData.SceneVo.TroopDirection;
                        troop = new NewAi(go, vo, TBAIFactory.CreateTBAI(vo.TroopAiId));
                    }

                    // Each direction step is 45 degrees about the vertical axis. For example,
                    // direction 3 turns the troop 135 degrees.
                    troop.Rotate(Vector3.up, vo.direction * 45);
                    troop.SetQT(QtTree);
                    DO.Add(troop);

                    // Only named troops get an HP update and a blood bar. Unnamed ones are still
                    // added to DO and announced.
                    if (vo.Name != String.Empty)
                    {
                        Messenger.Broadcast<Puppet>(BattleEvent.UPDATE_HP.ToString(), troop);
                        bbController.AddBloodBar(troop);
                    }
                    Messenger.Broadcast<object>("be_add_new_troop_finish", troop.Id);
                    Messenger.Broadcast<Puppet>(BattleEvent.PUPPET_NEW.ToString(), troop);
                    CheckIfMainBuilding(troop);
                }
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogException(e);
                ApplicationGlobal.alert.Alert.ShowSingleButtonWin(
                                                        LS.Str("queren_33"),
                                                        e.Message,
                                                        null,
                                                        true);
            }
        }
        yield return null;
    }

    /// <summary>
    /// For a Monument, converts its head position to screen space. It then tells the quick-chat UI
    /// which side of the screen the player's own base is on and where each base's anchor is.
    /// </summary>
    private void CheckIfMainBuilding(Puppet puppet)
    {
        if (puppet == null)
        {
            return;
        }
        if (puppet.VO == null)
        {
            return;
        }
        if (puppet.VO.BType != BForce.Monument)
        {
            return;
        }
        bool isMine = false;
        if (puppet.VO.BelongForce == Force.SELF)
        {
            isMine = true;
        }
        else
        {
            isMine = false;
        }
        Transform head = GameTool.FindByName(puppet.Trans, "head");
        if (head == null)
        {
            UnityEngine.Debug.LogError("can't find head in main building");
            return;
        }
        // The head position is taken from the scene camera, so this must run after InitScene has
        // chosen that camera.
        Vector3 v = SceneCamera.WorldToScreenPoint(head.transform.position);
        Vector2 to = new Vector2(v.x, v.y);
        bool isLeft = false;
        // isLeft means the player's own side is on the left. It is true when the own base is left
        // of centre or the enemy base is right of centre. For example, on a 1920-wide screen an
        // own head at x 500 gives true.
        if (isMine)
        {
            if (to.x < Screen.width / 2)
            {
                isLeft = true;
            }
        }
        else
        {
            if (to.x > Screen.width / 2)
            {
                isLeft = true;
            }
        }
        // The own base's point goes to the left slot when isLeft is true and to the right slot
        // otherwise. The enemy base's point goes to the opposite slot.
        Messenger.Broadcast<object>("MainUIQuickChat_SetMineInLeft", isLeft);
        if (isMine)
        {
            if (isLeft)
            {
                Messenger.Broadcast<object>("MainUIQuickChat_SetLeftPos", to);
            }
            else
            {
                Messenger.Broadcast<object>("MainUIQuickChat_SetRightPos", to);
            }
        }
        else
        {
            if (isLeft)
            {
                Messenger.Broadcast<object>("MainUIQuickChat_SetRightPos", to);
            }
            else
            {
                Messenger.Broadcast<object>("MainUIQuickChat_SetLeftPos", to);
            }
        }
    }

    /// <summary>
    /// Finds the BattleTroop object at the scene root, or creates it there, and parents all troop
    /// models to it.
    /// </summary>
    public Transform GetBattleTroopRoot()
    {
        GameObject root = GameObject.Find("BattleTroop");
        if (root == null)
        {
            root = new GameObject();
            root.name = "BattleTroop";
            root.transform.parent = null;
        }
        return root.transform;
    }

    /// <summary>
    /// Same find-or-create pattern as GetBattleTroopRoot, for the SceneEffect root.
    /// </summary>
    public Transform GetSceneEffectRoot()
    {
        GameObject root = GameObject.Find("SceneEffect");
        if (root == null)
        {
            root = new GameObject();
            root.name = "SceneEffect";
            root.transform.parent = null;
        }
        return root.transform;
    }

    /// <summary>
    /// 死亡后的行为
    /// </summary>
    /// <param name="troopId"></param>
    public void TroopDie(int troopId)
    {
        // The puppet stays in DO. Because IsLive is now false, Update skips it, and a later
        // OnRemoveTroop takes the delayed removal path.
        Puppet obj = FindTroopById(troopId);
        if (obj != null)
        {
            if (obj != null)
            {
                obj.IsLive = false;
                obj.VO.CurHP = 0;
            }
        }

        // Every puppet is told about the death, even if the id matched no puppet in DO.
        for (int i = 0; i < DO.Count; i++)
        {
            DO[i].OnEnemyDead(troopId);
        }
    }

    /// <summary>
    /// Removes a troop from every puppet's enemy list. The troop itself is destroyed now or after a
    /// delay, depending on whether it was already dead.
    /// </summary>
    private void OnRemoveTroop(int id)
    {
        // After the game is over, removals are ignored and the puppets stay in place for the
        // end-of-battle display.
        if (isGameOver)
        {
            return;
        }
        for (int i = 0; i < DO.Count; i++)
        {
            DO[i].RemoveEnemy(id);
        }
        Puppet obj = FindTroopById(id);
        if (obj != null)
        {
            // A troop that is still alive was removed by sync rather than by death, so its model
            // is destroyed at once and it is queued for removal from DO.
            if (obj.IsLive) //不是自然死亡，是同步死亡
            {
                obj.IsLive = false;
                obj.Sync_Remove();
                destroyObject(obj);
                removedPuppets.Add(obj);
            }
            else
            {
                // A troop already marked dead by TroopDie is destroyed and queued for removal only
                // after four seconds.
                StartCoroutine(removeObj(obj));
            }
            // Only removals of enemy troops that were not summoned broadcast progress.
            if (obj.VO.BelongForce == Force.ENERMY && !obj.VO.IsCall)
            {
                Messenger.Broadcast(BattleEvent.BE_PROGRESS.ToString());
            }
        }
    }

    /// <summary>
    /// Replays a server path for other players' and enemy troops that are alive. Own troops are
    /// moved by their local AI and ignore this message.
    /// </summary>
    private void OnSyncPathMove(object val)
    {
        C2002_GC_PATH_MOVE info = (val as C2002_GC_PATH_MOVE);
        int troopid = info.visualId;
        Puppet aDO = FindTroopById(troopid);
        if (aDO != null && !isMyTroop(aDO.VO) && aDO.IsLive)
        {
            List<Vector3> path = new List<Vector3>();
            for (int i = 0; i < info.pathList.Length; i++)
            {
                listPath point = info.pathList[i];
                // Grid point (x, y) becomes world (y × 0.5, 0.2, x × 0.5), matching the path
                // finder's 0.5 tile size. For example, x 10 and y 4 give (2, 0.2, 5).
                path.Add(new Vector3(point.y * 0.5f, defaultY, point.x * 0.5f));
            }
            aDO.Sync_Move(path);
        }
    }

    /// <summary>
    /// The arguments arrive as objects and are cast to an int id and float coordinates. Other types
    /// throw an InvalidCastException here.
    /// </summary>
    private void OnSyncReset(object id, object x, object z)
    {
        Puppet aDO = FindTroopById((int)id);
        if (aDO != null && aDO.IsLive)
        {
            aDO.Sync_Reset((float)x, (float)z);
        }
    }

    /// <summary>
    /// Same casts and checks as OnSyncReset, but ends in Sync_Stop.
    /// </summary>
    private void OnSyncStop(object id, object x, object z)
    {
        Puppet aDO = FindTroopById((int)id);
        if (aDO != null && aDO.IsLive)
        {
            aDO.Sync_Stop((float)x, (float)z);
        }
    }

    /// <summary>
    /// Delayed removal for a troop that is already dead: after four seconds it destroys the model
    /// and queues the puppet for FixedUpdate.
    /// </summary>
    private IEnumerator removeObj(Puppet obj)
    {
        yield return new WaitForSeconds(4);
        destroyObject(obj);
        removedPuppets.Add(obj);
    }

    /// <summary>
    /// Destroys only the puppet's Viewer object. The Puppet itself leaves DO through
    /// removedPuppets.
    /// </summary>
    private void destroyObject(Puppet obj)
    {
        if (obj != null)
        {
            Destroy(obj.Viewer);
        }
    }

    /// <summary>
    /// Applies a server attack to enemy and other players' troops. It skips messages with a nonzero
    /// status, unknown ids, attackers on the SELF force and dead attackers.
    /// </summary>
    private void OnAttackRef(object val)
    {
        C2004_GC_CASE_ATTACK attackRef = val as C2004_GC_CASE_ATTACK;
        if (attackRef == null)
            return;
        if (attackRef.status != 0)
            return;
        Puppet attackerDO = FindTroopById(attackRef.attackId);
        Puppet targetDO = FindTroopById(attackRef.targetId);
        if (attackerDO == null || targetDO == null)
        {
            return;
        }
        // Own troops attack through their local AI, so the server's echo of their attacks is
        // ignored.
        if (attackerDO.VO.BelongForce == Force.SELF)
        {
            return;
        }
        if (attackerDO.IsLive)
        {
            attackerDO.Sync_Attack(targetDO, attackRef.dX, attackRef.dY);
        }
    }

    /// <summary>
    /// Unlike OnAttackRef, this handler does not filter by force, so own troops also play
    /// server-triggered skills.
    /// </summary>
    private void OnSkillRef(object val)
    {
        C2004_GC_TRIGGER_SKILL skillRef = val as C2004_GC_TRIGGER_SKILL;
        if (skillRef == null)
            return;
        if (skillRef.status != 0)
            return;
        Puppet attackerDO = FindTroopById(skillRef.attackId);
        Puppet targetDO = FindTroopById(skillRef.targetId);
        if (attackerDO == null || targetDO == null)
        {
            return;
        }
        // The skill details are copied into a trigger message and stored in the Simulator before
        // the attacker plays the skill. The dX and dY offsets are passed as 0.
        if (attackerDO.IsLive)
        {
            C2004_GC_CAN_TRIGGER_SKILL trigger = new C2004_GC_CAN_TRIGGER_SKILL();
            trigger.attackId = skillRef.attackId;
            trigger.targetId = skillRef.targetId;
            trigger.moduleSkillModelId = skillRef.moduleSkillModelId;
            trigger.rootSkillModelId = skillRef.rootSkillModelId;
            trigger.status = skillRef.status;
            trigger.triggerSkillId = skillRef.triggerSkillId;
            Simulator.Instance.SaveSkill(trigger);
            attackerDO.Sync_Skill(targetDO, 0, 0);
        }
    }

    //单位死亡同步协议
    void GC_TROOP_DIE(object val)
    {
        // Marks the troop as dead but does not remove it. Removal waits for the remove-troop
        // event.
        int visualID = (val as C2004_GC_TROOP_DIE).visualId;
        TroopDie(visualID);
    }

    /// <summary>
    /// Applies a server buff to the owning troop. Buffs for unknown troops are dropped.
    /// </summary>
    void GC_ADD_BUFF(object val)
    {
        C2004_GC_ADD_BUFF cg = val as C2004_GC_ADD_BUFF;
        Puppet obj = FindTroopById(cg.ownerId);
        if (obj != null)
        {
            Buff_S newBuff = new Buff_S();
            newBuff.BuffId = cg.currentSkillModelId;
            newBuff.BuffGuid = cg.rootSkillId;
            // Any buff with the same root skill id is removed first, so a repeated add replaces
            // the buff instead of adding a second copy.
            obj.VO.RemoveBuff(newBuff.BuffGuid);
            obj.VO.AddBuff(newBuff);
        }
    }

    /// <summary>
    /// Removes a buff by its root skill id from the owner, if the owner is found.
    /// </summary>
    void GC_REMOVE_BUFF(object val)
    {
        C2004_GC_REMOVE_BUFF cg = val as C2004_GC_REMOVE_BUFF;
        Puppet obj = FindTroopById(cg.ownerId);
        if (obj != null)
        {
            Buff_S b = obj.VO.RemoveBuff(cg.rootSkillId);
        }
    }

    /// <summary>
    /// Adds the message as a fight state on the target troop's VO.
    /// </summary>
    void GC_ADD_FIGHT_STATE(object val)
    {
        C2004_GC_ADD_FIGHT_STATE cg = val as C2004_GC_ADD_FIGHT_STATE;
        Puppet obj = FindTroopById(cg.target_id);
        if (obj != null)
        {
            obj.VO.AddState(cg);
        }
    }

    /// <summary>
    /// Removes a fight state from the target troop by its numeric id.
    /// </summary>
    void GC_REMOVE_FIGHT_STATE(object val)
    {
        C2004_GC_REMOVE_FIGHT_STATE cg = val as C2004_GC_REMOVE_FIGHT_STATE;
        Puppet obj = FindTroopById(cg.target_id);
        if (obj != null)
        {
            obj.VO.RemoveStateById((int)cg.state);
        }
    }

    /// <summary>
    /// True only for troops of the SELF force.
    /// </summary>
    private bool isMyTroop(EntityVO vo)
    {
        return vo.BelongForce == Force.SELF;
    }

    /// <summary>
    /// 初始化单位属性
    /// </summary>
    /// <param name="go"></param>
    /// <param name="vo"></param>
    private void initTroopAttributes(GameObject go, EntityVO vo)
    {
        // Every troop model is renamed to dynamic_troop, tagged Player and placed on layer 10.
        go.name = "dynamic_troop";
        go.tag = "Player";
        go.layer = 10;
        // Only own troops are recoloured, based on their base id.
        if (vo.BelongForce == Force.SELF)
        {
            Civil.Modules.Battle.Misc.TroopUtil.ChangeToBlueColor(go, vo.TroopBaseId.ToString());
        }
        // 单位下方的流光特效
        if (!vo.IsBuilding)
        {
            // Non-building troops get a dust effect under them after a one-second delay.
            StartCoroutine(addTrackEffect(go.transform));
        }
    }

    /// <summary>
    /// Waits one second, then attaches the effect at the parent's origin. If the troop's model is
    /// destroyed within that second, the effect is created after its parent is gone.
    /// </summary>
    private IEnumerator addTrackEffect(Transform parent)
    {
        yield return new WaitForSeconds(1);
        GameObject flue = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_chentu");
        // The effect is inactive while it is reparented and positioned, then activated in place.
        flue.SetActive(false);
        flue.transform.parent = parent;
        flue.transform.localPosition = Vector3.zero;
        flue.SetActive(true);
    }

    /// <summary>
    /// 初始化scene
    /// </summary>
    private void InitScene()
    {
        // Uses the config already on the scene data, or loads it by map mode id when none is set.
        config = GlobalData.SceneVo.Config;
        if (config == null)
        {
            config = SceneVO.LoadConfig(GlobalData.SceneVo.MapModeId);
        }

        // The path finder works on 0.5-unit tiles with diagonal moves, starting at the origin. The
        // tile size must match the 0.5 factor in OnSyncPathMove.
        PathFinder2D pathFinder = base.gameObject.AddComponent<PathFinder2D>();
        pathFinder.Tilesize = 0.5f;
        pathFinder.MoveDiagonal = true;
        pathFinder.MapStartPosition = new Vector2();
        pathFinder.GridData = config.mask;

        // 设定场景并隐藏其他镜头
        int camerIndex = GlobalData.SceneVo.CameraIndex;
        // Only the map camera whose name matches the configured entry for CameraIndex is kept and
        // adjusted. Every other camera under SceneMap is destroyed.
        CameraInfo cameraInfo = config.cameras[camerIndex];
        GameObject map = GameObject.Find("SceneMap");
        Camera[] cameras = map.transform.GetComponentsInChildren<Camera>(true);
        for (int i = 0; i < cameras.Length; i++)
        {
            Camera cameraA = cameras[i];
            if (cameraInfo.name.Equals(cameraA.name))
            {
                SceneCamera = cameraA;
                SceneCamera.fieldOfView = GetCameraFov();
            }
            else
            {
                Destroy(cameraA.gameObject);
            }
        }
        // 设定摄像机初始坐标
        if (config.cameraMoveEnabled)
        {
            // Puts the camera at the far end of its sweep, ready for the intro tween in
            // playBattleCountDown.
            bool isLeft = GlobalData.SceneVo.CameraIndex == 0;
            SceneCamera.transform.localPosition = new Vector3(SceneCamera.transform.localPosition.x, SceneCamera.transform.localPosition.y, isLeft ? config.c_right : config.c_left);
        }
        SceneCamera.gameObject.SetActive(true);
        // The front camera is a clone of the scene camera that starts inactive, shares its parent
        // and local transform, and is configured separately by LayerManager.
        GameObject SceneCameraFront = GameObject.Instantiate(SceneCamera.gameObject) as GameObject;
        BattleFrontCamera = SceneCameraFront.GetComponent<Camera>();
        BattleFrontCamera.gameObject.SetActive(false);
        LayerManager.SettingBattleFrontCamera(BattleFrontCamera);
        LayerManager.SettingMainCamera(SceneCamera);
        BattleFrontCamera.transform.parent = SceneCamera.transform.parent;
        BattleFrontCamera.transform.localPosition = SceneCamera.transform.localPosition;
        BattleFrontCamera.transform.localScale = SceneCamera.transform.localScale;
        BattleFrontCamera.transform.localRotation = SceneCamera.transform.localRotation;
        SceneCamera.tag = "MainCamera";

        SceneCamera.gameObject.AddComponent<ShockCamera>();
        UICamera = ApplicationGlobal.UIRoot.GetComponentInChildren<Camera>();
        SceneCamera.gameObject.AddComponent<FeatureSkillManager>();
        SceneCamera.gameObject.AddComponent<DropManager>();

        fightType = GlobalData.SceneVo.FightScript;
        operateInputManager.UICamera = UICamera;
        operateInputManager.SceneCamera = SceneCamera;
        numsFactory = new NumsFactory();

        bbController = new BloodBarController();
        // Clears any state left in the Simulator before this battle's skills are stored in it.
        Simulator.Instance.Dispose();

        Size sceneSize = new Size(10, 10);
        // Loads the grid only after GridData has been assigned from the config mask.
        pathFinder.LoadGridData();
    }

    /// <summary>
    /// Picks a field of view from the screen aspect ratio. Ratios of 1.79 or wider use 40 degrees,
    /// 1.35 or narrower use 50, and values between are interpolated linearly.
    /// </summary>
    float GetCameraFov()
    {
        float minFOV = 50.0f;
        float maxFOV = 40.0f;

        float lessValue = 179f;
        float largeValue = 135f;


        // The aspect ratio is taken times 100 with integer division. For example, 1920 by 1080
        // gives 177 and 1024 by 768 gives 133.
        int value = Screen.width * 100 / Screen.height;
        if (value >= lessValue)
        {
            return maxFOV;
        }
        if (value <= largeValue)
        {
            return minFOV;
        }
        // Computed in float. For example, 177 gives (179 - 177) / 44 × 10 + 40 ≈ 40.45, and 160
        // gives about 44.32.
        return (lessValue - value) / (lessValue - largeValue) * (minFOV - maxFOV) + maxFOV;
    }

    #region 创建结算面板
    /// <summary>
    /// Instantiates the shared result prefab and adds the result component that matches the fight
    /// type. Types not listed get SimplyResult.
    /// </summary>
    private void CreateResultUI(int fightType)
    {
        GameObject obj = ResourceLoader.Instantiate("Prefabs/Result/SimplyResult") as GameObject;
        //显示界面
        if (obj != null)
        {
            // Each branch sets FightType on the component it adds, so the component knows the
            // battle kind.
            switch (fightType)
            {
                case 10001:
                case 10010:
                    obj.AddComponent<QualifyingResultControl>().FightType = fightType;
                    // For fight types 10001 and 10010, the activity log records completion when
                    // fightResult is 1 and failure otherwise.
                    if (fightResult == 1)
                    {
                        SDKLogData.ActCompleted(1001, SDKActLogType.GetNameByType(1001));
                    }
                    else
                    {
                        SDKLogData.ActFailed(1001, SDKActLogType.GetNameByType(1001));
                    }
                    break;
                case 10002:
					obj.AddComponent<SimplyResult>().FightType = fightType;
					break;
				case 10003:
				case 10020:
					obj.AddComponent<CruciataResult>().FightType = fightType;
					break;
                case 10004:
                case 10005:
                case 10006:
                case 10007:
                case 10009:
                case 10011:
                case 10014:
                case 10015:
                case 10016:
                    obj.gameObject.AddComponent<BigMapCorpResultController>().FightType = fightType;
                    break;
                case 10024:
                    obj.AddComponent<TowerResult>().FightType = fightType;
                    break;
                case 10022:
                    obj.AddComponent<FairPlayingResult>().FightType = fightType;
                    break;
                default:
                    obj.AddComponent<SimplyResult>().FightType = fightType;
                    break;
            }
            // The panel is attached under the battle UI panel at window layer WINDOW_4. The other
            // result screens here use TOP_MOST.
            GameObjectUtility.AddGameObject(warInstance.mainUIBattlePanel.gameObject, obj);
            WindowLayer.Apply(obj, WindowLayerDefinition.WINDOW_4);
        }
    }

    /// <summary>
    /// 创建大航海的结算界面
    /// </summary>
    private void CreateBigSailResultUI()
    {
        // Shown instead of the standard result panel when fightType is 10013.
        GameObject obj = ResourceLoader.Instantiate("UI/BigSail/BigSailResult") as GameObject;
        if (obj != null)
        {
            GameObjectUtility.AddGameObject(warInstance.mainUIBattlePanel.gameObject, obj);
            WindowLayer.Apply(obj, WindowLayerDefinition.TOP_MOST);
        }
    }

    /// <summary>
    /// 创建挖宝的结算界面
    /// </summary>
    private void CreateScoopDiamondResultUI()
    {
        // Shown instead of the standard result panel when fightType is 10017 or 10023.
        GameObject obj = ResourceLoader.Instantiate("UI/ScoopDiamond/ScoopDiamondResult") as GameObject;
        if (obj != null)
        {
            GameObjectUtility.AddGameObject(warInstance.mainUIBattlePanel.gameObject, obj);
            WindowLayer.Apply(obj, WindowLayerDefinition.TOP_MOST);
        }
    }
    #endregion

    /// <summary>
    /// load战斗结束时的结算界面
    /// </summary>
    private void LoadResultUI(int fightType)
    {
        // Only fight type 10012 turns off the SHOW_RESULT broadcast in ShowBattleResult. All other
        // types turn it on.
        switch (fightType)
        {
            case 10012:
                isShowBattleResult = false;
                break;
            default:
                isShowBattleResult = true;
                break;
        }

        // 大航海活动
        if (fightType == 10013)
        {
            // Each fight type gets exactly one result UI. Types without a dedicated screen go
            // through CreateResultUI.
            CreateBigSailResultUI();
        }
        else if (fightType == 10017 || fightType == 10023)
        {
            CreateScoopDiamondResultUI();
        }
        else
        {
            CreateResultUI(fightType);
        }
    }

    /// <summary>
    /// Shows the contest dice panel. If the prefab fails to load, it ends the battle and goes
    /// straight to the country scene, so the player is not left with nothing on screen.
    /// </summary>
    private void LoadDicePanel()
    {
        GameObject root = ResourceLoader.Instantiate("UI/Contest/ContestDicePanel") as GameObject;
        if (root != null)
        {
            NGUITools.AddMissingComponent<ContestDicePanel>(root);
            GameObjectUtility.AddGameObject(warInstance.mainUIBattlePanel.gameObject, root);
            WindowLayer.Apply(root, WindowLayerDefinition.TOP_MOST);
        }
        else
        {
            Messenger.Broadcast(GameEvent.BATTLE_END.ToString());
            ApplicationGlobal.gameController.EnterScene(SceneDefinition.COUNTRY_SCENE);
        }
    }

    /// <summary>
    /// Places each listed decoration from Maps under a new Decoration Root, using the world
    /// position, rotation and scale stored in the config.
    /// </summary>
    private void InitSceneAssets(SceneInfo config)
    {
        GameObject decorationRoot = new GameObject("Decoration Root");
        List<ObjInfo> decorations = config.objects;
        for (int i = 0; i < decorations.Count; i++)
        {
            ObjInfo objInfo = decorations[i];
            GameObject decoration = ResourceLoader.Instantiate("Maps/" + objInfo.name);
            decoration.transform.parent = decorationRoot.transform;
            decoration.name = objInfo.name;
            Vector3 pos = new Vector3(objInfo.tansform.px, objInfo.tansform.py, objInfo.tansform.pz);
            // The quaternion is built directly from the four stored components and is not
            // normalised here.
            Quaternion rot = new Quaternion(objInfo.tansform.rx,
                                                        objInfo.tansform.ry, objInfo.tansform.rz, objInfo.tansform.rw);
            Vector3 scl = new Vector3(objInfo.tansform.sx,
                                                        objInfo.tansform.sy, objInfo.tansform.sz);
            decoration.transform.position = pos;
            decoration.transform.rotation = rot;
            decoration.transform.localScale = scl;
        }
    }

    /// <summary>
    /// Linear search through DO. It returns the first puppet with the id, or null when none
    /// matches.
    /// </summary>
    private Puppet FindTroopById(int id)
    {
        for (int i = 0; i < DO.Count; i++)
        {
            Puppet troop = DO[i];
            if (troop.Id == id)
            {
                return troop;
            }
        }
        return null;
    }

    public static void IsGameStatus()
    {
    }

	/// <summary>
	/// Because of the Conditional attribute, calls to these methods are removed at compile time
	/// unless TRACE_ON is defined.
	/// </summary>
	[Conditional("TRACE_ON")]
	void Log(object msg)
	{
	}
	[Conditional("TRACE_ON")]
	void LogError(object msg)
	{
	}
}
