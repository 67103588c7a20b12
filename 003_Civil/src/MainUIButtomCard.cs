/*
 * Controls one card in the hand at the bottom of the battle HUD. InitBigCard stores the card data
 * and either enables the Animator for the entry animation or skips it. PlayCardAnimation polls the
 * animation each frame until it is nearly done. Both the animated and the skipped path broadcast
 * END_DISPLAY_CARD. Pressing the card's quality sprite starts a drag: the card follows the mouse
 * in LateUpdate and hides its face once it is more than 60 units from its start. On release it
 * broadcasts END_DRAG_OUT_AREA, or END_DRAG_IN_AREA when it is dropped near the start. The list
 * panel uses the public methods to return, remove, re-depth and tint the card.
 */
using UnityEngine;
using Civil.Data.Skill;
using Civil.Const;
using UIUtils = Civil.Utils.UIUtil.UIUtils;

public class MainUIButtomCard : WindowControl, ICheckOutArea
{
    /// <summary>
    /// A distance in local units from startPos. It is used by CheckOutArea and by the release test
    /// in OnPress.
    /// </summary>
    private const float CHECK_OUT_AREA = 60f;
    private Animator animator;
    Vector3 startPos;
    private CardPrefabInfoManager card;
    Civil.Data.Card.CardVO cardVO = null;
    private UISprite BgSprite;
    UnityEngine.GameObject container;
    /// <summary>
    /// isSelect is true while the card is pressed or dragged. playEnd becomes true once the entry
    /// animation finishes or is skipped, and stops PlayCardAnimation.
    /// </summary>
    private bool isSelect = false, playEnd = false;
    private UIWidget panel;
    private TweenPosition contween;
    private float screenScalex;
    private float screenScaley;
    GameObject root;
    private bool dragRangleLimited = true;
    bool CanUse = false;
	public bool IsGuideCard = false;

    public bool Locked
    {
        // A card that is not the guide card counts as locked when FightScript equals 10012 or when
        // the scene has a battle guide.
        get { return false == IsGuideCard && (GlobalData.SceneVo.FightScript == 10012 || GlobalData.SceneVo.HasBattleGuide); }
    }

    public Civil.Data.Card.CardVO CardVO { get { return cardVO; } }

    public bool CheckOutArea()
    {
        // A card with no parent, such as one the list panel detached after use, never counts as
        // out of area.
        if (!transform.parent) return false;
        return Vector3.Distance(transform.localPosition, startPos) > CHECK_OUT_AREA;
    }

    public override void Initialize()
    {
        animator = GetComponent<Animator>();
        // The animator stays off until InitBigCard decides whether the entry animation plays.
        if (animator)
        {
            animator.enabled = false;
        }
        Transform containerTrans = transform.Find("Container");
        container = containerTrans.gameObject;
        contween = container.GetComponent<TweenPosition>();
        root = transform.Find("Container/CardPrefab").gameObject;
        panel = transform.GetComponent<UIWidget>();
        card = root.GetComponent<CardPrefabInfoManager>();
        BgSprite = root.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        startPos = transform.localPosition;
        screenScalex = UnityEngine.Screen.width / UITool.DefaultScreenX;
        screenScaley = UnityEngine.Screen.height / UITool.DefaultScreenY;

        // Only the quality sprite receives press events, so presses elsewhere on the card start no
        // drag.
        UIEventListener.Get(BgSprite.gameObject).onPress = OnPress;
    }

    protected override void Update()
    {
        PlayCardAnimation();
        if (isSelect)
        {
            if (dragRangleLimited)
            {
                // While dragging, the card face is shown only inside the 60-unit radius and hidden
                // once the card leaves it.
                ShowBigCard(!CheckOutArea());
            }

            // Release is also detected by polling Fire1 button-up, which runs the same release
            // path as the press callback.
            if (Input.GetButtonUp("Fire1"))
            {
                OnPress(gameObject, false);
            }
        }
    }
    public UnityEngine.GameObject GetCardContent()
    {
        if (container == null) return gameObject;
        return container;
    }
    protected override void LateUpdate()
    {
        if (isSelect)
        {
            if(SceneManager.Instance != null && SceneManager.Instance.UICamera != null)
            {
                // The card follows the pointer by converting the mouse screen position through the
                // UI camera. Doing this in LateUpdate places it after the Update logic of the same
                // frame.
                transform.position = SceneManager.Instance.UICamera.ScreenToWorldPoint(Input.mousePosition);
            }
        }
    }

    void OnPress(GameObject go, bool state)
    {
        if (null == cardVO) return;
        // Only one card can be dragged at a time: if DragAndDropManager already has a different
        // current controller, the press is ignored.
        if (DragAndDropManager.Instance != null && DragAndDropManager.Instance.CurrController != null &&
            DragAndDropManager.Instance.CurrController != this)
        {
            return;
        }
        isSelect = state;
        if (state)
        {
            // Depth rises by 500 while the card is held so it draws above the rest of the hand.
            // The release branch subtracts the same 500, so the two must stay paired.
            panel.depth += 500;
            // The start point is captured again at each press, so the distance is measured from
            // wherever the grid had placed the card.
            startPos = transform.localPosition;
            Messenger.Broadcast(CardEvent.BEGIN_DRAG_CARD.ToString(), cardVO, this);
            ApplicationGlobal.tooltip.TooltipCardInfo(cardVO);
        }
        else
        {
            panel.depth -= 500;
            ApplicationGlobal.tooltip.CloseBattleTooltip();
            if (Vector3.Distance(transform.localPosition, startPos) > CHECK_OUT_AREA)
            {
                Messenger.Broadcast(CardEvent.END_DRAG_OUT_AREA.ToString(), cardVO, this);
            }
            else
            {
                // Releasing inside the radius sends the fight card id. The list panel's CancelCard
                // handles this by sending the card back to its slot.
                Messenger.Broadcast<int>(CardEvent.END_DRAG_IN_AREA.ToString(), cardVO.FightCardId);

                Messenger.Broadcast(CardEvent.END_DISPLAY_CARD.ToString());
                Messenger.Broadcast("clear_skill_state");
            }
        }
    }

    private void PlayCardAnimation()
    {
        if (playEnd || animator == null) return;
        AnimatorStateInfo info = 
        animator.GetCurrentAnimatorStateInfo(0);
        if (info.IsName("BigCardAnimation"))
        {
            // At 98% of BigCardAnimation the card snaps to y and z 0 with no rotation, and the
            // animator is destroyed so it can no longer move the transform.
            if (info.normalizedTime > 0.98f)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, 0f, 0f);
                transform.localRotation = Quaternion.Euler(Vector3.zero);
                playEnd = true;
                Destroy(animator);
                Messenger.Broadcast(CardEvent.END_DISPLAY_CARD.ToString());
            }
        }
    }

    public void InitBigCard(Civil.Data.Card.CardVO vo,bool showAnimator = true)
    {
        cardVO = vo;
        // Setting playEnd to the inverse makes PlayCardAnimation return at once when no animation
        // plays.
        playEnd = !showAnimator;
        if (animator != null) animator.enabled = showAnimator;
        if (!showAnimator)
        {
            // Without an animation the card is set straight to half scale, and the display-end
            // message fires right away so the list re-sorts.
            transform.localScale = new Vector3(0.5f, 0.5f, 1);
            if (animator != null)
            {
                Destroy(animator);
            }
            Messenger.Broadcast(CardEvent.END_DISPLAY_CARD.ToString());

        }
        // The last argument to UpdateInfo is always 1 here.
        card.UpdateInfo(vo, 1);
        
    }

    public void ReturePos()
    {
        // The card tweens back to startPos over 0.1 s, and the finish callback sets the exact
        // position.
        var tween = TweenPosition.Begin(gameObject, 0.1f, startPos);
        tween.AddOnFinished(() =>
        {
            gameObject.transform.localPosition = startPos;
        });

    }

    public void ReplaceAnimation()
    {
        // The card slides to x 960 and then destroys its own GameObject.
        var tween = TweenPosition.Begin(gameObject, 0.1f, new Vector3(960, 0, 0));
        tween.AddOnFinished(() => { Destroy(gameObject); });
    }


    public void ShowBigCard(bool state)
    {
        NGUITools.SetActive(root, state);
        if (isSelect)
        {
            if (state) { ApplicationGlobal.tooltip.TooltipCardInfo(cardVO); }
            else { ApplicationGlobal.tooltip.CloseBattleTooltip(); }
        }
    }

    /// <summary>
    /// The offset is added to each child's current depth, so repeated calls add up.
    /// </summary>
    public void UpdateDepth(int depth)
    {
        var spriteList = root.GetComponentsInChildren<UISprite>();
        foreach (var item in spriteList)
        {
            item.depth += depth;
        }

        var labelList = root.GetComponentsInChildren<UILabel>();
        foreach (var item in labelList)
        {
            item.depth += depth;
        }
    }

    public void ChangeToGray()
    {
        // Running tweens on the container are cancelled first so that switching between gray and
        // white does not leave two tweens fighting. Gray sinks the container to y 0 over 0.4 s in
        // a straight line.
        LeanTween.cancel(container.gameObject);
        LTDescr ltdTrans = LeanTween.moveLocal(container.gameObject, new Vector3(0, 0, 0), 0.4f);
        ltdTrans.setEase(LeanTweenType.linear);
        changeColor(Color.gray);
    }

    public void ChangToWhite()
    {
        LeanTween.cancel(container.gameObject);
        // White raises the container to y 50 with an elastic ease over 0.8 s.
        LTDescr ltdTrans = LeanTween.moveLocal(container.gameObject, new Vector3(0, 50, 0), 0.8f);
        ltdTrans.setEase(LeanTweenType.easeOutElastic);
        changeColor(Color.white);
    }

    private void changeColor(Color color)
    {
        // Every UISprite under the card is tinted, including those on the card face.
        foreach (UISprite sp in gameObject.GetComponentsInChildren<UISprite>())
        {
            sp.color = color;
        }
    }
}
