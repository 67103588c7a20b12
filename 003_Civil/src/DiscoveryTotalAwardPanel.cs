/*
 * Plays an animated summary of the city discovery sweep's total rewards, then closes. Each time
 * the dialog is enabled, ShowSweepAward clears the container and starts the ShowAwardItem
 * coroutine on the manager's total sweep data. The coroutine sizes the background, shifts the
 * container, and creates one award cell per item with a positive count, using CreateItem for grid
 * placement. Each cell pulses as it appears. Once all are shown, every cell slides toward a fixed
 * target, the optional callback runs, and the dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class DiscoveryTotalAwardPanel : JallavanDialogBase
{
    private const int DiamondId = 900101;
    private const int StrategosExpId = 900108;
    private const int GangCoinId = 900107;
    private const int SpecialHeroDebrisId = 900103;

    /// <summary>
    /// Cells per grid row; CreateItem and the layout code both wrap on this value.
    /// </summary>
    private int lineNum = 7;
    private int containerOffset = 60;
    private float detalTime = 0.1f;
    /// <summary>
    /// Target that cells slide toward at the end, in the container's parent space.
    /// </summary>
    private Vector3 bagVector3 = new Vector3(600, -300);
    private Vector3 scaleVector3 = Vector3.one*1.3f;
    private int bgHeight;
    private UISprite bg;
    private Transform container;
    private GameObject awardGameObject;
    private Vector3 containerOffsetVector;
    private Vector3 containerOffsetVectorY;
    private System.Action callBack;

    private List<CitySweepAwardControl> controls;

    protected override void Initialize() 
    {
        base.Initialize();
        this.container = (Find("Container") as GameObject).transform;
        this.bg = Find("Bg") as UISprite;
        this.awardGameObject = Find("SweepAward") as GameObject;
        this.containerOffsetVector = new Vector3(-containerOffset,0,0);
        this.containerOffsetVectorY = new Vector3(0,containerOffset,0);
        this.controls = new List<CitySweepAwardControl>();
        // The prefab's original height is kept as the base that later height changes are added to.
        this.bgHeight = this.bg.height;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        this.ShowSweepAward(null);
    }

    public void ShowSweepAward(System.Action callAction)
    {
        this.callBack = callAction;
        this.gameObject.SetActive(true);
        // Each pass destroys child 0 immediately, so the next child moves to index 0; the loop
        // runs once per original child.
        for (int i = container.childCount; i > 0; i--)
        {
            DestroyImmediate(this.container.GetChild(0).gameObject);
        }
        StartCoroutine(ShowAwardItem(GlobalData.CityDiscoveryDataMng.TotalSweepVo));
    }

    private IEnumerator ShowAwardItem(DiscoverySweepVo sweepVo)
    {
        var i = 0;
        // Values are copied into a list so both passes below see the same order.
        var goodItemList = sweepVo.TotalGoodItemVos.Values.ToList();
        var total = goodItemList.Count;
        for (var j = 0; j < total; j++)
        {
            var goodItem = goodItemList[j];
            if(goodItem.GoodNum <= 0) continue;
            if (goodItem.GoodModelId == DiamondId
                || goodItem.GoodModelId == StrategosExpId
                || goodItem.GoodModelId == GangCoinId
                || goodItem.GoodModelId == SpecialHeroDebrisId)
            {
                i++;
            }
        }
        // The count used for layout is the positive special items plus every dictionary entry. For
        // example, 3 such items and 5 entries give 8.
        i += sweepVo.TotalGoodItemVos.Count;
        int posMultipliex = i;
		int posContainerY = i / lineNum;
        // With 8 and a row length of 7: the row index is 1, the height grows by 120, and the
        // horizontal multiplier is capped at 7.
        if(i > lineNum)
        {
            this.bg.height = posContainerY * containerOffset * 2 + bgHeight;
            posMultipliex = lineNum;
        }
        // For the same case, the container moves by 6 × (-60, 0) + 1 × (0, 60) = (-360, 60).
        this.container.localPosition = (posMultipliex - 1) * this.containerOffsetVector + posContainerY * this.containerOffsetVectorY;
        var index = 0;
        this.controls.Clear();
        for (var j = 0; j < total; j++)
        {
            var goodItem = goodItemList[j];
            if(goodItem.GoodNum <= 0) continue;
            // Each branch only picks the display call. The pulse is always the same: scale to 1.3
            // over 0.03s, wait 0.03s, scale back, wait 0.07s, so each cell takes 0.1s.
            if (goodItem.GoodModelId == DiamondId)
            {
                var awardControl = CreateItem(index++, this.container.gameObject, 120);
                awardControl.ShowDiamond(goodItem.GoodNum);
                this.controls.Add(awardControl);
                LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.3f);
                LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.7f);
            }
            else if (goodItem.GoodModelId == StrategosExpId)
            {
                var awardControl = CreateItem(index++, this.container.gameObject, 120);
                awardControl.ShowStrategosExp(goodItem.GoodNum);
                this.controls.Add(awardControl);
                LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.3f);
                LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.7f);
            }
            else if (goodItem.GoodModelId == GangCoinId)
            {
                var awardControl = CreateItem(index++, this.container.gameObject, 120);
                awardControl.ShowGangCoin(goodItem.GoodNum);
                this.controls.Add(awardControl);
                LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.3f);
                LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.7f);
            }
            else if (goodItem.GoodModelId == SpecialHeroDebrisId)
            {
                var awardControl = CreateItem(index++, this.container.gameObject, 120);
                awardControl.ShowDebris(goodItem.GoodNum);
                this.controls.Add(awardControl);
                LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.3f);
                LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.7f);
            }
            else
            {
                var awardControl = CreateItem(index++, this.container.gameObject, 120);
                awardControl.ShowItem(goodItem.GoodModelId, goodItem.GoodNum, goodItem.GoodQuality);
                this.controls.Add(awardControl);
                LeanTween.scale(awardControl.gameObject, scaleVector3, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.3f);
                LeanTween.scale(awardControl.gameObject, Vector3.one, detalTime * 0.3f);
                yield return new WaitForSeconds(detalTime * 0.7f);
            }
        }

        yield return new WaitForSeconds(detalTime*2f);
        // Only cells created in this run are moved, since index counts exactly what was added to
        // controls.
        for (int j = 0; j < index; j++)
        {
            // Subtracting the container offset expresses the target relative to the container,
            // because cells are its children.
            LeanTween.moveLocal(this.controls[j].gameObject, bagVector3 - this.container.localPosition, detalTime);
        }
        yield return new WaitForSeconds(detalTime*2f);
        // The callback runs before Close. It is null when the run was started from OnEnable.
        if (this.callBack != null)
            this.callBack();
        Close();
    }

	private CitySweepAwardControl CreateItem(int i, GameObject go, int spacex = 120)
    {
        var item = NGUITools.AddChild(go, this.awardGameObject);
        var con = item.AddComponent<CitySweepAwardControl>();
        item.SetActive(true);
        // Columns step right and rows step down by spacex. For example, i = 9 with 7 per row gives
        // (120 × 2, -120 × 1) = (240, -120).
        item.transform.localPosition = new Vector3(spacex * (i%lineNum), -spacex * Mathf.FloorToInt(i*1.0f/lineNum));
        item.transform.parent = go.transform;
        return con;
    }
}
