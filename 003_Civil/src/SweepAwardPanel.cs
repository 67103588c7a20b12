/*
 * Shows the combined rewards of all sweep rounds, then sends them off and closes. Every enable
 * runs ShowSweepAward, which clears the container and starts a coroutine. The coroutine sizes the
 * background and offsets the container from an item count, pops each reward with a positive count
 * into a seven-wide grid, then moves all the icons to one point. After that it runs the optional
 * callback and closes the panel. The data comes from GlobalData.CitySystemVo.TotalSweepVo.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Config;
using System;

public class SweepAwardPanel : DomamolDialogBase
{
    /// <summary>
    /// Icons per grid row, shared by the layout maths and CreateItem.
    /// </summary>
    private int lineNum = 7;
    /// <summary>
    /// Half of CreateItem's 120 spacing; used for the per-column and per-row container shift and,
    /// doubled, for each extra background row.
    /// </summary>
    private int containerOffset = 60;
    private float detalTime = 0.1f;

    /// <summary>
    /// Background height captured once in Initialize, so each run grows from the original height
    /// and growth doesn't add up across runs.
    /// </summary>
    private int bgHeight;
    private UISprite bg;
    private Transform container;
    private GameObject awardGameObject;
    /// <summary>
    /// Icons created in the current run, cleared and refilled each run, then moved together at the
    /// end.
    /// </summary>
    private List<CitySweepAwardControl> controls;
    private Vector3 containerOffsetVector;
    private Vector3 containerOffsetVectorY;

    private Vector3 scaleVector3 = Vector3.one * 1.3f;
    /// <summary>
    /// Target point for the final move, given in the container's parent space.
    /// </summary>
    private Vector3 bagVector3 = new Vector3(600, -300);

    /// <summary>
    /// Run after the icons have moved and before Close; left null when opened through OnEnable.
    /// </summary>
    private Action callBack;

    protected override void OnEnable()
    {
        base.OnEnable();
        // Opening the panel by enabling it starts the display without a callback.
        ShowSweepAward(null);
    }

    protected override void Initialize()
    {
        base.Initialize();

        this.container = (Find("Container") as GameObject).transform;

        this.bg = Find("Bg") as UISprite;

        this.awardGameObject = Find("SweepAward") as GameObject;

        this.containerOffsetVector = new Vector3(-containerOffset, 0, 0);
        this.containerOffsetVectorY = new Vector3(0, containerOffset, 0);

        this.controls = new List<CitySweepAwardControl>();

        bgHeight = bg.height;
    }

    public void ShowSweepAward(Action callAction)
    {
        callBack = callAction;

        gameObject.SetActive(true);

        // The loop removes child 0 count times. DestroyImmediate detaches each child at once, so
        // index 0 is the next child every time; a deferred destroy would hit the same child again.
        int count = container.childCount;
        for (int j = 1; j <= count; j++)
        {
            GameObject.DestroyImmediate(container.GetChild(0).gameObject);
        }

        StartCoroutine(ShowAwardItem(GlobalData.CitySystemVo.TotalSweepVo));
    }

    private IEnumerator ShowAwardItem(CitySystemSweepVo sweepVo)
    {
        // First pass: counts entries with a positive count whose id is one of the four listed.
        int itemCount = 0;
        List<SweepGoodItemVo> list = sweepVo.TotalGoodItemVos.Values.ToList();

        int listCount = list.Count;
        for (int i = 0; i < listCount; i++)
        {
            SweepGoodItemVo good = list[i];
            if (good.GoodNum > 0)
            {
                if (good.GoodModelId == 900101 || good.GoodModelId == 900108 || good.GoodModelId == 900107 || good.GoodModelId == 900103)
                {
                    itemCount++;
                }
            }
        }
        // Every entry in the dictionary is then added on top, whatever its count. For example, 3
        // entries of which 1 matches give 1 + 3 = 4.
        itemCount += sweepVo.TotalGoodItemVos.Count;
        int itemShowCont = itemCount;
        // Integer division: 10 items give line = 1. The background grows only when itemCount
        // exceeds 7, so 10 items add 120 and cap the width at 7 columns, while exactly 7 items
        // leave the background as it is.
        int line = itemCount / lineNum;
        if (itemCount > lineNum)
        {
            bg.height = line * this.containerOffset * 2 + bgHeight;
            itemShowCont = lineNum;
        }

        // Shifts left 60 per shown column after the first and up 60 per line. For example, 10
        // items give (-360, 60); 7 items also give (-360, 60), since line is 1.
        container.localPosition = (itemShowCont - 1) * containerOffsetVector + line * containerOffsetVectorY;

        // Slot counter for CreateItem; at the end it equals the number of icons in controls.
        int i1 = 0;
        controls.Clear();

        for (int i = 0; i < listCount; i++)
        {
            SweepGoodItemVo good = list[i];
            // Entries with zero or negative count create no icon.
            if (good.GoodNum > 0)
            {
                if (good.GoodModelId == 900101)
                {
                    CitySweepAwardControl itemController = CreateItem(i1++, container.gameObject);
                    itemController.ShowDiamond(good.GoodNum);
                    controls.Add(itemController);
                    LeanTween.scale(itemController.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(itemController.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900108)
                {
                    CitySweepAwardControl itemController = CreateItem(i1++, container.gameObject);
                    itemController.ShowStrategosExp(good.GoodNum);
                    controls.Add(itemController);
                    LeanTween.scale(itemController.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(itemController.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900107)
                {
                    CitySweepAwardControl itemController = CreateItem(i1++, container.gameObject);
                    itemController.ShowGangCoin(good.GoodNum);
                    controls.Add(itemController);
                    LeanTween.scale(itemController.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(itemController.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else if (good.GoodModelId == 900103)
                {
                    CitySweepAwardControl itemController = CreateItem(i1++, container.gameObject);
                    itemController.ShowDebris(good.GoodNum);
                    controls.Add(itemController);
                    LeanTween.scale(itemController.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(itemController.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
                else
                {
                    CitySweepAwardControl control = CreateItem(i1++, container.gameObject);
                    control.ShowItem(good.GoodModelId, good.GoodNum, good.GoodQuality);
                    controls.Add(control);
                    LeanTween.scale(control.gameObject, scaleVector3, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.3f);
                    LeanTween.scale(control.gameObject, Vector3.one, detalTime * 0.3f);
                    yield return new WaitForSeconds(detalTime * 0.7f);
                }
            }
        }
        yield return new WaitForSeconds(detalTime * 2f);

        int controlCount = i1;
        for (int j = 0; j < controlCount; j++)
        {
            // All icons move at once. Subtracting the container's offset turns the target into
            // container-local space, so they meet at one point. For example, with the container at
            // (-360, 60), the local target is (960, -360).
            LeanTween.moveLocal(controls[j].gameObject, bagVector3 - container.localPosition, detalTime);
        }
        yield return new WaitForSeconds(detalTime * 2f);

        // The callback runs before Close.
        if (callBack != null)
        { callBack(); }
        Close();

    }

    /// <summary>
    /// Same grid as the per-round row: slot i goes to column i % 7 and row floor(i / 7), 120 apart.
    /// </summary>
    private CitySweepAwardControl CreateItem(int i, GameObject go, int spacex = 120)
    {
        GameObject item = NGUITools.AddChild(go, awardGameObject);
        CitySweepAwardControl itemController = item.AddComponent<CitySweepAwardControl>();
        item.SetActive(true);
        item.transform.localPosition = new Vector3(spacex * (i % (lineNum)), -spacex * Mathf.FloorToInt((i * 1f) / (lineNum)));
        item.transform.parent = go.transform;
        return itemController;
    }
}
