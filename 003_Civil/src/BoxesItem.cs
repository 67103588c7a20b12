/*
 * A clickable chest slot on the pyramid map. UpdateData caches a BoxItem's model id and state byte
 * and draws the slot, and the click handler branches on that cached state. State 0 is tinted black
 * and opens the reward preview panel for the model id. State 1 is white with the selection frame
 * shown and sends a chest request with the slot index. Any other state uses the other sprite and
 * shows an error tooltip.
 */
using UnityEngine;

public class BoxesItem : MonoBehaviour
{
    private int idex;
    private int modleId;
    private byte boxState;
    private UISprite boxBg;
    private UISprite selectBg;
    private BoxItem boxItem;
    public PyramidMapPanel panelReward;
    private void Awake()
    {
        boxBg = transform.Find("Box_Bg").GetComponent<UISprite>();
        selectBg = transform.Find("Select_Bg").GetComponent<UISprite>();
        // The selection frame stays hidden until a box in state 1 is bound.
        selectBg.gameObject.SetActive(false);
        UIEventListener.Get(gameObject).onClick = OnClickBoxes;
    }
    public void UpdateData(BoxItem data, int index)
    {
        // Null data keeps the previous cache, so clicks still act on the last bound box, or on
        // state 0 before any bind.
        if (data == null)
        {
            return;
        }

        boxItem = data;
        idex = index;
        modleId = boxItem.modelId;
        boxState = boxItem.state;
        if (boxState == 0)
        {
            boxBg.color = Color.black;
            boxBg.spriteName = ("icon-baoxiang-b");
            selectBg.gameObject.SetActive(false);
        }
        else if (boxState == 1)
        {
            boxBg.color = Color.white;
            boxBg.spriteName = ("icon-baoxiang-b");
            selectBg.gameObject.SetActive(true);
        }
        else
        {
            // The color is not set here, so any tint left by an earlier call stays.
            boxBg.spriteName = ("icon-baoxiang-a");
            selectBg.gameObject.SetActive(false);
        }
    }

    private void OnClickBoxes(GameObject go)
    {

        if (boxState == 0)
        {
            // The map panel is passed as the parent window, and SetBoxesId runs as a coroutine on
            // this slot.
            PyramidRewardPanel rePanel = WindowStack.Instance.OpenWindow(WindowResId.PyramidRewardPanel, panelReward, false) as PyramidRewardPanel;
            StartCoroutine(rePanel.SetBoxesId(modleId));
        }
        else if(boxState == 1)
        {
            PyramidMapModel.Instance.CG_PYRAMID_CHEST(idex);
        }
        else
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("pyramid_had_get_box"));
        }
 
    }

}
