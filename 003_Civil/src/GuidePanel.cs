/*
 * Runs a step-by-step tutorial over the game UI. GuidePanel listens on Messenger for mission,
 * item, card, camera and view events, and many of these call CheckGuideCondition. Once the big map
 * is ready and the UIPriorityManager queue is idle, that check asks each GuideStageControl whether
 * its stage can run, and starts matching stages until one sets IsDoing. The public ShowGuideEffect
 * locks camera input to layer 20, animates a highlight onto a target, copies the target through
 * NewGuideViewControl and shows a text bubble. The panel and every stage read and write the same
 * state in GlobalData.GuideNewData: the current step, the current stage and the IsDoing, IsFinding
 * and IsFocus flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using Civil.Const;
using Civil.GameData;
using Civil.Data.Mission;
using Civil.Data.Card;


public class GuidePanel : ScriptBehaviour
{
    /// <summary>
    /// SetText uses textLeftPosition when guideTextSide is LEFT and textRightPosition otherwise;
    /// the bubble sprite is flipped horizontally for the right side.
    /// </summary>
    private readonly Vector3 textRightPosition = new Vector3(30, -2);
    private readonly Vector3 textLeftPosition = new Vector3(18, -2);

    /// <summary>
    /// Set when INIT_BIGMAP_FINISH arrives. WaitToGuide and ShowFocus loop frame by frame until it
    /// is true, so no guide shows before the big map has finished initializing.
    /// </summary>
    private bool EnterBigmap = false;
    /// <summary>
    /// Helper created in Initialize. ShowFocus uses it to turn a target's position into a position
    /// in panel space.
    /// </summary>
    private GameObject posGo;

    private GameObject container;//聊天专用父级
    /// <summary>
    /// Two highlight sprites, index 0 and 1, one for each entry of a step's guideRects. SetText
    /// always anchors the bubble on index 0.
    /// </summary>
    private UISprite[] spriteTargets;

    private UISprite spriteLabelBg;

    private UILabel labelContent;

    private Transform guideContainer;//运行时新手动画默认存放父级

    private UICamera mainCamera;

    private UICamera bigmapCamera;

    /// <summary>
    /// Captured in Initialize before any lock. FreeLayers restores exactly these values.
    /// </summary>
    private LayerMask mainMask;

    private LayerMask bigmapMask;

    /// <summary>
    /// One control for each unfinished stage, rebuilt by AddListenerStage. curStageControls holds
    /// only the stages matched in the last GetCurStageControls call, and OnFindTargetAgain and
    /// OnCheckLockStatus look only at that subset.
    /// </summary>
    private List<GuideStageControl> stageControls = new List<GuideStageControl>();

    private List<GuideStageControl> curStageControls = new List<GuideStageControl>();

    /// <summary>
    /// Read when the component is created and read again in Initialize. OnFinishMissionHandler
    /// treats null as having nothing to guide.
    /// </summary>
    private Dictionary<int, GuideNewXmlData> XmlData = GlobalData.GuideNewData.XmlData;
    private NewGuideViewControl viewControl;

    public BigMapInstance instance;

    public void Initialize()
    {
        // Both masks are saved right away so FreeLayers can put them back after LockLayers narrows
        // them to layer 20.
        mainCamera = GameObject.Find("UI Root/Camera").GetComponent<UICamera>();
        bigmapCamera = GameObject.Find("DraggableCamera").GetComponent<UICamera>();
        mainMask = mainCamera.eventReceiverMask;
        bigmapMask = bigmapCamera.eventReceiverMask;

        //绑定引用
        guideContainer = (Find("GuideContainer") as GameObject).transform;
        // The container is kept inactive, so any sprite that ClearNewGuide parks under it stays
        // hidden.
        NGUITools.SetActive(guideContainer.gameObject,false);
        container = Find("Container") as GameObject;
        spriteTargets = new UISprite[2];
        spriteTargets[0] = Find("Sprite_Target0") as UISprite;
        spriteTargets[1] = Find("Sprite_Target1") as UISprite;
        spriteLabelBg = Find("Sprite_LabelBg") as UISprite;
        labelContent = Find("Label_Content") as UILabel;

        //加主场景移动动画
        ClearNewGuide();
        // posGo and viewControl must exist before ShowFocus or ClickOrDragTarget runs.
        posGo = NGUITools.AddChild(gameObject);
        posGo.name = "posGo";
        viewControl = NGUITools.AddMissingComponent<NewGuideViewControl>(gameObject);
        viewControl.ParPanel = this;
        // Cleared so that a stale value in the shared data does not block CheckGuideCondition,
        // which returns while IsDoing is set.
        GlobalData.GuideNewData.IsDoing = false;
        XmlData = GlobalData.GuideNewData.XmlData;
        //添加监听
        Messenger.AddListener(NewGuideEvent.NEWGUID_REQUEST.ToString(), GC_NEWGUID_REQUEST);
        Messenger.AddListener<GcMissionVo>(MissionEvent.MISSION_NOTIFY.ToString(), GetMissionData);
        Messenger.AddListener<int>(MissionEvent.MISSOIN_DONE.ToString(), OnFinishMissionHandler);
        Messenger.AddListener<GuideNewXmlData>(NewGuideEvent.GUIDE_CURSTEP_END.ToString(), OnNextStep);
        Messenger.AddListener(CardSystemEvent.EQUIP_FOR_CARD.ToString(), GC_CARD_EQUIP);
        Messenger.AddListener(CardSystemEvent.CHANGE_CARD_BEGINNER.ToString(), GC_CARD_BEGINNER);
        // OnCardListChange is registered for two events, and both only rerun CheckGuideCondition.
        Messenger.AddListener<int>(CardSystemEvent.CHANGE_CARD_SORTLIST.ToString(), OnCardListChange);
        Messenger.AddListener(NewGuideEvent.MOVE_CAMERA_END.ToString(), OnMoveCameraEnd);
        Messenger.AddListener<int>(BagEvent.UPDATE_ITEM.ToString(), UpdateItemNum);
        Messenger.AddListener<ItemVo>(BagEvent.ADD_ITEM.ToString(), AddItem);
        Messenger.AddListener(NewGuideEvent.GUIDE_CHECK_LOCK.ToString(), OnCheckLockStatus);
        Messenger.AddListener<int>(CardSystemEvent.GUIDE_CARD_AGAIN.ToString(), OnFindTargetAgain);
        Messenger.AddListener<int>(CardSystemEvent.CARD_LIST_CHANGE.ToString(), OnCardListChange);
        Messenger.AddListener(BigMapEvent.INIT_BIGMAP_FINISH.ToString(), OnInitBigmapFinish);
        Messenger.AddListener<string>(NewGuideEvent.OPEN_VIEW.ToString(), OnOpenView);


        //这里向服务器请求是否开始新手引导 IsInit
        if (GlobalData.GuideNewData.IsInit == false)
        {
            // The first entry asks the server, and GC_NEWGUID_REQUEST handles the reply. Once
            // IsInit is set, later entries go straight to the check.
            NewGuideDataModel.Instance.CG_NEWGUID_REQUEST();
        }
        else
        {
            CheckGuideCondition();
        }
    }

    /// <summary>
    /// Undoes Initialize: it restores input masks, empties the stage lists and clears the shared
    /// guide flags so the next panel starts clean.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        FreeLayers();
        curStageControls.Clear();
        stageControls.Clear();
        //重置状态
        GlobalData.GuideNewData.IsDoing = false;
        GlobalData.GuideNewData.IsFinding = false;
        GlobalData.GuideNewData.IsFocus = false;
        //移除监听
        Messenger.RemoveListener(NewGuideEvent.NEWGUID_REQUEST.ToString(), GC_NEWGUID_REQUEST);
        Messenger.RemoveListener<GcMissionVo>(MissionEvent.MISSION_NOTIFY.ToString(), GetMissionData);
        Messenger.RemoveListener<int>(MissionEvent.MISSOIN_DONE.ToString(), OnFinishMissionHandler);
        Messenger.RemoveListener<GuideNewXmlData>(NewGuideEvent.GUIDE_CURSTEP_END.ToString(), OnNextStep);
        Messenger.RemoveListener(CardSystemEvent.EQUIP_FOR_CARD.ToString(), GC_CARD_EQUIP);
        Messenger.RemoveListener(CardSystemEvent.CHANGE_CARD_BEGINNER.ToString(), GC_CARD_BEGINNER);
        Messenger.RemoveListener<int>(CardSystemEvent.CHANGE_CARD_SORTLIST.ToString(), OnCardListChange);
        Messenger.RemoveListener(NewGuideEvent.MOVE_CAMERA_END.ToString(), OnMoveCameraEnd);
        Messenger.RemoveListener<int>(BagEvent.UPDATE_ITEM.ToString(), UpdateItemNum);
        Messenger.RemoveListener<ItemVo>(BagEvent.ADD_ITEM.ToString(), AddItem);
        Messenger.RemoveListener(NewGuideEvent.GUIDE_CHECK_LOCK.ToString(), OnCheckLockStatus);
        Messenger.RemoveListener<int>(CardSystemEvent.GUIDE_CARD_AGAIN.ToString(), OnFindTargetAgain);
        Messenger.RemoveListener<int>(CardSystemEvent.CARD_LIST_CHANGE.ToString(), OnCardListChange);
        Messenger.RemoveListener(BigMapEvent.INIT_BIGMAP_FINISH.ToString(), OnInitBigmapFinish);
        Messenger.RemoveListener<string>(NewGuideEvent.OPEN_VIEW.ToString(), OnOpenView);
    }

    /// <summary>
    /// Shows both highlights, the bubble and the step container without locking input, unlike
    /// ShowGuideEffect.
    /// </summary>
    public void OnShowGuide()
    {
        spriteTargets[0].gameObject.SetActive(true);
        spriteTargets[1].gameObject.SetActive(true);
        spriteLabelBg.gameObject.SetActive(true);
        container.SetActive(true);
    }
    /// <summary>
    /// Acts only while a guide is running. Otherwise nothing is hidden and input is left as it is.
    /// </summary>
    public void OnHideGuide()
    {
        if (GlobalData.GuideNewData.IsDoing)
        {
            spriteTargets[0].gameObject.SetActive(false);
            spriteTargets[1].gameObject.SetActive(false);
            spriteLabelBg.gameObject.SetActive(false);
            container.SetActive(false);
            UnLockLayers();
        }
    }

    /// <summary>
    /// Closes the chat panel with its tween and records chat as closed, but only when the scene is
    /// a BigMapInstance that has a chat panel.
    /// </summary>
    private void CloseChatPanel()
    {
        BigMapInstance mapInstance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (mapInstance != null && mapInstance.chatPanel != null)
        {
            mapInstance.chatPanel.PlayTween(false, ChannelType.INVALID);
            GlobalData.Chatvo.ChatState = false;
        }
    }

    /// <summary>
    /// Passes the view name to the step of each unfinished stage. While a guide is running, the
    /// call is dropped.
    /// </summary>
    private void OnOpenView(string viewName)
    {
        if (GlobalData.GuideNewData.IsDoing)
        {
            return;
        }
        int len = stageControls.Count;

        for (int k = 0; k < len; k++)
        {
            if (stageControls[k].StageData.isFinish == true)
            {
                continue;
            }
            stageControls[k].GuideStep.OpenView(viewName);
        }
    }

    #region EVENT


    private void OnInitBigmapFinish()
    {
        EnterBigmap = true;
    }

    //嵌套引导的时候，重新查找目标
    private void OnFindTargetAgain(int itemId)
    {
        int len = curStageControls.Count;

        for (int i = 0; i < len; i++)
        {
            if (curStageControls[i].GuideStep.IsDoing)
            {
                // Cleared first because ShowGuideEffect returns at once while IsDoing is set. The
                // step in progress then runs DoGuide again to locate its target afresh.
                GlobalData.GuideNewData.IsDoing = false;
                curStageControls[i].GuideStep.DoGuide();
            }
        }
    }
    /// <summary>
    /// Unlocks only when no current stage has a step in progress. An empty curStageControls counts
    /// as idle and unlocks.
    /// </summary>
    private void OnCheckLockStatus()
    {
        bool isDoing = false;
        int len = curStageControls.Count;
        for (int i = 0; i < len; i++)
        {
            isDoing = isDoing || curStageControls[i].GuideStep.IsDoing;
        }
        if (!isDoing)
        {
            UnLockLayers();
        }
    }
    #endregion

    #region 'API'

    /// <summary>
    /// Waits at least one end of frame, then keeps waiting until the big map is ready and
    /// UIPriorityManager has no queued or busy window. Input is locked before stages are asked. If
    /// no stage set IsDoing, the lock is undone. A running FREE step gets normal input back while
    /// keeping its visuals, and CurStep 0, meaning no step, is excluded before XmlData is indexed.
    /// </summary>
    IEnumerator WaitToGuide()
    {
        yield return new WaitForEndOfFrame();

        while (!EnterBigmap || SingletonMono<UIPriorityManager>.Instance.ListCount > 0 || SingletonMono<UIPriorityManager>.Instance.busy)
        {
            yield return new WaitForEndOfFrame();
        }

        LockLayers();
        GetCurStageControls();
        if (!GlobalData.GuideNewData.IsDoing)
        {
            UnLockLayers();
        }
        else if (GlobalData.GuideNewData.CurStep!=0 && XmlData[GlobalData.GuideNewData.CurStep].guideType==GuideNewType.FREE)
        {
            FreeLayers();
        }

    }

    /// <summary>
    /// Starts matching stages in list order and stops after the first one that sets IsDoing. If the
    /// list is empty and the guide is unfinished, it is rebuilt first. Example: for stages A, B and
    /// C, where A matches without setting IsDoing and B matches and sets it, curStageControls
    /// becomes [A, B] and C is never asked. IsMatchCondition may itself finish and advance a stage.
    /// </summary>
    public void GetCurStageControls()
    {
        curStageControls.Clear();
        if (stageControls == null || (stageControls.Count == 0 && GlobalData.GuideNewData.IsFinishGuide() == false))
        {
            AddListenerStage();
        }
        int len = stageControls.Count;
        for (int i = 0; i < len; i++)
        {
            GuideStageControl stageControl = stageControls[i];
            if (stageControl.IsMatchCondition())
            {
                curStageControls.Add(stageControl);
                stageControl.DoGuide();
            }
            if (GlobalData.GuideNewData.IsDoing)
            {
                break;
            }
        }
    }


    /// <summary>
    /// The mission id is not read, so any finished mission triggers a new check.
    /// </summary>
    void OnFinishMissionHandler(int missionid)
    {
        if (XmlData == null)
        {
            UnLockLayers();
            return;
        }
        CheckGuideCondition();
    }

    /// <summary>
    /// The gate for starting guides. It does nothing while a guide runs or while IsInit is false,
    /// and once the guide is finished it only unlocks input. Each call that passes these guards
    /// starts its own WaitToGuide coroutine.
    /// </summary>
    private void CheckGuideCondition()
    {
        if (GlobalData.GuideNewData.IsDoing || !GlobalData.GuideNewData.IsInit)
        {
            return;
        }
        if (GlobalData.GuideNewData.IsFinishGuide())
        {
            UnLockLayers();
            return;
        }
        StartCoroutine(WaitToGuide());
    }

    /// <summary>
    /// Ignored while another guide runs. Otherwise it locks input, marks the guide as running and
    /// focusing, records dic as the current step, starts ShowFocus and closes the chat panel. index
    /// selects the highlight sprite.
    /// </summary>
    public void ShowGuideEffect(int index, int len, Transform itemTransform, GuideNewXmlData dic)
    {
        if (GlobalData.GuideNewData.IsDoing)
        {
            return;
        }
        LockLayers();

        GlobalData.GuideNewData.IsFinding = false;
        GlobalData.GuideNewData.IsDoing = true;
        GlobalData.GuideNewData.IsFocus = true;
        GlobalData.GuideNewData.SetCurStep(dic);
        StartCoroutine(ShowFocus(index, dic, itemTransform));

        CloseChatPanel();
    }

    /// <summary>
    /// Waits for the same quiet-UI condition as WaitToGuide. For focus steps, it then zooms the
    /// highlight in at the panel origin and slides it onto the target before the copy and the
    /// bubble appear. IsFocus stays true until the sequence ends.
    /// </summary>
    IEnumerator ShowFocus(int index, GuideNewXmlData dic, Transform itemTransform)
    {
        yield return new WaitForEndOfFrame();

        while (!EnterBigmap || SingletonMono<UIPriorityManager>.Instance.ListCount > 0 || SingletonMono<UIPriorityManager>.Instance.busy)
        {
            yield return new WaitForEndOfFrame();
        }

        if (dic != null)
        {
            // guideRects holds one "width_height" entry per target, separated by ':'. Example:
            // "120_80:200_60" has two entries, so ClickOrDragTarget treats it as a drag, and
            // sprite 0 is sized 120 by 80.
            string[] rects = dic.guideRects.Split(':');
            if (dic.guideFocus)
            {
                // posGo is zeroed on the target and then moved back under the panel. Unity's
                // parent setter keeps world position, so its local position becomes the target's
                // position in panel space, which is where the highlight slides to.
                posGo.transform.parent = itemTransform;
                posGo.transform.localPosition = Vector3.zero;
                spriteTargets[index].transform.parent = transform;
                spriteTargets[index].gameObject.SetActive(true);

                spriteTargets[index].SetRect(0, 0, 100, 100);
                // TweenScale stays off during the zoom and slide, and ClickOrDragTarget turns it
                // back on once the sprite rests on the target.
                spriteTargets[index].transform.GetComponent<TweenScale>().enabled = false;
                yield return null;
                spriteTargets[index].transform.localPosition = Vector3.zero;
                spriteTargets[index].transform.localScale = Vector3.one * 5;
                yield return null;
                LeanTween.scale(spriteTargets[index].gameObject, Vector3.one, 0.2f);

                posGo.transform.parent = transform;
                // The 0.6 s pause covers the 0.2 s shrink, and the 0.4 s slide follows it, so the
                // highlight arrives about 1 s after the wait loop ends.
                yield return new WaitForSeconds(0.6f);
                LeanTween.moveLocal(spriteTargets[index].gameObject, posGo.transform.localPosition, 0.4f);
                yield return new WaitForSeconds(0.4f);
            }

            yield return null;
            // FREE steps restore normal input before the copy is made, while other steps keep
            // input limited to layer 20.
            bool isFree = dic.guideType == GuideNewType.FREE;
            if (isFree)
            {
                FreeLayers();
            }
            // rects must have an entry at index.
            ClickOrDragTarget(index, rects.Length, itemTransform, rects[index],isFree);
            SetText(dic);
			// Played by its numeric id as a string. A value of 0 or less means no sound.
			if(dic.guideAudio > 0)
			{
				AudioManager.Play(dic.guideAudio.ToString());
			}
            GlobalData.GuideNewData.IsFocus = false;
        }
        yield return null;
    }

    /// <summary>
    /// The label is capped at GuideTextWidth, with height growing instead, and the bubble is 50
    /// wider and 36 taller than the label. The bubble is placed left of sprite 0 by its own width
    /// plus half the sprite width plus 20, or right of it by half the sprite width plus 20.
    /// Example: with the sprite at x 0 and 100 wide and a label 200 wide, the bubble is 250 wide,
    /// so left gives -320 and right gives 70.
    /// </summary>
    public void SetText(GuideNewXmlData dic)
    {
        if (dic.guideTextSide == GuideNewTextSide.NOT) return;
        bool isLeft = dic.guideTextSide == GuideNewTextSide.LEFT;
        spriteLabelBg.flip = isLeft ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Horizontally;
        // Joining sprite 0's parent puts targetpos, taken from sprite 0's local position, in the
        // same space as the bubble.
        spriteLabelBg.transform.parent = spriteTargets[0].transform.parent;
        Vector3 targetpos = spriteTargets[0].transform.localPosition;
        labelContent.text = LS.StrWithCharp(dic.guideText);
        if (labelContent.width > GameCommonValue.GuideTextWidth)
        {
            labelContent.overflowMethod = UILabel.Overflow.ResizeHeight;
            labelContent.width = GameCommonValue.GuideTextWidth;
        }
        labelContent.MakePixelPerfect();
        spriteLabelBg.width = labelContent.width + 50;
        spriteLabelBg.height = labelContent.height + 36;
        if (isLeft)
        {
            labelContent.transform.localPosition = textLeftPosition;
            targetpos.x -= (spriteLabelBg.width + spriteTargets[0].width * 0.5f+20);
        }
        else
        {
            targetpos.x += (spriteTargets[0].width * 0.5f + 20);
            labelContent.transform.localPosition = textRightPosition;
        }
        spriteLabelBg.transform.localPosition = targetpos;
        spriteLabelBg.transform.localScale = Vector3.one;
        // The bubble is moved under the panel after it is placed, and the parent setter keeps its
        // world position.
        if (dic.textTop)
        {
            spriteLabelBg.transform.parent = transform;
        }
        NGUITools.SetActive(spriteLabelBg.gameObject, true);
    }

    //点击、拖拽目标
    public void ClickOrDragTarget(int index, int len, Transform target, string rects, bool isFree)
    {
        if (target == null || target.gameObject == null)
        {
            return;
        }
        // len is the number of guideRects entries. Exactly 2 copies the target as a drag object,
        // and any other count copies it as a click object.
        if (len == 2)
        {
            viewControl.CopyDragObject(target, isFree);
        }
        else
        {
            viewControl.CopyClickObject(target, isFree);
        }
        if (rects != null && spriteTargets != null && index < spriteTargets.Length && spriteTargets[index] != null)
        {
            // As a child of the target, the highlight follows it. An entry without '_' keeps the
            // current size, and parts that are not numbers make int.Parse throw.
            spriteTargets[index].transform.parent = target;
            spriteTargets[index].gameObject.SetActive(true);
            spriteTargets[index].transform.GetComponent<TweenScale>().enabled = true;
            string[] sp = rects.Split('_');
            if (sp.Length >= 2)
            {
                spriteTargets[index].SetRect(0, 0, int.Parse(sp[0]), int.Parse(sp[1]));
            }
            spriteTargets[index].transform.localPosition = Vector3.zero;
        }
    }


    //接收到开始新手指引
    private void GC_NEWGUID_REQUEST()
    {
        //如果直接完成不在引导中直接逻辑过滤了
        if (GlobalData.GuideNewData.IsFinishGuide())
        {
            UnLockLayers();
            return;
        }

        // The stage controls must exist before the check, because GetCurStageControls iterates
        // them.
        AddListenerStage();
        CheckGuideCondition();
    }

    /// <summary>
    /// Rebuilds stageControls from scratch. Old step objects are destroyed immediately, then each
    /// unfinished stage gets a new child of container with a GuideStepControl, which is initialized
    /// before InitStep hands it the current step.
    /// </summary>
    private void AddListenerStage()
    {
        List<GuideStageXmlData> xmlList = GlobalData.GuideNewData.GetUnfinishStageXmlDatas();
        int len = stageControls.Count;
        for (int i = 0; i < len; i++)
        {
            DestroyImmediate(stageControls[i].GuideStep.gameObject);
        }
        stageControls.Clear();

        len = xmlList.Count;
        for (int i = 0; i < len; i++)
        {
            GuideStageControl stageControl = new GuideStageControl(xmlList[i], this);
            GameObject gameObject = NGUITools.AddChild(container);
            stageControl.GuideStep = gameObject.AddComponent<GuideStepControl>();
            stageControl.GuideStep.Initialize();
            stageControl.InitStep();
            stageControls.Add(stageControl);
        }
    }

    /// <summary>
    /// Item additions and count updates only rerun the check, and their arguments are not read.
    /// </summary>
    void AddItem(ItemVo itemVo)
    {
        CheckGuideCondition();
    }
    void UpdateItemNum(int id)
    {
        CheckGuideCondition();
    }
    void OnMoveCameraEnd()
    {
        //当前步骤不为null，>0表示相应引导已开始 ，查找该步骤类型,触发目标变化事件
        if (GlobalData.GuideNewData.IsDoing == false) return;
        // CurStep 0 means no step and is excluded before XmlData is indexed. Only a running
        // MOVE_CAMERA step completes here.
        if (GlobalData.GuideNewData.CurStep != 0 && XmlData[GlobalData.GuideNewData.CurStep].guideActionType == GuideActionType.MOVE_CAMERA)
        {
            OnFinishStep();
        }

    }

    private void OnCardListChange(int cardId)
    {
        CheckGuideCondition();
    }

    /// <summary>
    /// Both arguments arrive boxed, and cardModelId must be an int or the cast throws. Model 0 is
    /// ignored. A running step that listens for CARDLIST_CHANGE completes through
    /// OnFinishNewGuideStep, which also clears the highlight; otherwise this only rechecks.
    /// </summary>
    private void GC_CARD_BEGINNER(object cardModelId, object quality)
    {
        int cardModel = (int)cardModelId;
        if (cardModel == 0)
        {
            return;
        }
        //当前步骤不为null，>0表示相应引导已开始 ，查找该步骤类型,触发目标变化事件
        if (GlobalData.GuideNewData.IsDoing && GlobalData.GuideNewData.CurStep != 0 && XmlData[GlobalData.GuideNewData.CurStep].guideAddListener == GuideNewAddListenerType.CARDLIST_CHANGE)
        {
            OnFinishNewGuideStep();
            return;
        }
        CheckGuideCondition();
    }
    /// <summary>
    /// The reported data becomes the current step, and OnFinishStep advances from there, clearing
    /// IsDoing again.
    /// </summary>
    void OnNextStep(object obj)
    {
        GlobalData.GuideNewData.IsDoing = true;
        GlobalData.GuideNewData.SetCurStep((GuideNewXmlData)obj);
        OnFinishStep();
    }

    /// <summary>
    /// Same as OnNextStep, but records a whole stage as current.
    /// </summary>
    public void FinishStage(GuideStageXmlData stageXmlData)
    {
        GlobalData.GuideNewData.IsDoing = true;
        GlobalData.GuideNewData.SetCurStage(stageXmlData);
        OnFinishStep();
    }

    private void GC_CARD_EQUIP(object cardModelId, object itemModuleId)
    {
        int cardModel = (int)cardModelId;
        if (cardModel == 0)
        {
            return;
        }
        CheckGuideCondition();
    }

    /// <summary>
    /// Skipped when the data reports IsEnd. Otherwise it removes the highlight and bubble before
    /// advancing.
    /// </summary>
    public void OnFinishNewGuideStep()
    {
        if (GlobalData.GuideNewData.IsEnd)
        {
            return;
        }
        ClearNewGuide();
        OnFinishStep();
    }
    /// <summary>
    /// Marks the step done, then acts only on the control whose StageData is CurStage. If that
    /// stage is finished with CurStep 0, all stages are rebuilt; with a nonzero CurStep, the
    /// control takes UpdateCurStage's data and reinitializes, and a new check follows. An
    /// unfinished stage plays its next step. If no control holds CurStage, only FinishGuide runs.
    /// </summary>
    private void OnFinishStep()
    {
        GlobalData.GuideNewData.FinishGuide();

        int len = stageControls.Count;
        for (int i = 0; i < len; i++)
        {
            if (stageControls[i].StageData != GlobalData.GuideNewData.CurStage)
            {
                continue;
            }
            if (GlobalData.GuideNewData.CurStage.isFinish)
            {
                if (GlobalData.GuideNewData.CurStep == 0)
                {
                    AddListenerStage();
                }
                else
                {
                    stageControls[i].StageData = GlobalData.GuideNewData.UpdateCurStage();
                    stageControls[i].InitStep();
                }
                // Cleared before CheckGuideCondition and PlayNextStep, because both
                // CheckGuideCondition and GuideStageControl.DoGuide return while IsDoing is true.
                GlobalData.GuideNewData.IsDoing = false;
                CheckGuideCondition();
            }
            else
            {
                GlobalData.GuideNewData.IsDoing = false;
                stageControls[i].PlayNextStep();
            }
            break;
        }
    }

    /// <summary>
    /// Every mission notification is handled like a finished mission.
    /// </summary>
    private void GetMissionData(GcMissionVo missionVo)
    {
        OnFinishMissionHandler(0);
    }
    #endregion

    #region 'tool'

    /// <summary>
    /// 清除新手动画
    /// </summary>
    public void ClearNewGuide()
    {
        // The null checks let this run before Initialize binds the widgets. While parented to a
        // guide target, these sprites would be destroyed along with it.
        if (spriteTargets != null)
        {
            for (int i = 0; i < spriteTargets.Length; i++)
            {
                if (spriteTargets[i] != null)
                {
                    spriteTargets[i].gameObject.SetActive(false);
                    spriteTargets[i].transform.parent = guideContainer;
                }
            }
        }
        if (spriteLabelBg != null)
        {
            spriteLabelBg.gameObject.SetActive(false);
            spriteLabelBg.transform.parent = guideContainer;
        }
    }

    public void UnLockLayers()
    {
        ClearNewGuide();
        GlobalData.GuideNewData.IsFinding = false;
        GlobalData.GuideNewData.IsDoing = false;
        FreeLayers();
    }

    /// <summary>
    /// Leaves visuals and flags untouched, which is how FREE steps keep their highlight while input
    /// is normal again.
    /// </summary>
    public void FreeLayers()
    {
        mainCamera.eventReceiverMask = mainMask;
        bigmapCamera.eventReceiverMask = bigmapMask;
        SetRconnectDialogLayer(8);
    }

    /// <summary>
    /// Only layer 20 receives events on either camera, and the reconnect dialog moves onto layer 20
    /// so it can still be clicked. The panel is activated as well, which StartCoroutine on it
    /// needs.
    /// </summary>
    public void LockLayers()
    {
        gameObject.SetActive(true);
        mainCamera.eventReceiverMask = 1 << 20;
        bigmapCamera.eventReceiverMask = 1 << 20;
        SetRconnectDialogLayer(20);
    }

    private void SetRconnectDialogLayer(int layer)
    {
        if (ApplicationGlobal.reconnectDialog != null)
        {
            LayerManager.UpdateObjLayer(ApplicationGlobal.reconnectDialog.gameObject, layer);
        }
    }

    #endregion
}


/// <summary>
/// Pairs one stage's data with the step control that shows its current step, and decides whether
/// the stage is done, can run, or moves to the next stage.
/// </summary>
public class GuideStageControl
{
    private GuidePanel ViewControl;
    public GuideStageXmlData StageData;
    public GuideStepControl GuideStep;

    public GuideStageControl(GuideStageXmlData stageData, GuidePanel viewControl)
    {
        ViewControl = viewControl;
        StageData = stageData;
    }

    /// <summary>
    /// Skips if the stage is finished, has no step control, or already meets its end condition.
    /// Checking that condition can itself finish this stage and start the next one.
    /// </summary>
    public void InitStep()
    {
        if (StageData.isFinish)
        {
            return;
        }
        if (GuideStep == null || CheckFinishCondition())
        {
            return;
        }
        GuideStep.InitStep(GlobalData.GuideNewData.XmlData[StageData.CurStep],ViewControl,this);
    }

    /// <summary>
    /// Starts the step only when the stage is open, no guide is running anywhere and
    /// IsMatchCondition passes.
    /// </summary>
    public void DoGuide()
    {
        if (StageData.isFinish || GlobalData.GuideNewData.IsDoing)
        {
            return;
        }
        if (GuideStep == null || IsMatchCondition() == false)
        {
            return;
        }
        GuideStep.DoGuide();
    }

    /// <summary>
    /// endStageType selects the check, and types not listed never finish. Each check that succeeds
    /// calls FinishStage, so a call can mark the stage finished and replace StageData with the next
    /// stage.
    /// </summary>
    public bool CheckFinishCondition()
    {
        if (StageData.isFinish)
        {
            return true;
        }
        bool isFinish = false;
        switch (StageData.endStageType)
        {
            case GuideStageendType.UP_QUALITY:
                isFinish = CheckCardList(CheckHasUpQuality);
                break;
            case GuideStageendType.UP_STAR:
                isFinish = CheckCardList(CheckHasUpStar);
                break;
            case GuideStageendType.CARD_EQUIP:
                isFinish = CheckCardList(CheckHasEquip);
                break;
            case GuideStageendType.STRATEGOSEQUIP:
                isFinish = CheckStrategosEquip();
                break;
            case GuideStageendType.STRENGTHEN_EQUIP:
                isFinish = CheckStrengthenEquip();
                break;
            case GuideStageendType.ACHIVEMENT_AWARD:
                isFinish = CheckAchievementAward();
                break;
            case GuideStageendType.DAILY_AWARD:
                isFinish = CheckDailyAward();
                break;
            case GuideStageendType.CITY_GROUP:
                isFinish = CheckCityGroup();
                break;
            default:
                break;
        }
        return isFinish;
    }

    bool CheckCityGroup()
    {
        if (GlobalData.CitySystemVo.LastestCity == null)
        {
            return false;
        }
        CitySystemGroupVo group = GlobalData.CitySystemVo.LastestCity.BelongGroup;
        // Needs the latest city's group to be open, with an id above 101, and 5002 in FinishList.
        // A null latest city counts as not finished.
        if (group.IsOpen && group.GroupId > 101 && GlobalData.GuideNewData.FinishList.Contains(5002))
        {
            FinishStage();
            return true;
        }
        return false;
    }

    bool CheckAchievementAward()
    {
        if (GlobalData.MissionDataMng.GCMissionVo.FinishedMissionType(GcMissionVo.MissionType_GROW))
        {
            FinishStage();
            return true;
        }
        return false;
    }

    bool CheckDailyAward()
    {
        if (GlobalData.MissionDataMng.GCMissionVo.FinishedMissionType(GcMissionVo.MissionType_DAILY))
        {
            FinishStage();
            return true;
        }
        return false;
    }

    bool CheckStrengthenEquip()
    {
        if (GlobalData.Strategosvo.HasStrengthenEquip() || GlobalData.ItemDataMng.HasStrengthenEquip())
        {
            FinishStage();
            return true;
        }
        return false;
    }

    bool CheckStrategosEquip()
    {
        if (GlobalData.Strategosvo.HasEquip())
        {
            FinishStage();
            return true;
        }
        return false;
    }

    /// <summary>
    /// A chained stage is initialized and started at once. If it also meets its end condition,
    /// InitStep walks on through the chain recursively.
    /// </summary>
    void FinishStage()
    {
        GlobalData.GuideNewData.FinishStage(StageData);
        if (StageData.nextStage > 0)
        {
            StageData = GlobalData.GuideNewData.GetNextStage(StageData);
            InitStep();
            DoGuide();
        }
        else
        {
            GuideStep.RemoveWindowListener();
        }
    }

    /// <summary>
    /// A star or quality value above 1 counts as raised.
    /// </summary>
    bool CheckHasUpStar(CardVO cardVo)
    {
        return cardVo.CardStar > 1;
    }
    bool CheckHasUpQuality(CardVO cardVo)
    {
        return cardVo.CardQuality > 1;
    }
    bool CheckHasEquip(CardVO cardVo)
    {
        return cardVo.HasEquip();
    }

    /// <summary>
    /// Only hero cards with a nonzero CardAcquire are tested. The first card that passes finishes
    /// the stage, and an empty list returns false.
    /// </summary>
    bool CheckCardList(System.Func<CardVO,bool> CheckCondition)
    {
        List<CardVO> cardVoList = GlobalData.PlayerVo.GetCardsList();
        int len = cardVoList.Count;
        for (int i = 0; i < len; i++)
        {
            if (cardVoList[i].GetCardType() != CardDataType.HERO || cardVoList[i].CardAcquire == 0)
            {
                continue;
            }
            if (CheckCondition(cardVoList[i]))
            {
                FinishStage();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns false when the current step id has no data or the end condition is met, and that
    /// check may advance StageData. Otherwise the step control decides.
    /// </summary>
    public bool IsMatchCondition()
    {
        if (!GlobalData.GuideNewData.XmlData.ContainsKey(StageData.CurStep))
        {
            return false;
        }
        if (CheckFinishCondition())
        {
            return false;
        }

        return GuideStep.CheckGuideCondition();
    }

    /// <summary>
    /// Moves on within an unfinished stage, and DoGuide still refuses while IsDoing is set.
    /// </summary>
    public void PlayNextStep()
    {
        InitStep();
        DoGuide();
    }
}
