/*
 * Runs drag-and-drop targeting for general skills and battle cards. A select message starts a
 * drag, and Update then moves an area marker or a preview object with the mouse. A use message
 * checks the drop, broadcasts a request message and resets everything through clear(). currSkill
 * and currController allow only one drag at a time, and a use message is ignored unless it carries
 * the same object that started the drag. The DropRegion trigger fills _selectedTroops, which the
 * target checks scan. Troop cards also draw a born range and move the drop onto a nearby free grid
 * cell inside it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Civil.Const;
using Civil.Msg;
using Civil.Data.Card;
using Dest.Math;

/// <summary>
/// Only one instance may exist: Awake throws if Instance is already set, and OnDestroy resets
/// Instance so a later scene can create a new one.
/// </summary>
public class DragAndDropManager : MonoBehaviour {
    public GameObject AreaPrefab;//攻击目标区域
    public LayerMask MapLayerMask;
    /// <summary>
    /// When not Vector3.zero, CheckRelease rejects a drop 6 or more units away from this point;
    /// leaving it at zero turns that check off.
    /// </summary>
    public Vector3 LimitedPos;
    public static DragAndDropManager Instance;

    /// <summary>
    /// Filled by the DropRegion trigger callbacks while the area marker overlaps live troops, in
    /// entry order, so the Atr and At checks pick the earliest entered troop that matches.
    /// </summary>
    private List<Puppet> _selectedTroops;
    /// <summary>
    /// Set only by PointOut, and only for target kinds that show the area marker; otherwise null,
    /// so Update and SetCurrPos skip it.
    /// </summary>
    private Transform _area;
    /// <summary>
    /// Preview object that follows the mouse: a troop model or a drag effect. It is created here
    /// and destroyed in clear().
    /// </summary>
    private Transform _troop;
    /// <summary>
    /// The VO that started the current drag. While it is set, new selections are ignored, and a use
    /// message must pass this same reference.
    /// </summary>
    private object currSkill;
    private ICheckOutArea currController;

    /// <summary>
    /// Update follows the mouse only while this is true. It is set by OnStartSkill and OnStartCard
    /// and reset by clear().
    /// </summary>
    private bool isWorked;
    private DropRegion areaController;

    private GameObject circleGo;
    private GameObject rectangleGo;
    /// <summary>
    /// A point counts as inside the born range only if both this circle and the box below contain
    /// it. DrawBornRange sets one of them to the real shape and the other to a large placeholder,
    /// so in practice only one of them limits the point.
    /// </summary>
    private Circle2 currBornCircle = new Circle2();
    private AAB2 currBornBox = new AAB2();

    /// <summary>
    /// The selected card whose depth was raised by 50; it is lowered by 50 again when another card
    /// is selected or when a BIG_CARD message names it.
    /// </summary>
    private MainUIButtomCard bigCard;
    /// <summary>
    /// While true, hideBornRange leaves the born range visible so a guide step can keep it on
    /// screen.
    /// </summary>
    private bool guideLock;

    public ICheckOutArea CurrController
    {
        get
        {
            return currController;
        }
    }

    public void Awake()
    {
        if (Instance != null)
        {
            throw new System.Exception("只能有一个实例!");
        }

        Instance = this;

        initEventListener();

        // Replaces any inspector value with a mask of only the "Map" layer, so the mouse ray in
        // Update hits ground only.
        MapLayerMask = (1 << LayerMask.NameToLayer("Map"));
        circleGo = ResourceLoader.Instantiate("Prefabs/TroopRange/yuan");
        rectangleGo = ResourceLoader.Instantiate("Prefabs/TroopRange/fan");

        circleGo.transform.parent = SceneManager.Instance.GetSceneEffectRoot();
        rectangleGo.transform.parent = SceneManager.Instance.GetSceneEffectRoot();

        circleGo.SetActive(false);
        rectangleGo.SetActive(false);

        _selectedTroops = new List<Puppet>();

        // The AreaPrefab field is replaced by a new instance under the effect root. Its DropRegion
        // is added if missing and wired to keep _selectedTroops in step with the trigger.
        AreaPrefab = ResourceLoader.Instantiate("Prefabs/Battle/AreaPrefab");
        GameObjectUtility.AddGameObject(SceneManager.Instance.GetSceneEffectRoot().gameObject, AreaPrefab);
        areaController = GameObjectUtility.GetIfNotAdd<DropRegion>(AreaPrefab);
        areaController.TriggerEnter = AddTroop;
        areaController.TriggerExit = DeleteTroop;
    }

    private void initEventListener()
    {
        // Each registration here must be matched by a RemoveListener with the same key and handler
        // in OnDestroy.
        Messenger.AddListener(SkillEvent.SELECT_GENERAL_SKILL_AREA.ToString(), SelectGeneralSkillArea);
        Messenger.AddListener(SkillEvent.USE_GENERAL_SKILL.ToString(), UseGeneralSkill);
        Messenger.AddListener(CardEvent.SELECT.ToString(), SelectCard);
        Messenger.AddListener(CardEvent.USE.ToString(), UseCard);
        Messenger.AddListener("clear_skill_state", OnClearSkillState);
        Messenger.AddListener<MainUIButtomCard>(CardEvent.BIG_CARD.ToString(), OnResetCard);
        Messenger.AddListener<int>(BattleGuideEvent.OnUseTroopCardStart.ToString(), guideUseTroopCardStart);
        Messenger.AddListener<int>(BattleGuideEvent.OnUseTroopCardFinish.ToString(), guideUseTroopCardFinish);
    }


    private void guideUseTroopCardStart(int cardId)
    {
        guideLock = true;
        DrawBornRange();
    }

    /// <summary>
    /// guideLock must be cleared before hideBornRange, which returns early while the lock is set.
    /// </summary>
    private void guideUseTroopCardFinish(int cardId)
    {
        guideLock = false;
        hideBornRange();
    }

    private void OnClearSkillState()
    {
        clear();
    }

    /// <summary>
    /// The Contains check keeps each troop in the list at most once, even if the trigger fires
    /// enter twice.
    /// </summary>
    void AddTroop(Puppet puppet)
    {
        if (!_selectedTroops.Contains(puppet))
        {
            _selectedTroops.Add(puppet);
        }
    }

    void DeleteTroop(Puppet puppet)
    {
        if (_selectedTroops.Contains(puppet))
        {
            _selectedTroops.Remove(puppet);
        }
    }

    /// <summary>
    /// While a drag is active: when currController.CheckOutArea() returns true, the marker and the
    /// preview follow the mouse; otherwise both are hidden.
    /// </summary>
    void Update()
    {
        if (isWorked)
        {
            Vector3 mousePosition = Input.mousePosition;
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(mousePosition.x, mousePosition.y, 0));
            // The raycast result is not checked. When the ray misses the map, hit keeps its
            // default point of Vector3.zero, which the check further down uses to hide the area
            // marker.
            Physics.Raycast(ray, out hit, Camera.main.farClipPlane, MapLayerMask);

            if (currController.CheckOutArea())
            {
                if (_area)
                {
                    _area.gameObject.SetActive(true);
                    // Keeps the marker's own height and takes only x and z from the ground hit.
                    _area.position = new Vector3(hit.point.x, _area.position.y, hit.point.z);
                }

                if (_troop)
                {
                    _troop.gameObject.SetActive(true);
                    // A preview on layer 8 is placed through the UI camera at the raw screen
                    // point; any other preview is put on the ground hit point at its own height.
                    if (_troop.gameObject.layer == 8)
                    {
                        _troop.position = SceneManager.Instance.UICamera.ScreenToWorldPoint(mousePosition);
                    }
                    else
                    {
                        _troop.position = new Vector3(hit.point.x, _troop.position.y, hit.point.z);
                    }
                }

                if (hit.point.Equals(Vector3.zero))
                {
                    if (_area)
                    {
                        _area.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                if (_area)
                {
                    _area.gameObject.SetActive(false);
                }

                if (_troop)
                {
                    _troop.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Runs the checks in order and returns the first error string, or string.Empty when all pass:
    /// god mode skips everything, then provision, then the controller's area check, then the target
    /// check, then the LimitedPos distance. The target outputs are filled only by the target check,
    /// so in god mode they stay as the caller set them. Example: LimitedPos (10,0,10) with a drop
    /// at (14,0,13) gives distance 5 and passes; a drop at (16,0,10) gives 6 and fails with
    /// POS_LIMITED.
    /// </summary>
    string CheckRelease(ICheckOutArea mng, int needSupply, int skillId, ref int targetId, ref float targetX, ref float targetY)
    {
        if (SceneManager.GodMode)
        {
            return string.Empty;
        }

        if (!checkProvisionOK(needSupply))
        {
            return Civil.Modules.Battle.Misc.SkillsError.NO_PROVISION;
        }

        if (!mng.CheckOutArea())
        {
            return Civil.Modules.Battle.Misc.SkillsError.SKILL_TONEAR;
        }

        string checkError = Check(Civil.Data.Skill.SkillDataManager.GetBasicSkillData(skillId).target, ref targetId, ref targetX, ref targetY);
        if (checkError != string.Empty)
        {
            return checkError;
        }
        if (!LimitedPos.Equals(Vector3.zero))
        {
            // Prefers the area marker, then the troop; with neither (a troop model that failed to
            // load) the drop is measured from the origin.
            Vector3 currPos = _area != null ? _area.position : _troop != null ? _troop.position : Vector3.zero;
            if (Vector3.Distance(currPos, LimitedPos) >= 6)
            {
                return Civil.Modules.Battle.Misc.SkillsError.POS_LIMITED;
            }
        }

        return string.Empty;
    }

    /*@return 返回错误信息，如果没错误信息，则返回string.Empty*/
    string Check(object info, ref int targetId, ref float targetX, ref float targetY)
    {
        if (info is Civil.Skill.Atr)
        {
            return Check(info as Civil.Skill.Atr, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.At)
        {
            return Check(info as Civil.Skill.At, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Cnt)
        {
            return Check(info as Civil.Skill.Cnt, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Ct)
        {
            return Check(info as Civil.Skill.Ct, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Cxyr)
        {
            return Check(info as Civil.Skill.Cxyr, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Ctr)
        {
            return Check(info as Civil.Skill.Ctr, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Current)
        {
            return Check(info as Civil.Skill.Current, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Self)
        {
            return Check(info as Civil.Skill.Self, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.Rt)
        {
            return Check(info as Civil.Skill.Rt, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.NullTarget)
        {
            return Check(info as Civil.Skill.NullTarget, ref targetId, ref targetX, ref targetY);
        }
        if (info is Civil.Skill.ClientPr)
        {
            return Check(info as Civil.Skill.ClientPr, ref targetId, ref targetX, ref targetY);
        }

        return string.Empty;
    }

    /// <summary>
    /// With nmt set, only the drop position is taken. Otherwise the first selected troop that
    /// passes the camp check and the type list is the target, and ERROR_TARGET is returned if none
    /// passes.
    /// </summary>
    string Check(Civil.Skill.Atr info, ref int targetId, ref float targetX, ref float targetY)
    {
        if (info.nmt)
        {
            SetCurrPos(ref targetX, ref targetY);
        }
        else
        {
            Puppet target = null;
            for (int i = 0; i < _selectedTroops.Count; i++)
            {
                Puppet puppet = _selectedTroops[i];
                if (CheckCamp(info.camp, PlayerCamp, puppet))
                {
                    if (CheckTroopTypes(info.types, puppet))
                    {
                        target = puppet;
                        break;
                    }
                }
            }

            if (target == null)
            {
                return Civil.Modules.Battle.Misc.SkillsError.ERROR_TARGET;
            }

            SetSelectedTarget(target, ref targetId, ref targetX, ref targetY);
        }

        return string.Empty;
    }

    /// <summary>
    /// A troop qualifies when its camp matches, its type equals info.type (BaseType.ALL accepts any
    /// type), and CheckTroopTypes(info.notypes) is false. The first troop that qualifies becomes
    /// the target.
    /// </summary>
    string Check(Civil.Skill.At info, ref int targetId, ref float targetX, ref float targetY)
    {
        Puppet target = null;
        for (int i = 0; i < _selectedTroops.Count; i++)
        {
            Puppet puppet = _selectedTroops[i];
            if (CheckCamp(info.camp, PlayerCamp, puppet))
            {
                if (CheckTroopType(info.type, puppet))
                {
                    if (!CheckTroopTypes(info.notypes, puppet))
                    {
                        target = puppet;
                        break;
                    }
                }
            }
        }

        if (target == null)
        {
            return Civil.Modules.Battle.Misc.SkillsError.ERROR_TARGET;
        }

        SetSelectedTarget(target, ref targetId, ref targetX, ref targetY);

        return string.Empty;
    }

    /// <summary>
    /// This and each overload below only record the current drop position and always succeed.
    /// </summary>
    string Check(Civil.Skill.Cnt info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);

        return string.Empty;
    }

    string Check(Civil.Skill.Ct info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.Cxyr info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.Ctr info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.Current info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.Self info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.Rt info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.NullTarget info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    string Check(Civil.Skill.ClientPr info, ref int targetId, ref float targetX, ref float targetY)
    {
        SetCurrPos(ref targetX, ref targetY);
        return string.Empty;
    }

    /// <summary>
    /// Shows the area marker for target kinds that aim at a point: Atr and At get a fixed size of
    /// 2, Cxyr and ClientPr get their radius r, and the marker is red when the camp is CAMP_ENEMY.
    /// Any other kind closes the marker and returns false; OnStartSkill then uses a drag effect
    /// instead. Missing skill data also returns false, and _area is left as it was.
    /// </summary>
    bool PointOut(int id)
    {
        Civil.Data.Skill.BaseSkill info = Civil.Data.Skill.SkillDataManager.GetBasicSkillData(id);
        if (info == null)
        {
            return false;
        }

        _area = AreaPrefab.transform;
        object tarInfo = info.target;
        if (tarInfo is Civil.Skill.Atr)
        {
            var skillInfo = tarInfo as Civil.Skill.Atr;
            ShowTargetRound(2, skillInfo.camp == (int)Civil.Skill.View.Camp.CAMP_ENEMY);
        }
        else if (tarInfo is Civil.Skill.At)
        {
            var skillInfo = tarInfo as Civil.Skill.At;
            ShowTargetRound(2, skillInfo.camp == (int)Civil.Skill.View.Camp.CAMP_ENEMY);
        }
        else if (tarInfo is Civil.Skill.Cxyr)
        {
            var skillInfo = tarInfo as Civil.Skill.Cxyr;
            ShowTargetRound(skillInfo.r, skillInfo.camp == (int)Civil.Skill.View.Camp.CAMP_ENEMY);
        }
        else if (tarInfo is Civil.Skill.ClientPr)
        {
            var info2 = tarInfo as Civil.Skill.ClientPr;
            ShowTargetRound(info2.r, info2.camp == (int)Civil.Skill.View.Camp.CAMP_ENEMY);
        }
        else
        {
            _area = null;
            this.areaController.CloseArea();
            return false;
        }
        return true;
    }

    void ShowTargetRound(int size, bool isEnemy)
    {
        this.areaController.ShowArea(size, isEnemy);
    }

    /// <summary>
    /// Resets the whole drag: tracking stops, the camera state closes, targets and the current
    /// skill are cleared (so a new selection is accepted), the marker closes, the preview is
    /// destroyed and the born range is hidden unless guideLock is set.
    /// </summary>
    void clear()
    {
        isWorked = false;

        UITool.CAMERA_STATE = UITool.UiCameraState.Close;

        _selectedTroops.Clear();

        _area = null;
        currSkill = null;
        currController = null;
        areaController.CloseArea();

        if (_troop != null)
        {
            GameObject.Destroy(_troop.gameObject);
        }

        _troop = null;

        hideBornRange();

        Messenger.Broadcast("UnTouchPlayer");
    }

    /// <summary>
    /// Ignored while another drag is active. The casts throw if the message carries other types.
    /// </summary>
    void SelectGeneralSkillArea(object skillVo, object manager)
    {
        if (currSkill == null)
        {
            currSkill = (GeneralSkillDataVO)skillVo;
            currController = (MainUIActiveSkill)manager;
            OnStartSkill((GeneralSkillDataVO)skillVo);
        }
    }

    void UseGeneralSkill(object skillVo, object manager)
    {
        // Reference comparison: only the VO that started the drag may trigger its use.
        if (currSkill != (object)(GeneralSkillDataVO)skillVo)
        {
            return;
        }
        OnUseSkill((GeneralSkillDataVO)skillVo, (MainUIActiveSkill)manager);
    }

    void OnStartSkill(GeneralSkillDataVO skillVo)
    {
        isWorked = true;
        UITool.CAMERA_STATE = UITool.UiCameraState.Select;
        // When no area marker applies, a drag effect becomes the preview and the guide is told the
        // general skill is in use.
        if (!PointOut(skillVo.BaseSkillId))
        {
            GameObject prefab = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UItuodong");
            _troop = prefab.transform;
            _troop.localPosition = Vector3.zero;

            Messenger.Broadcast(BattleGuideEvent.OnUsingGeneralSkill.ToString(), this, skillVo);
        }
    }

    /// <summary>
    /// On a failed check, a warning is shown and the skill UI and guide are told to finish. On
    /// success, a skill message is broadcast and the skill index is stored. clear() runs in both
    /// cases.
    /// </summary>
    void OnUseSkill(GeneralSkillDataVO skillVo, MainUIActiveSkill manager)
    {
        int targetId = 0;
        int targetVisualId = 0;
        float targetX = 0;
        float targetY = 0;
        float dX = 0;
        float dY = 0;

        string result = CheckRelease(manager, skillVo.FoodConsume, skillVo.BaseSkillId, ref targetVisualId, ref targetX, ref targetY);

        if (!string.Empty.Equals(result))
        {
            showWarning(result);

            Messenger.Broadcast<int>(SkillEvent.UPDATE_SKILL_UI.ToString(), skillVo.SkillId);
            Messenger.Broadcast<int>(BattleGuideEvent.OnGeneralSkillFinish.ToString(), skillVo.SkillId);
        }
        else
        {
            C2004_CG_CASE_GENERAL_1008 msg = new C2004_CG_CASE_GENERAL_1008();
            msg.generalSkillId = 0;
            msg.targetControlId = targetId;
            msg.targetVisualId = targetVisualId;
            msg.targetX = targetX;
            msg.targetY = targetY;
            msg.dX = dX;
            msg.dY = dY;

            Messenger.Broadcast<C2004_CG_CASE_GENERAL_1008>(BattleEvent.SEND_GENERAL_SKILL.ToString(), msg);
            GameCommonValue.UseSkillId = skillVo.Index;
        }

        clear();
    }

    void SelectCard(object cardVO, object manager)
    {
        if (currSkill == null)
        {
            currSkill = (CardVO)cardVO;
            currController = (MainUIButtomCard)manager;
            OnStartCard((CardVO)cardVO);

            // Only a different card changes depth: the previous big card drops by 50 and the new
            // one rises by 50.
            if (bigCard != (MainUIButtomCard)manager)
            {
                if (bigCard != null)
                {
                    bigCard.UpdateDepth(-50);
                }
                bigCard = (MainUIButtomCard)manager;
                bigCard.UpdateDepth(50);
            }
        }
    }

    void OnResetCard(MainUIButtomCard mng)
    {
        if (bigCard == mng)
        {
            bigCard.UpdateDepth(-50);
            bigCard = null;
        }
    }

    void UseCard(object cardVO, object manager)
    {
        if (currSkill != (object)(CardVO)cardVO)
        {
            return;
        }
        OnUseCard((CardVO)cardVO, (MainUIButtomCard)manager);
    }

    /// <summary>
    /// Turns the scene's direction step into degrees, e.g. step 2 gives 90.
    /// </summary>
    float troopRotaion()
    {
        return GlobalData.SceneVo.TroopDirection * 45f;
    }

    void OnStartCard(CardVO cardVO)
    {
        isWorked = true;
        UITool.CAMERA_STATE = UITool.UiCameraState.PickupCard;
        Messenger.Broadcast(BattleGuideEvent.OnUsingTroopCard.ToString(), this, cardVO);
        // Troop cards load the troop model by id as the preview, rotate and tint it, notify
        // listeners and draw the born range. Other cards use the skill's area marker instead.
        if (cardVO.FixedData.CardType == CardDataType.CARD_TROOP)
        {
            int modelId = cardVO.FixedData.TroopModelId;
            try
            {
                string path = ResPath.TroopModelPath + modelId;
                GameObject prefab = ResourceLoader.Instantiate(path);
                _troop = prefab.transform;
                _troop.localPosition = Vector3.zero;
                _troop.Rotate(Vector3.up, troopRotaion());
                Civil.Modules.Battle.Misc.TroopUtil.ChangeToBlueColor(prefab, modelId.ToString());

                Messenger.Broadcast("OnTouchPlayer", prefab, cardVO.ASDIS);
                DrawBornRange();
            }
            catch (System.Exception e)
            {
                UnityEngine.Debug.LogError(e.ToString());
                ApplicationGlobal.alert.Alert.ShowSingleButtonWin(LS.StrFromXml("queren_31"), LS.Str("file_cs_SkillsManager_0") + modelId, null, true);
            }
        }
        else
        {
            PointOut(cardVO.FixedData.BaseSkillId);
        }
    }

    /// <summary>
    /// A locked card fails with ERROR_TARGET. Otherwise CheckRelease runs, and troop cards must
    /// also land in the born range. Whenever nothing is sent, BEGEN_LOCK is broadcast for the card.
    /// clear() and BEGEN_TICK always follow.
    /// </summary>
    private void OnUseCard(CardVO cardVO, MainUIButtomCard mng)
    {
        int targetId = 0;
        int targetVisualId = 0;
        float targetX = 0;
        float targetY = 0;
        float dX = 0;
        float dY = 0;
        bool sent = false;

        if (mng.Locked)
        {
            showWarning(Civil.Modules.Battle.Misc.SkillsError.ERROR_TARGET);
        }
        else
        {
            string result = CheckRelease(mng, cardVO.FixedData.Provision, cardVO.FixedData.BaseSkillId, ref targetVisualId, ref targetX, ref targetY);

            if (!string.Empty.Equals(result))
            {
                showWarning(result);
            }
            else
            {
                bool inRange = true;
                if (cardVO.FixedData.CardType == CardDataType.CARD_TROOP)
                {
                    // The preview's world z and x are passed as x and y, and the returned cell is
                    // doubled. Example: preview at x=12.3, z=20.7 calls GetTroopBornPos(20.7,
                    // 12.3). If the first ring cell (19, 11) is free, the result is targetX 38 and
                    // targetY 22.
                    Vector2 pos = _troop != null ? GetTroopBornPos(_troop.position.z, _troop.position.x) : Vector2.zero;
                    targetX = pos.x * 2;
                    targetY = pos.y * 2;
                    // Vector2.zero means the drop was outside the range or no free cell was found;
                    // a cell on a zero row or column is rejected as well.
                    if (targetX <= 0 || targetY <= 0)
                    {
                        showWarning(Civil.Modules.Battle.Misc.SkillsError.RANGE_LIMITED);
                        inRange = false;
                    }
                }

                if (inRange)
                {
                    C2004_CG_CASE_CARD_1006 msg = new C2004_CG_CASE_CARD_1006();
                    msg.cardId = cardVO.FightCardId;
                    msg.targetControlId = targetId;
                    msg.targetVisualId = targetVisualId;
                    msg.targetX = targetX;
                    msg.targetY = targetY;
                    msg.dX = dX;
                    msg.dY = dY;

                    Messenger.Broadcast<C2004_CG_CASE_CARD_1006>(BattleEvent.SEND_GENERAL_CARD.ToString(), msg);
                    Messenger.Broadcast<Civil.Data.Card.CardVO>(CardEvent.USE_CARD.ToString(), cardVO);
                    sent = true;
                }
            }
        }

        if (!sent)
        {
            Messenger.Broadcast<int>(CardEvent.BEGEN_LOCK.ToString(), cardVO.FightCardId);
        }

        clear();
        Messenger.Broadcast(CardEvent.BEGEN_TICK.ToString());
    }

    void showWarning(string msg)
    {
        ApplicationGlobal.tooltip.TooltipErrorMessage(msg);
    }

    bool checkProvisionOK(int val)
    {
        // Having exactly the needed amount counts as enough.
        return GlobalData.PlayerVo.LastProvision >= val;
    }

    void showOutstanding(Puppet puppet)
    {
        puppet.FlashingOn();
    }

    /// <summary>
    /// Reads the battle row and picks xy0 when the camera index is 0, otherwise xy1. The string
    /// holds two numbers separated by a space: the first is used as y and the second as x. The
    /// world position is (y, height, x), matching the z/x swap used for targets. Malformed numbers
    /// make float.Parse or int.Parse throw.
    /// </summary>
    void DrawBornRange()
    {
        int camp = GlobalData.SceneVo.CameraIndex;
        BattleData batVo = (BattleData)DATA.GetItemInFileById("battle", GlobalData.SceneVo.BattleId);
        string xy0 = camp == 0 ? batVo.xy0 : batVo.xy1;

        string[] xy = xy0.Split(' ');
        float x = float.Parse(xy[1]);
        float y = float.Parse(xy[0]);

        int type = batVo.type;
        // Type 0 is a circle of radius r, with a 1000 by 1000 box from the origin as placeholder.
        // Any other type reads r as "width,height" for a rectangle, with a circle of radius 1000
        // at the origin as placeholder.
        if (type == 0)
        {
            float val = float.Parse(batVo.r);
            circleGo.SetActive(true);
            circleGo.transform.position = new Vector3(y, 0.15f, x);
            circleGo.transform.localScale = new Vector3(val * 240f, val * 240f, 0f);

            currBornCircle.Center.x = x;
            currBornCircle.Center.y = y;
            currBornCircle.Radius = val;

            currBornBox.Min.x = 0;
            currBornBox.Min.y = 0;
            currBornBox.Max.x = 1000f;
            currBornBox.Max.y = 1000f;
        }
        else
        {
            var args = batVo.r.Split(',');
            int wid = int.Parse(args[0]);
            int high = int.Parse(args[1]);

            rectangleGo.SetActive(true);
            rectangleGo.transform.position = new Vector3(y, 0.05f, x);
            rectangleGo.transform.localScale = new Vector3(wid * 120, high * 120, 0f);

            float half_wid = wid * 0.5f;
            float half_high = high * 0.5f;

            currBornCircle.Center.x = 0;
            currBornCircle.Center.y = 0;
            currBornCircle.Radius = 1000f;

            // Example: xy "30 50" with r "10,6" gives x=50 and y=30, so the box runs from (45, 27)
            // to (55, 33).
            currBornBox.Min.x = x - half_wid;
            currBornBox.Min.y = y - half_high;
            currBornBox.Max.x = x + half_wid;
            currBornBox.Max.y = y + half_high;
        }
    }

    /// <summary>
    /// The drop point must lie inside the born range; if it does not, Vector2.zero is returned
    /// without searching.
    /// </summary>
    Vector2 GetTroopBornPos(float x, float y)
    {
        if (CheckPosInLimitedRange(x, y, currBornCircle, currBornBox))
        {
            return GetPossiblePos(x, y, currBornCircle, currBornBox);
        }
        else
        {
            return Vector2.zero;
        }
    }

    /// <summary>
    /// Searches square rings of integer cells around the point, for ring sizes 1 to 9, each of 8i
    /// cells. Each ring checks the top and bottom rows, then the side columns, and returns the
    /// first cell that is in range and free. Vector2.zero is returned if no ring has such a cell.
    /// Coordinates are truncated with (int) before offsetting, and the point's own cell is not
    /// tested.
    /// </summary>
    Vector2 GetPossiblePos(float x, float y, Circle2 circle2, AAB2 box2)
    {
        Vector2 returnVal = Vector2.zero;
        int max = 10;
        for (int i = 1; i < max; i++)
        {
            int sx_x = (int)(x - i);
            int sx_y = (int)(y - i);
            int ex_x = (int)(x + i);
            int ex_y = (int)(y + i);

            for (int j = sx_x; j <= ex_x; j++)
            {
                if (CheckPossiblePos(j, sx_y, circle2, box2))
                {
                    returnVal.x = j;
                    returnVal.y = sx_y;
                    return returnVal;
                }
                if (CheckPossiblePos(j, ex_y, circle2, box2))
                {
                    returnVal.x = j;
                    returnVal.y = ex_y;
                    return returnVal;
                }
            }

            for (int j = sx_y + 1; j <= ex_y - 1; j++)
            {
                if (CheckPossiblePos(sx_x, j, circle2, box2))
                {
                    returnVal.x = sx_x;
                    returnVal.y = j;
                    return returnVal;
                }
                if (CheckPossiblePos(ex_x, j, circle2, box2))
                {
                    returnVal.x = ex_x;
                    returnVal.y = j;
                    return returnVal;
                }
            }
        }
        return returnVal;
    }

    bool CheckPossiblePos(float x, float y, Circle2 circle2, AAB2 box2)
    {
        if (CheckPosInLimitedRange(x, y, circle2, box2) && CheckBlocksPos(x, y))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    bool CheckPosInLimitedRange(float x, float y, Circle2 circle2, AAB2 box2)
    {
        // A cell must lie in both shapes; see the placeholders set in DrawBornRange.
        Vector2 v2 = new Vector2(x, y);
        if (circle2.Contains(v2))
        {
            if (box2.Contains(v2))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A cell is free when the path finder has a walkable node for it and no live unit is within
    /// 3.5 units of the world point (y, 0, x). The distance is measured in 3D against each unit's
    /// full position.
    /// </summary>
    bool CheckBlocksPos(float x, float y)
    {
        Vector3 pos = new Vector3(y, 0, x);
        Node node = PathFinder2D.Instance.GetNodeByXY(x, y);
        if (node != null)
        {
            if (node.walkable == false)
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        var troops = SceneManager.Instance.DO;
        for (int i = 0; i < troops.Count; i++)
        {
            Puppet puppet = troops[i];
            if (puppet.IsLive)
            {
                if (Vector3.Distance(pos, puppet.Position) <= 3.5f)
                {
                    return false;
                }
            }
        }

        return true;
    }

    void hideBornRange()
    {
        if (guideLock)
        {
            return;
        }

        rectangleGo.SetActive(false);
        circleGo.SetActive(false);
    }

    /// <summary>
    /// CAMP_BOTH accepts any troop, CAMP_ENEMY needs a different camp, and any other value needs
    /// the player's own camp.
    /// </summary>
    bool CheckCamp(int req, int currCamp, Puppet puppet)
    {
        if (req == (int)Civil.Skill.View.Camp.CAMP_BOTH)
        {
            return true;
        }

        if (req == (int)Civil.Skill.View.Camp.CAMP_ENEMY)
        {
            if (puppet.VO.CampId != currCamp)
            {
                return true;
            }
        }
        else
        {
            if (puppet.VO.CampId == currCamp)
            {
                return true;
            }
        }
        return false;
    }

    bool CheckTroopTypes(int[] req, Puppet puppet)
    {
        // A null or empty list puts no limit on the type, so every troop matches.
        if (req == null || req.Length == 0)
        {
            return true;
        }

        if (req.Contains((int)puppet.VO.BType))
        {
            return true;
        }

        return false;
    }

    bool CheckTroopType(int req, Puppet puppet)
    {
        if (req == (int)Civil.Skill.View.BaseType.ALL)
        {
            return true;
        }

        if (req == (int)puppet.VO.BType)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Like the drop positions, world z becomes X and world x becomes Y, both doubled. Example: a
    /// target at x=5, z=8 gives targetX 16 and targetY 10. The target also flashes.
    /// </summary>
    void SetSelectedTarget(Puppet target, ref int targetId, ref float targetX, ref float targetY)
    {
        targetId = target.Id;
        targetX = target.Position.z * 2;
        targetY = target.Position.x * 2;
        showOutstanding(target);
    }

    /// <summary>
    /// When both are set, the area marker wins because it is written second. When neither is set,
    /// the outputs keep the caller's values.
    /// </summary>
    void SetCurrPos(ref float targetX, ref float targetY)
    {
        if (_troop != null)
        {
            targetX = _troop.position.z * 2;
            targetY = _troop.position.x * 2;
        }

        if (_area != null)
        {
            targetX = _area.position.z * 2;
            targetY = _area.position.x * 2;
        }
    }

    int PlayerCamp
    {
        get
        {
            // The cast throws if PlayerVo is not a ScenePlayerVO.
            return ((Civil.Data.Scene.ScenePlayerVO)GlobalData.PlayerVo).camp;
        }
    }

    /// <summary>
    /// Removes every listener under the same key that AddListener used.
    /// </summary>
    public void OnDestroy()
    {
        // Clearing Instance lets the next Awake pass its single-instance check.
        Instance = null;
        StopAllCoroutines();
        Messenger.RemoveListener(SkillEvent.SELECT_GENERAL_SKILL_AREA.ToString(), SelectGeneralSkillArea);
        Messenger.RemoveListener(SkillEvent.USE_GENERAL_SKILL.ToString(), UseGeneralSkill);
        Messenger.RemoveListener(CardEvent.SELECT.ToString(), SelectCard);
        Messenger.RemoveListener(CardEvent.USE.ToString(), UseCard);
        Messenger.RemoveListener("clear_skill_state", OnClearSkillState);
        Messenger.RemoveListener<MainUIButtomCard>(CardEvent.BIG_CARD.ToString(), OnResetCard);
        Messenger.RemoveListener<int>(BattleGuideEvent.OnUseTroopCardStart.ToString(), guideUseTroopCardStart);
        Messenger.RemoveListener<int>(BattleGuideEvent.OnUseTroopCardFinish.ToString(), guideUseTroopCardFinish);
    }
}
