/*
 * Plays the reward animation for one sweep round as a single result row. Show sets the round
 * label, moves the round label 600 units left and the exp/gold group 600 units right of their
 * laid-out spots, then starts a coroutine. The coroutine slides both back, fills the exp and gold
 * labels, and pops each other reward into a grid of icons cloned from a template child. When all
 * icons are placed it recomputes itemHeight and broadcasts the result-panel event that
 * SweepResultPanel listens to with CheckSweep, which places the next row. Awake must run before
 * Show, since Show and the coroutine use the positions Awake caches.
 */
using System.Collections;
using UnityEngine;
using Config;

public class CitySweepAwardItemControl : MonoBehaviour
{
    /// <summary>
    /// Template child that CreateItem clones once per grid reward.
    /// </summary>
    private GameObject itemPrefab;
    private GameObject container;
    private Transform expContainer;
    private UILabel lblTimes;
    private UILabel lblExp;
    private UILabel lblGold;
    /// <summary>
    /// Icons per grid row, used both by CreateItem for placement and by the final itemHeight
    /// calculation.
    /// </summary>
    private int lineNum = 7;

    /// <summary>
    /// Laid-out position of the round label, which its slide-in tween ends on.
    /// </summary>
    private Vector3 lblTimesPos;
    /// <summary>
    /// Start point of the round label's slide, 600 units left of its laid-out spot.
    /// </summary>
    private Vector3 firstTimesPos;
    private Vector3 expContainerPos;
    /// <summary>
    /// Start point of the exp/gold group's slide, 600 units right of its laid-out spot.
    /// </summary>
    private Vector3 expContainerFirstPos;


    /// <summary>
    /// SweepResultPanel.CheckSweep reads this right after Show returns, while the coroutine is
    /// still at its first wait, so it gets the value held at that moment rather than the one
    /// written at the end of the coroutine.
    /// </summary>
    public float itemHeight = -175;

    /// <summary>
    /// Base step in seconds: each slide lasts one step, each icon pop takes one step in total, and
    /// the closing pause is three steps.
    /// </summary>
    public float detalTime = 0.1f;
    private Vector3 scaleVector3 = Vector3.one*1.3f;

    void Awake()
    {
        // The child paths must exist in the row prefab; if FindChild returns null, the chained
        // call throws and every later field stays unset.
        lblTimes = transform.FindChild("Sprite_Times/Label_Times").GetComponent<UILabel>();
        expContainer = transform.FindChild("Sprite_Times/ExpContainer");
        lblExp = expContainer.FindChild("Label_Exp").GetComponent<UILabel>();
        lblGold = expContainer.FindChild("Label_Gold").GetComponent<UILabel>();
        itemPrefab = transform.FindChild("CitySweepAward").gameObject;
        container = transform.FindChild("Container").gameObject;

        // Positions are captured here, before Show moves anything, so they record the laid-out
        // spots. For example, a label at x = 0 starts its slide from x = -600.
        lblTimesPos = lblTimes.transform.localPosition;
        firstTimesPos = lblTimesPos;
        firstTimesPos.x -= 600f;

        expContainerPos = expContainer.localPosition;
        expContainerFirstPos = expContainerPos;
        expContainerFirstPos.x += 600f;
    }

    internal void Show(CitySystemSweepVo sweepVo)
    {
        AudioManager.Play(AudioEnum.Audio_Low_Goods);
        // Times is cast to int before formatting. The label text is set before the slide, so the
        // slide already shows it.
        lblTimes.text = LS.Str("file_cs_CitySweepAwardItemControl_0") + GameUtils.GetBigSimpleChaneseNumber((int)sweepVo.Times) + LS.Str("file_cs_CitySweepAwardItemControl_1");
        // Both objects are moved to their start points before the coroutine begins, so a replay
        // also slides in from off-screen.
        lblTimes.transform.localPosition = firstTimesPos;
        expContainer.localPosition = expContainerFirstPos;
        StartCoroutine(ShowAwardItem(sweepVo));
    }


    private IEnumerator ShowAwardItem(CitySystemSweepVo sweepVo)
    {
        // Each wait lasts as long as the tween before it, so the exp/gold slide starts only after
        // the round label has landed.
        LeanTween.moveLocalX(lblTimes.gameObject, lblTimesPos.x, detalTime).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(detalTime);

        LeanTween.moveLocalX(expContainer.gameObject, expContainerPos.x, detalTime).setEase(LeanTweenType.easeOutBounce);
        yield return new WaitForSeconds(detalTime);

        // Counts the icons created so far and gives each new icon its grid slot.
        int itemIndex = 0;
        // The labels are reset to 0 so a round with no matching entry shows zero instead of an
        // earlier value.
        lblExp.text = "0";
        lblGold.text = "0";

        int count = sweepVo.GoodList.Count;
        for (int i = 0; i < count; i++)
        {
            SweepGoodItemVo good = sweepVo.GoodList[i];
            // Entries with GoodNum of zero or less are skipped and take no grid slot. This makes
            // the inner ternaries always take their "+" side.
            if (good.GoodNum > 0)
            {
                // The ids matched in this branch and the next only write a label and take no grid
                // slot; if an id appears twice, the later entry's text replaces the earlier one.
                if (good.GoodModelId == 900106)
                {
                    lblExp.text = good.GoodNum > 0 ? "+" + good.GoodNum : "0";
                }
                else if (good.GoodModelId == 900102)
                {
                    lblGold.text = good.GoodNum > 0 ? "+" + good.GoodNum : "0";
                }
                else if (good.GoodModelId == 900101)
                {
                    // Pop sequence: the icon scales to 1.3 over 0.3 of a step, then back to 1 over
                    // another 0.3. Together the two waits take one full step (0.1 s by default)
                    // per icon.
                    CitySweepAwardControl awardControl = CreateItem(itemIndex++, container.gameObject);
                    awardControl.ShowDiamond(good.GoodNum);
                    LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900108)
                {
                    CitySweepAwardControl awardControl = CreateItem(itemIndex++, container.gameObject);
                    awardControl.ShowStrategosExp(good.GoodNum);
                    LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900107)
                {
                    CitySweepAwardControl awardControl = CreateItem(itemIndex++, container.gameObject);
                    awardControl.ShowGangCoin(good.GoodNum);
                    LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900103)
                {
                    CitySweepAwardControl awardControl = CreateItem(itemIndex++, container.gameObject);
                    awardControl.ShowDebris(good.GoodNum);
                    LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900105)
                {
                    CitySweepAwardControl awardControl = CreateItem(itemIndex++, container.gameObject);
                    awardControl.ShowRation(good.GoodNum);
                    LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else
                {
                    // Any id not matched above is shown by model id and quality, and it takes a
                    // grid slot too.
                    CitySweepAwardControl control = CreateItem(itemIndex++, container.gameObject);
                    control.ShowItem(good.GoodModelId, good.GoodNum, good.GoodQuality);
                    LeanTween.scale(control.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(control.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
            }
        }
        yield return new WaitForSeconds(detalTime * 3);
        // The 1f forces float division before Ceil. For example, 9 icons give ceil(9/7) = 2 rows,
        // so itemHeight = -280; 0 icons give 0.
        itemHeight = -140 * Mathf.Ceil((itemIndex * 1f) / lineNum);
        // Sent only after every icon has popped and the closing pause has passed, so the next row
        // starts after this one finishes.
        Messenger.Broadcast(CitySystemModuleEvent.CITY_SYSTEM_RESULT_PANEL_REMOVE_SHOW.ToString());
    }

    /// <summary>
    /// Clones the template under go, adds a new CitySweepAwardControl and activates the clone. Slot
    /// i goes to column i % 7 and row floor(i / 7), with spacex between them. For example, i = 9
    /// lands at (240, -120). The spacing here is 120 per row, while itemHeight counts 140 per row.
    /// </summary>
    private CitySweepAwardControl CreateItem(int i, GameObject go, int spacex = 120)
    {
        GameObject item = NGUITools.AddChild(go, itemPrefab);
        CitySweepAwardControl itemController = item.AddComponent<CitySweepAwardControl>();
        item.SetActive(true);
        item.transform.localPosition = new Vector3(spacex * (i % (lineNum)), -spacex * Mathf.FloorToInt((i * 1f) / (lineNum)));
        item.transform.parent = go.transform;
        return itemController;
    }
}
