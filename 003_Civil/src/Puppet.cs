/*
 * Client-side battle unit that wraps a scene GameObject and its EntityVO. The constructor loads
 * troop data, adds an AnimationController and picks the normal attack template. Server sync calls
 * (move, stop, reset, attack, skill, dead, remove) set the path, target or position. The per-frame
 * Update walks the path toward to3 while turning, and returns the unit to idle after an attack
 * lock or after arrival. Death goes from Sync_Dead or CheckState through PlayAnim and Play_Dead to
 * Dispose, which broadcasts dispose events. The IEntityBase half builds live-unit lists from
 * SceneManager.Instance.DO, filters them by camp, type or radius, and picks a target from them.
 */
using Divine;
using System;
using System.Collections.Generic;
using Civil.Attack;
using Civil.Const;
using Civil.Modules.Battle.Misc;
using Civil.Modules.Battle.Rd;
using Civil.Modules.Battle.VO;
using UnityEngine;
using Evrerix.Entity;

[CustomLuaClass]
public class Puppet : BlockObj, IEntityBase
{
    #region Fields
    public int AttackCount;

    public readonly TroopVO TroopData;
    public float AttackEffectDelay;//普通技能表现延时
    public float HitDelay;//普通技能伤害延时
    public float HitDistance;
    /// <summary>
    /// Time after which an idle unit that has just arrived refreshes its bounds and replays idle;
    /// set to 0.2 past arrival.
    /// </summary>
    float check_time = 0;
    public Puppet CurrTarget;
    public Vector2 CurrNavPos = new Vector2();

    public float Distance;
    public GameObject FocusEffect;
    public GameObject HurtEffect;
    /// <summary>
    /// Reused Rect; because Rect is a struct, BlockRect returns a copy each time.
    /// </summary>
    private Rect blockRect = new Rect(0f, 0f, 7, 7);//mesh格子区域
    private Vector2 _lastStopPos = new Vector2();
    /// <summary>
    /// Amount added to slerp on each moving frame; at 0.05 the turn completes after 20 frames,
    /// after which the rotation snaps to the target.
    /// </summary>
    protected float delta = 0.05f;
    public DeadType deadReason;
    public Vector3 from3 = new Vector3();

    protected ControlState controller = new ControlState();
    protected bool isDead;
    private readonly bool _isBuilding;
    public bool IsLocked;
    protected float lockedTime;
    protected bool needStop;
    /// <summary>
    /// Set false when the server reports death or removal, while isDead is set when Dispose runs;
    /// the gap between them lets a locked death finish later in CheckState.
    /// </summary>
    public bool IsLive = true;
    protected float nextAttackTime;
    /// <summary>
    /// When true, Update does nothing and PlayAnim ignores calls made with check on; set by Dispose
    /// and Lash, cleared by Relive.
    /// </summary>
    public bool OpOff;
    /// <summary>
    /// Facing the unit turns toward while moving; set by startMove and overwritten by SetRotation
    /// and Rotate.
    /// </summary>
    protected Quaternion rotaion;
    protected float slerp;

    /// <summary>
    /// Marks a unit that has just reached its last waypoint and is waiting out check_time.
    /// </summary>
    private bool stateFixed = false;

    public bool SyncLock;

    public Vector3 to3 = new Vector3();
    public BetterList<Vector2> SolidBlocks;
    public AnimationController animationController;

    private readonly float skill_cd;
    public bool DeadCountLock;

    /// <summary>
    /// Path still to walk; the first entry is the current goal copied into to3, and Update removes
    /// it on arrival.
    /// </summary>
    public List<Vector3> wayPoints = new List<Vector3>();
    /// <summary>
    /// Animation speed factor set by CountAttackDely and used by Play_Attack.
    /// </summary>
    private float attack_speed = 1;
    private float attack_time = 1;
    #endregion//Fields

    #region Constructors

    public Puppet(GameObject obj, EntityVO vo)
        : base(vo)
    {
        LayerUtility.SetLayer(obj, 10);
        State = PlayerState.idle;
        TroopData = GlobalData.TroopDataMng.GetTroopData(vo.TroopBaseId);
        this.BasicAttackCD = TroopData.AttackTime;
        skill_cd = TroopData.SkillTime;
        // Footprint spans Size cells on each side of a centre cell; for example, Size 2 gives 5 by
        // 5.
        int size = TroopData.Size * 2 + 1;
        blockRect.Set(0, 0, size, size);
        Viewer = obj;
        VO = vo;
        Layer = obj.layer;
        _isBuilding = VO.IsBuilding;

        animationController = Viewer.AddComponent<AnimationController>();

        animationController.Init(VO,this);

        NormalAttackTemple = AttackUtil.AttackTempleFactory(vo.attackTemple);

        Avatar = Viewer;
        // Avatar defaults to the root object, but a child named "Avatar" is used instead when one
        // exists, for rotation and effects.
        Transform avatar = Viewer.transform.FindChild("Avatar");
        if (avatar != null)
        {
            Avatar = avatar.gameObject;
        }

    }
    #endregion//constructors

    #region Properties
    public Rect BlockRect
    {
        get
        {
            // Centred on the unit's grid node; for example, node (10,4) and Size 2 give x 8 to 12
            // and y 2 to 6.
            Node node = SceneUtil.GetPlayerGridXY(this);
            float size = TroopData.Size;
            blockRect.xMin = node.x - size;
            blockRect.yMin = node.y - size;
            blockRect.xMax = node.x + size;
            blockRect.yMax = node.y + size;
            return blockRect;
        }
    }

    public bool IsDead
    {
        get { return isDead; }
    }

    public bool IsBuilding
    {
        get { return _isBuilding; }
    }

    public AttackTemple NormalAttackTemple
    {
        get;
        protected set;
    }

    public int Layer { get; private set; }

    public int Id { get { return VO.VisualId; } }

    public int LuaScript { get { return TroopData.Lua; } }

    public float BasicAttackCD
    {
        get;
        private set;
    }

    public float AttackCDTime
    {
        // VO.As is an attack speed in percent; getBasicAttack turns 200 into 0.5 and 50 into 2.
        get { return getBasicAttack((int)VO.As); }
    }

    public float SkillCDTime
    {
        get { return skill_cd; }
    }

    public float MoveSpeed
    {
        // Sp is stored in hundredths; Sp 250 gives 2.5 units per second as used with
        // Time.deltaTime in Update.
        get { return VO.Sp * 0.01f; }
    }

    public Transform Trans
    {
        get { return Viewer.transform; }
    }

    public Vector3 Position
    {
        get
        {
            // Falls back to the origin once the viewer is gone.
            return Viewer == null ? Vector3.zero : Viewer.transform.position;
        }
    }

    public float NextAttackTime
    {
        get { return nextAttackTime; }
        private set { nextAttackTime = value; }
    }

    public ControlState Controller { get { return controller; } }

    public EntityVO VO { get; private set; }

    public GameObject Viewer { get; private set; }

    public GameObject Avatar { get; private set; }

    public PlayerState State { get; set; }



    #endregion//propertys

    #region Public methods

    public override void Dispose(bool gc = false)
    {
        // OpOff and isDead are set before the viewer check, so a puppet without a viewer still
        // stops updating and counts as dead.
        OpOff = true;
        isDead = true;
        if (Viewer != null)
        {
            base.Dispose(gc);
            Transform shadow = Trans.FindChild("100000_yinying");
            if (shadow != null)
            {
                UnityEngine.Object.Destroy(shadow.gameObject);
            }

            // Listeners get the puppet itself on "player_dead" and only its Id on PLAYER_DISPOSE.
            Messenger.Broadcast<Puppet>("player_dead", this);
            Messenger.Broadcast<int>(BattleEvent.PLAYER_DISPOSE.ToString(), Id);
            CurrTarget = null;
            FocusEffect = null;
            HurtEffect = null;
        }
    }

    public void ShowHp()
    {
        Messenger.Broadcast<int>(BattleEvent.SHOW_HP.ToString(), Id);
    }

    public void HidHp()
    {
        Messenger.Broadcast<int>(BattleEvent.HID_HP.ToString(), Id);
    }

    /// <summary>
    /// 每帧调用
    /// </summary>
    public virtual bool Update()
    {
        // Every path through this method returns false.
        if (OpOff)
        {
            return false;
        }
        // Walking takes priority; the state branches below run only when the path is empty.
        if (wayPoints != null && wayPoints.Count > 0)
        {
            // MoveTowards caps the step at deltaTime times MoveSpeed and never overshoots to3.
            Vector3 to = Vector3.MoveTowards(Position, to3, Time.deltaTime * MoveSpeed);//移动到目标坐标
            Trans.position = to;

            slerp += delta;
            changeRotation();

            // Coming within 0.1 counts as arrival; the reached point is dropped, and either the
            // next leg starts or the unit waits 0.2 before settling to idle.
            if (Vector3.Distance(Position, to3) <= 0.1f)
            {
                wayPoints.RemoveAt(0);
                if (wayPoints.Count > 0)
                {
                    startMove();
                }
                else
                {
                    stateFixed = true;
                    check_time = Time.time + 0.2f;
                }
            }
        }
        else if (State.Equals(PlayerState.attack) || State.Equals(PlayerState.skill))
        {
            // An attacking or casting unit holds its pose until lockedTime from CountAttackDely,
            // then goes back to idle.
            if (Time.time >= lockedTime)
            {
                PlayAnim(AnimState.idle);
            }
        }
        else if (State.Equals(PlayerState.idle) && stateFixed)
        {
            if (Time.time > check_time)
            {
                UpdateBounds(Position.z, Position.x);
                stateFixed = false;
                PlayAnim(AnimState.idle);
            }
        }
        else if (State.Equals(PlayerState.move))
        {
            // A unit still in move state with no path left, for example after clearNav, is
            // switched to idle.
            if (wayPoints == null || wayPoints.Count < 1)//自动寻路
            {
                PlayAnim(AnimState.idle);
            }
        }
        return false;
    }
    /// <summary>
    /// 处理型子移动的方向
    /// </summary>
    protected void changeRotation()
    {
        // Buildings turn only when VO.IsAttackRotation is set. Below slerp 1 the rotation is
        // interpolated from the current one; at 1 or more it snaps.
        if (!IsBuilding || VO.IsAttackRotation)
            Avatar.transform.localRotation = slerp < 1 ? Quaternion.Slerp(Avatar.transform.localRotation, rotaion, slerp) : rotaion;
    }
    /// <summary>
    /// 强行设置型子的方向，用于 攻击建筑时TowerAttackTemplate.cs中
    /// </summary>
    /// <param name="val"></param>
    public void SetRotation(Quaternion val)
    {
        if (!IsBuilding || VO.IsAttackRotation)
        {
            Avatar.transform.localRotation = val;
            // Storing the result in rotaion keeps a later changeRotation from turning the unit
            // back; the animation controller gets the same value.
            rotaion = Avatar.transform.localRotation;
            animationController.ResetRotation(rotaion);
        }
    }
    /// <summary>
    /// 用于TowerAttackTemplate.cs
    /// </summary>
    /// <param name="angle"></param>
    /// <param name="space"></param>
    public void Rotate(Vector3 angle, float space)
    {
        Avatar.transform.Rotate(angle, space);
        rotaion = Avatar.transform.localRotation;
        animationController.ResetRotation(rotaion);
    }
    /// <summary>
    /// 去掉target
    /// </summary>
    /// <param name="id"></param>
    public virtual void RemoveEnemy(int id)
    {
        // Clears the target only when it is the unit with this id.
        if (CurrTarget != null && CurrTarget.Id == id)
            CurrTarget = null;
    }

    public void stealthOn()
    {

        if (IsLive)
        {
            animationController.SetMatrialGhost(this);
        }
    }

    public void stealthOff()
    {
        if (IsLive)
        {
            animationController.CancelMaterialGhost();
        }

    }

    public void FlashingOn()
    {
        if (IsLive)
        {
            animationController.SetMaterialFlashing(this);
        }

    }

    public void SetFollowAction()
    {
        if (IsLive)
        {
            animationController.SetFollowAction();
        }
    }

    /// <summary>
    /// 闪现
    /// </summary>
    public virtual void Lash()
    {
        // Stops updates and checked animations and drops the path; Relive clears OpOff again only
        // for a living unit.
        OpOff = true;
        clearNav();
        if (IsLive)
        {
            animationController.SetFollowAction();
        }

    }

    /// <summary>
    /// 解除闪现
    /// </summary>
    public virtual void Relive()
    {
        if (IsLive)
        {
            OpOff = false;
        }

    }

    #region Sync

    /// <summary>
    /// 要同步服务器的请求
    /// </summary>
    /// <param name="points">Points.</param>
    public virtual void Sync_Move(List<Vector3> points)
    {
        // points must hold at least one entry, since startMove reads the first one; the list is
        // kept by reference, so arrival and clearNav change the caller's list as well.
        needStop = false;
        wayPoints = points;
        startMove();
        PlayAnim(AnimState.move);
        // Cleared so the arrival-idle step from a previous path cannot fire during the new move.
        stateFixed = false;
    }

    public virtual void Sync_Stop(float x, float z)
    {
        needStop = true;
        Vector3 pos = new Vector3(x, Position.y, z);
        clearNav();
        // Server stops closer than 1 unit are ignored to avoid visible snapping; farther ones
        // teleport the unit. Only an attacking unit is set to idle here, as in Sync_Reset; a moving
        // one idles in Update once its path is cleared.
        if (Vector3.Distance(Position, pos) >= 1)
        {
            Reset(pos, State.Equals(PlayerState.attack));
        }
    }

    /// <summary>
    /// 服务器重置座位置协议
    /// </summary>
    /// <param name="x"></param>
    /// <param name="z"></param>
    public virtual void Sync_Reset(float x, float z)
    {
        needStop = true;
        Vector3 pos = new Vector3(x, Position.y, z);

        // Unlike Sync_Stop, the unit moves at any distance; only an attacking unit is set to idle.
        Reset(pos, State.Equals(PlayerState.attack));

    }

    /// <summary>
    /// Syncs the attack.
    /// </summary>
    /// <param name="target">Target.</param>
    public virtual void Sync_Attack(Puppet target, float x, float y)
    {
        // Stores the target and drops the path before sending the attack; x and y are not read
        // here.
        CurrTarget = target;
        clearNav();
        useAttack(target);
    }
    /// <summary>
    /// 锁定DEAD处理,避免服务器错误提前发送DEAD导致的边攻击边死亡的问题
    /// </summary>
    public void LockDead()
    {
        // Has no effect once dead; while the lock is set, Sync_Dead marks the unit not live but
        // defers the animation and disposal to CheckState.
        if (isDead)
            return;

        DeadCountLock = true;
    }

    /// <summary>
    /// 处理死亡的请求
    /// </summary>
    public virtual void Sync_Dead()
    {

        // IsLive is cleared before the early returns, so CheckState can still complete a locked
        // death.
        IsLive = false;
        if (isDead || OpOff)
        {
            return;
        }
        clearNav();
        if (DeadCountLock)
        {
            return;
        }
        PlayAnim(AnimState.dead, false);
        Dispose();
    }



    public void CheckState()
    {
        DeadCountLock = false;
        if (isDead)
            return;

        if (!IsLive)
        {
            isDead = true;
            // check false lets the dead animation play even though OpOff may be set.
            PlayAnim(AnimState.dead, false);
            Dispose();
        }

    }

    public void Sync_Remove()
    {
        // Removes the unit without a death animation.
        IsLive = false;
        clearNav();
        Dispose();
    }

    /// <summary>
    /// Syncs the skill.
    /// </summary>
    /// <param name="target">Target.</param>
    public void Sync_Skill(Puppet target, float x, float y)
    {
        CurrTarget = target;
        clearNav();
        // isMoveSkill false keeps the skill registered in Simulator.
        useSkill(target, false);
    }

    #endregion

    #endregion

    #region Protected methods
    protected bool useSkill(Puppet target, bool isMoveSkill = true)
    {
        // Without a triggerable skill for this Id nothing is sent, and false is returned.
        C2004_GC_CAN_TRIGGER_SKILL skil = Simulator.Instance.GetSkill(Id);

        if (skil == null)
            return false;
        // Max keeps the next attack time from moving earlier; at time 10 with SkillCDTime 3 it
        // becomes 13.15 unless it is already later.
        nextAttackTime = Math.Max(nextAttackTime, Time.time + SkillCDTime + 0.15f);
        FightModel.Instance.SendSkill(this, target, skil);
        ApplicationGlobal.battleLuaSupport.OnDoSkill(this, target, skil);
        if (isMoveSkill)
        {
            Simulator.Instance.RemoveSkill(Id);
        }
        return true;
    }

    protected bool useAttack(Puppet target)
    {
        // At time 10 with AttackCDTime 0.5 the next attack time becomes 10.65 unless it is already
        // later.
        nextAttackTime = Math.Max(nextAttackTime, Time.time + AttackCDTime + 0.15f);
        FightModel.Instance.SendAttack(this, target);
        ApplicationGlobal.battleLuaSupport.OnDoAttack(this, target);
        return true;
    }

    public virtual void Reset(Vector3 pos, bool idle = true)
    {
        clearNav();
        Trans.position = pos;
        if (idle)
        {
            PlayAnim(AnimState.idle);
        }

        // Bounds take z before x, matching sendStopMsg, which stores z in _lastStopPos.x.
        UpdateBounds(Position.z, Position.x);
    }

    /// <summary>
    /// Plays the action.
    /// </summary>
    /// <param name="state">State.</param>
    /// <param name="speed">Speed.</param>
    /// <param name="delay">Delay.</param>
    protected void PlayAction(AnimState state, float speed = 1f, float delay = 0f)
    {
        // State is derived from the animation, so it always follows the last action played.
        State = TroopUtil.GetPlayerState(state);
        animationController.PlayAnimation(state, speed, delay);

    }

    /// <summary>
    /// Plaies the anim.
    /// </summary>
    /// <param name="n">N.</param>
    /// <param name="check">If set to <c>true</c> check.</param>
    public void PlayAnim(AnimState n, bool check = true)
    {
        // The dead state blocks every later animation, including a second death.
        if (check && OpOff)
        {
            return;
        }
        if (State.Equals(PlayerState.dead))
        {
            return;
        }

        // Death goes through Play_Dead, which may swap in a broken model instead of animating.
        if (n == AnimState.dead)
        {
            Play_Dead(n);
            return;
        }
        PlayAction(n);
    }

    /// <summary>
    /// Counts the attack dely.
    /// </summary>
    public void CountAttackDely(Puppet enemy, bool isSkill = false)
    {
        // Example: attack time 1.2 and cooldown 0.6 give ds 2, so both delays are halved and the
        // animation plays at double speed to fit the cooldown. If the cooldown is not shorter, ds
        // stays 1. The unit stays locked until cooldown minus 0.1.
        this.HitDistance = Vector3.Distance(Position, enemy.Position);
        AttackEffectDelay = isSkill ? TroopData.SkillEffectDelay : TroopData.AttackEffectDelay;
        HitDelay = isSkill ? TroopData.SkillHitDelay : TroopData.AttackHitDelay;
        float cdtime = AttackCDTime;
        float atktime = isSkill ? TroopData.SkillTime : TroopData.AttackTime;
        float ds = 1.0f;
        float atting_time = atktime;
        if (cdtime < atktime)
        {
            ds = atktime / cdtime;
            atting_time = cdtime;
            AttackEffectDelay = AttackEffectDelay / ds;
            HitDelay = HitDelay / ds;
        }
        lockedTime = Time.time + cdtime - 0.1f;
        attack_speed = ds;
        attack_time = atktime;
    }

    public void Play_Attack(Puppet target, int animIndex)
    {
        if (target != null)
        {
            // LookRotation needs a non-zero direction, so a target on the same spot leaves the
            // facing unchanged.
            Vector3 dir = target.Position - Position;
            if (!dir.Equals(Vector3.zero))
                SetRotation(Quaternion.LookRotation(dir, Vector3.up));
        }
        // animIndex 2 selects skill1 and any other value selects attack1; speed and delay come
        // from the last CountAttackDely.
        AnimState state = animIndex == 2 ? AnimState.skill1 : AnimState.attack1;
        PlayAction(state, attack_speed, AttackEffectDelay);
    }

    /// <summary>
    /// Plaies the dead.
    /// </summary>
    protected void Play_Dead(AnimState n)
    {
        Messenger.Broadcast<object>("play_dead_sound", (object)LuaScript);

        // The broken model is loaded as TroopBaseId plus "_posui"; if it fails to load, the method
        // returns before the shadow is removed.
        if (VO.IsHasBroken)
        {
            GameObject broken = ResourceLoader.Instantiate(ResPath.TroopModelPath + VO.TroopBaseId + "_posui");
            if (broken == null)
                return;

            if (VO.BelongForce == Force.Blue)
            {
                TroopUtil.ChangeToBlueColor(broken, VO.TroopBaseId + "_posui");
            }
            // For a non-building with a child named "1", the broken model takes that child's local
            // pose and replaces it. Otherwise it is placed at the avatar's world pose under the
            // viewer's parent, and the whole viewer is hidden.
            Transform trans = VO.IsBuilding ? null : GameTool.FindByName(Avatar.transform, "1");
            if (trans != null)
            {
                broken.transform.parent = Avatar.transform;
                broken.transform.localPosition = trans.localPosition;
                broken.transform.localRotation = trans.localRotation;

                UnityEngine.Object.Destroy(trans.gameObject);
            }
            else
            {
                broken.transform.parent = Viewer.transform.parent;
                broken.transform.position = Avatar.transform.position;
                broken.transform.rotation = Avatar.transform.rotation;
                Viewer.SetActive(false);
            }
        }
        else
        {
            PlayAction(n);
        }
        // The shadow is found by name search here, while Dispose looks it up as a direct child.
        Transform shadow = GameTool.FindByName(Viewer.transform, "100000_yinying");
        if (shadow != null)
        {
            UnityEngine.Object.Destroy(shadow.gameObject);
        }
    }

    /// <summary>
    /// Plaies the skill.
    /// </summary>
    public void Play_Skill(Puppet target)
    {
        if (target != null) 
        {
            Vector3 dir = target.Position - Position;
            if (!dir.Equals(Vector3.zero))
                SetRotation(Quaternion.LookRotation(dir, Vector3.up));
        }
        PlayAction(AnimState.skill3);
    }



    /// <summary>
    /// Plaies the cheer.
    /// </summary>
    public void Play_Cheer()
    {
        if (Viewer == null || isDead)
            return;
        animationController.PlayAnimation(AnimState.jiayou);
    }

    /// <summary>
    /// Pause this instance.
    /// </summary>
    public void Pause()
    {
        if (State.Equals(PlayerState.move))
        {
            // Passing !OpOff disables the OpOff check when OpOff is set, so a moving unit is
            // switched to idle either way.
            PlayAnim(AnimState.idle, !OpOff);
        }
    }

    /// <summary>
    /// Resume this instance.
    /// </summary>
    public void Resume()
    {
        if (State.Equals(PlayerState.move))
        {
            PlayAnim(AnimState.move);
        }
    }

    /// <summary>
    /// Gets the basic attack.
    /// </summary>
    /// <returns>The basic attack.</returns>
    /// <param name="speed">Speed.</param>
    protected float getBasicAttack(int speed)
    {
        // speed is a percentage, so 100 gives 1, 200 gives 0.5 and 50 gives 2.
        return 1 / (speed / 100f);
    }

    private void startMove()
    {
        // from3 and to3 share the current height, so movement stays level and the facing stays
        // horizontal; resetting slerp restarts the turn.
        UpdateBounds(Position.z, Position.x);
        from3.x = Position.x;
        from3.z = Position.z;
        from3.y = Position.y;
        to3.x = wayPoints[0].x;
        to3.z = wayPoints[0].z;
        to3.y = Position.y;
        Vector3 dir = to3 - from3;
        if (!dir.Equals(Vector3.zero))
            rotaion = Quaternion.LookRotation(dir);
        slerp = 0f;

        UpdateFormation();
    }

    // 更新阵法显示
    protected void UpdateFormation()
    {
        animationController.UpdateFormation(rotaion);
    }

    protected virtual void clearNav()
    {
        // Clears the list in place, which also empties any list passed to Sync_Move.
        wayPoints.Clear();
    }

    protected void sendStopMsg()
    {
        UpdateBounds(Position.z, Position.x);
        _lastStopPos.x = Position.z;
        _lastStopPos.y = Position.x;
        SceneModel.Instance.SendCG_STOP(Id, Position);
    }


    #endregion

    #region Private methods
    #endregion
    #region EntityBased Implementation

    public virtual void Do_FindPath(UnityEngine.Vector2 target)
    {

    }

    public virtual void Do_FindPath(Puppet target)
    {

    }

    public virtual void OnEnemyDead(int enemyId)
    {

    }

    public virtual void Do_Break(bool clearCurrWay = false, bool autoFight = true)
    {

    }

    protected float SqrPiontDistance(Vector3 one, Vector3 two)
    {
        Vector3 dis = one - two;
        // Squared distance avoids a square root; IsInRadius compares it with the squared radius.
        return dis.x * dis.x + dis.y * dis.y + dis.z * dis.z;
    }
    public virtual int MaxHp()
    {
        return (int)VO.MaxHp;
    }

    public virtual int CurHp()
    {
        if (!IsLive)
        {
            return 0;
        }
        return VO.CurHP;
    }

    public IEntityBase FindMinHpRatioTarget(List<IEntityBase> targetList)
    {
        // curHp holds the lowest HP percentage seen and maxHp the current candidate's; for
        // example, 30 of 120 gives 25. Ties keep the earlier entry, an empty list returns null,
        // and a MaxHp of 0 makes the integer division throw.
        int curHp = 0;
        int maxHp = -1;
        IEntityBase enemy = null;
        for (int i = 0; i < targetList.Count; i++)
        {
            IEntityBase ie = targetList[i];
            maxHp = (ie.CurHp() * 100) / ie.MaxHp();
            if (curHp > maxHp || enemy == null)
            {
                curHp = maxHp;
                enemy = ie;
            }
        }
        return enemy;
    }

    public IEntityBase FindNearTarget(List<IEntityBase> targetList)
    {
        float curdis = -1;
        float tempdis = 0;
        IEntityBase enemy = null;
        for (int i = 0; i < targetList.Count; i++)
        {
            IEntityBase ie = targetList[i];
            tempdis = SqrPiontDistance(GetPosition(), ie.GetPosition());
            // <= lets a later entry at equal distance replace the earlier one; an empty list
            // returns null.
            if (enemy == null || tempdis <= curdis)
            {
                curdis = tempdis;
                enemy = ie;
            }
        }
        return enemy;
    }

    public IEntityBase FindFarTarget(List<IEntityBase> targetList)
    {
        float curdis = -1;
        float tempdis = 0;
        IEntityBase enemy = null;
        for (int i = 0; i < targetList.Count; i++)
        {
            IEntityBase ie = targetList[i];

            tempdis = SqrPiontDistance(GetPosition(), ie.GetPosition());
            // Ties also go to the later entry; an empty list returns null.
            if (curdis <= tempdis || enemy == null)
            {
                curdis = tempdis;
                enemy = ie;
            }
        }
        return enemy;
    }

    public IEntityBase FindRandomTarget(List<IEntityBase> targetList)
    {
        if (targetList == null || targetList.Count < 1)
        {
            return null;
        }
        // The integer overload excludes the upper bound, so every index is valid.
        int index = UnityEngine.Random.Range(0, targetList.Count);
        return targetList[index];
    }

    public List<IEntityBase> FindAllList()
    {
        List<IEntityBase> list = new List<IEntityBase>();
        // Includes this unit itself when it is live.
        List<Puppet> puppets = SceneManager.Instance.DO;

        for (int i = 0; i < puppets.Count; i++)
        {
            Puppet p = puppets[i];
            if (p.IsLive)
            {
                list.Add(p);
            }

        }
        return list;
    }

    public List<IEntityBase> FindOurList()
    {
        List<IEntityBase> list = new List<IEntityBase>();

        List<Puppet> puppets = SceneManager.Instance.DO;

        for (int i = 0; i < puppets.Count; i++)
        {
            Puppet p = puppets[i];
            // Same camp includes this unit itself.
            if (p.VO.CampId == VO.CampId && p.IsLive)
            {
                list.Add(p);
            }
        }
        return list;
    }

    public List<IEntityBase> FindEnemyList()
    {
        List<IEntityBase> list = new List<IEntityBase>();

        List<Puppet> puppets = SceneManager.Instance.DO;

        for (int i = 0; i < puppets.Count; i++)
        {
            Puppet p = puppets[i];
            if (p.VO.CampId != VO.CampId && p.IsLive)
            {
                list.Add(p);
            }
        }
        return list;
    }

    public List<IEntityBase> FindSameTypeList(List<IEntityBase> targetList, int[] types)
    {
        List<IEntityBase> list = new List<IEntityBase>();
        for (int i = 0; i < targetList.Count; i++)
        {
            // Entries must be Puppets, or the cast throws; a type listed twice adds the same unit
            // twice.
            Puppet p = (Puppet)targetList[i];
            for (int j = 0; j < types.Length; j++)
            {
                if ((int)p.VO.BType == types[j] && p.IsLive)
                {
                    list.Add(p);
                }
            }
        }
        return list;
    }

    public List<IEntityBase> CheckRadiusList(List<IEntityBase> targetList, Vector3 pos, float roadius)
    {
        List<IEntityBase> newList = new List<IEntityBase>();
        for (int i = 0; i < targetList.Count; i++)
        {
            IEntityBase e = targetList[i];
            // The radius is widened by the target's body radius, so edge contact counts; units
            // that are not live report 0 HP and are left out.
            if (IsInRadius(e.GetPosition(), pos, roadius + e.BodyRadius())
                && e.CurHp() > 0)
            {
                newList.Add(e);
            }
        }
        return newList;
    }

    public virtual bool NormalAttackAction(IEntityBase target)
    {
        return true;
    }

    public virtual bool SkillAttackAction(IEntityBase target)
    {
        return true;
    }

    public virtual bool HitAction()
    {
        return true;
    }

    public virtual bool MoveToAction()
    {
        return true;
    }

    public virtual bool FindPathAction(IEntityBase target, List<IEntityBase> ignoreBlocks)
    {
        return true;
    }

    public float WarningRadius()
    {
        // Radii are stored in hundredths; Wd 350 gives 3.5.
        return VO.Wd / 100f;
    }

    public float AttackRadius()
    {
        return VO.Sd / 100f;
    }
    public float ViewRadius()
    {
        return VO.Vi / 100f;
    }

    public Rect GetBlockRect()
    {
        return BlockRect;
    }
    public bool IsInRadius(Vector3 owner, Vector3 targer, float radius)
    {
        float dis = SqrPiontDistance(owner, targer);
        return dis <= radius * radius;
    }

    public Vector3 GetPosition()
    {
        return Position;
    }
    public void SetEnemy(IEntityBase enemy)
    {
        // Under manual control, automatic target selection is ignored.
        if (controller.Has(ControlMode.manual))
        {
            return;
        }
        if (enemy == null)
        {
            CurrTarget = null;
        }
        else
        {
            CurrTarget = (Puppet)enemy;
        }
    }

    public IEntityBase GetEnemy()
    {
        return CurrTarget;
    }

    public virtual bool FindEnemyAction()
    {
        UpdateFindEnemyTime();
        return true;
    }
    public float BodyRadius()
    {
        return TroopsData.GetTroopRadius(VO.TroopBaseId) * 0.5f;
    }

    float _lastFindPathTime;
    float _lastFindEnemyTime;

    public virtual float LastFindPathTime()
    {
        return _lastFindPathTime;
    }

    public virtual float LastFindEnemyTime()
    {
        return _lastFindEnemyTime;
    }

    public virtual void UpdateFindEnemyTime(float delay = 0f)
    {
        // A delay pushes the stored time into the future.
        _lastFindEnemyTime = Time.time + delay;
    }

    public virtual void UpdateFindPathTime(float delay = 0f)
    {
        _lastFindPathTime = Time.time + delay;
    }

    public virtual bool StopMoveAction()
    {
        return true;
    }

    public bool IsAnimState(AnimState state)
    {
        return animationController.IsCurrentAnimState(state);
    }

    public int GetPuppetType()
    {
        return (int)VO.BType;
    }
    #endregion

   
}
