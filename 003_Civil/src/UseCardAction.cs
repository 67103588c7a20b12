/*
 * Guides the player to drag a given card to a set map point. RunCurAction locks every other card
 * and asks the card list for the card's object and data. A timer task then runs StartGuide, which
 * draws the track from the card to the target. The step is skipped if the card is missing or costs
 * more provision than the player has. During a drag, the drag manager is limited to the target
 * point for this card only. The step advances when use of the card is confirmed.
 */
using Game.Data;
using Civil.Battle;
using Civil.Const;
using Civil.Data.Card;
using SimpleJson;
using UnityEngine;

class UseCardAction : BasicAction
{
    /// <summary>
    /// cardId is the card's configured id; cId is the fight card id used to match the troop-update
    /// event.
    /// </summary>
    private int cardId;
    private GameObject cardsObj;
    private DragAndDropManager mng;
    private int cId;
    private int useProvision;
    private Vector3 limitedPos;
    private TimerTask actionTimerTask;


    public UseCardAction()
    {

    }

    protected override void InitEventListeners()
    {
        base.InitEventListeners();
        Messenger.AddListener(BattleGuideEvent.START_DRAG_CARD.ToString(), OnStartDragCard);
        Messenger.AddListener(BattleEvent.UPDATE_TROOP.ToString(), OnUseCardRef);
        Messenger.AddListener<CardVO>(CardEvent.USE_CARD_OK.ToString(), OnUseCardOk);
    }

    protected override void RemoveEventListeners()
    {
        base.RemoveEventListeners();
        Messenger.RemoveListener(BattleGuideEvent.START_DRAG_CARD.ToString(), OnStartDragCard);
        Messenger.RemoveListener(BattleEvent.UPDATE_TROOP.ToString(), OnUseCardRef);
        Messenger.RemoveListener<CardVO>(CardEvent.USE_CARD_OK.ToString(), OnUseCardOk);
    }

    public override void Run(int guideId, JsonObject jd)
    {
        // Paired with UnLockeOp in OnClear.
        LockeOp();
        base.Run(guideId, jd);
    }

    protected override void OnClear()
    {
        base.OnClear();

        cardsObj = null;
        if (mng != null)
        {
            mng.LimitedPos = Vector3.zero;
        }
        mng = null;
        TimerTaskManager.Instance.UnRegister(actionTimerTask);

        // FINISH is sent with the card id, and GuideLockCard(-1) below releases the card lock.
        Messenger.Broadcast<int>(BattleGuideEvent.FINISH.ToString(), this.cardId);

        WarInstance warInstance = ApplicationGlobal.gameController.GetSceneInstance() as WarInstance;
        if (warInstance != null)
        {
            warInstance.mainUIBattlePanel.mainUIButtomCardListPanel.GuideLockCard(-1);
        }
        UnLockeOp();
    }

    protected override void Dispose()
    {
        TimerTaskManager.Instance.UnRegister(actionTimerTask);
        base.Dispose();
    }

    protected override void RunCurAction()
    {
        // "id" is compared against FixedData.CardId in the drag and use events.
        cardId = int.Parse(curAction["id"].ToString());

        // 限制拖牌位置
        int tx = int.Parse(curAction["tx"].ToString());
        int tz = int.Parse(curAction["tz"].ToString());
        // The target point lies on the ground plane, y = 0.
        limitedPos = new Vector3(tx, 0, tz);

        cardsObj = null;
        WarInstance warInstance = ApplicationGlobal.gameController.GetSceneInstance() as WarInstance;
        if (warInstance != null)
        {
            warInstance.mainUIBattlePanel.mainUIButtomCardListPanel.ReqCardInfo(cardId, OnGetCardInfor);
            warInstance.mainUIBattlePanel.mainUIButtomCardListPanel.GuideLockCard(cardId);
        }

        // Any earlier timer for this action is dropped before a new one is registered, so
        // StartGuide does not run twice.
        TimerTaskManager.Instance.UnRegister(actionTimerTask);
        actionTimerTask = TimerTaskManager.Instance.Register(StartGuide, 0.1f);
    }

    void StartGuide()
    {
        // StartGuide reads what OnGetCardInfor stored; if cardsObj is still null or the card costs
        // more than LastProvision, the step is skipped.
        if (cardsObj == null || useProvision > GlobalData.PlayerVo.LastProvision)
        {
            RunNextAction();
            return;
        }

        Messenger.Broadcast<int>(BattleGuideEvent.START.ToString(), cardId);

        int width = int.Parse(curAction["width"].ToString());
        int height = int.Parse(curAction["height"].ToString());

        int twidth = int.Parse(curAction["twidth"].ToString());
        int theight = int.Parse(curAction["theight"].ToString());

        int left = int.Parse(curAction["left"].ToString());

        string content = curAction["content"].ToString();

        int audio = int.Parse(curAction["audio"].ToString());

        // Both ends are reduced to flat screen points with z set to 0.
        Vector3 end = MapToScreenPoint(limitedPos);
        end.z = 0;

        Vector3 start = SceneManager.Instance.UICamera.WorldToScreenPoint(cardsObj.transform.position);
        start.z = 0;
        PlayTrackEffect(start, end, new Vector2(twidth, theight));

        ShowSelectRectEffect(cardsObj.transform.position, new Vector2(width, height), content, left == 1);
        PlayAudio(audio);
    }

    private void OnGetCardInfor(GameObject go, CardVO cardVo)
    {
        this.cardsObj = go;
        // A null card keeps the previous cId and provision values.
        cId = cardVo != null ? cardVo.FightCardId : cId;
        useProvision = cardVo != null ? cardVo.FixedData.Provision : useProvision;
    }


    void OnStartDragCard(object mng, object cardVo)
    {
        if (mng == null)
        {
            return;
        }
        // Only a drag of the guided card is limited to the target point; any other card has its
        // limit reset to zero.
        if (cardVo != null && ((CardVO)cardVo).FixedData.CardId == cardId)
        {
            this.mng = (DragAndDropManager)mng;
            cId = ((CardVO)cardVo).FightCardId;
            ((DragAndDropManager)mng).LimitedPos = limitedPos;
        }
        else
        {
            ((DragAndDropManager)mng).LimitedPos = Vector3.zero;
        }

    }

    void OnUseCardOk(CardVO cardVo)
    {
        if (cardVo != null && cardVo.FixedData.CardId == cardId)
        {
            RunNextAction();
        }
        // The track is stopped on any card use, even when the card does not match.
        StopTrackEffect();
    }


    void OnUseCardRef(object errorCode, object id)
    {
        // On the last entry, advances only for this card's fight id with error code 0; on earlier
        // entries, every troop update re-runs the current entry.
        if (actionIndex >= actionCount)
        {
            if ((int)id == this.cId && (short)errorCode == 0)
            {
                RunNextAction();
            }
        }
        else
        {
            RunCurAction();
        }
    }

}
