/*
 * Shows one reward from a sweep or battle. CommitData accepts two kinds of data. A
 * CruciataGodCardVO shows stars, a progress bar toward RisingStarNum and the item found through
 * common_treasure and the output table for dungenId. A string is parsed as an item id. Either way
 * the ShowItem coroutine plays the reveal: the icon tweens in, bounces left, then the detail panel
 * fades in. upNum and dungenId are read during CommitData, so they need to be set before data is
 * assigned.
 */
using UnityEngine;
using System.Collections;
using Config;
using System.Collections.Generic;
using Civil;

public class UICruciataShadowRewardItem : UIItemRenderer
{
    UILabel lblName;
    UILabel lblProgreeNum;
    UILabel lblNum;

    UISprite spIcon;
    UISprite spQuality;
    UISprite[] spStars;

    UISlider sliderExp;
    UIGrid starGrid;

    TweenScale tweenScale;
    TweenAlpha tweenAlpha;
    TweenPosition tweenPosition;
    TweenRotation tweenRotation;

    GameObject objShow;
    GameObject objEffect;

    /// <summary>
    /// Amount just gained: the card branch subtracts it from the owned count, and the string branch
    /// shows it as the count.
    /// </summary>
    public short upNum;
    public int dungenId;

    /// <summary>
    /// Final local position of the icon after the bounce.
    /// </summary>
    Vector3 toVector3 = new Vector3(-450, 0, 0);

    protected override void Start()
    {
        objShow = transform.FindChild("ShowObject").gameObject;
        // Hidden until ShowItem reaches its end.
        objShow.gameObject.SetActive(false);
        objEffect = transform.FindChild("Effect").gameObject;

        lblNum = objShow.transform.FindChild("LabelNum").GetComponent<UILabel>();
        lblName = objShow.transform.FindChild("LabelItem").GetComponent<UILabel>();
        lblProgreeNum = objShow.transform.FindChild("LabelExp").GetComponent<UILabel>();
        starGrid = objShow.transform.FindChild("Stars/StarsGrid").GetComponent<UIGrid>();
        spIcon = objEffect.transform.FindChild("Sprite_Icon").GetComponent<UISprite>();
        spQuality = spIcon.transform.FindChild("Sprite_IconBg").GetComponent<UISprite>();

        // Five star sprites, found as Star0 to Star4.
        spStars = new UISprite[5];
        for (int i = 0; i < spStars.Length; i++)
        {
            spStars[i] = starGrid.transform.Find("Star" + i).GetComponent<UISprite>();
        }
        sliderExp = objShow.transform.FindChild("Progress Bar_Exp").GetComponent<UISlider>();

        tweenScale = objEffect.gameObject.GetComponent<TweenScale>();
        tweenAlpha = objShow.gameObject.GetComponent<TweenAlpha>();
        tweenPosition = objEffect.gameObject.GetComponent<TweenPosition>();
        tweenRotation = objEffect.gameObject.GetComponent<TweenRotation>();

        base.Start();
    }

    protected override void CommitData()
    {
        if (mData is CruciataGodCardVO)
        {
            CruciataGodCardVO infoVO = mData as CruciataGodCardVO;
            if (infoVO == null)
                return;

            RefreshStars(infoVO.starNum, infoVO.isGet);
            // E.g. CardItemNum 12 and upNum 3 show x9, while progress shows 12 over RisingStarNum.
            lblNum.text = "x" + (infoVO.cardVo.CardItemNum - upNum);
            sliderExp.value = infoVO.cardVo.CardItemNum * 1.0f / infoVO.cardVo.RisingStarNum;
            lblProgreeNum.text = infoVO.cardVo.CardItemNum + "/" + infoVO.cardVo.RisingStarNum;

            StartCoroutine(ShowItem());


            Common_treasureData treasureData = DATA.GetItemInFileById("common_treasure", dungenId) as Common_treasureData;
            if (treasureData == null)
            {
                return;
            }
            OutputDataVO outputVo = GlobalData.OutputDataMng.GetNewOutPut(treasureData.output_id.ToString());

            if (outputVo == null)
            {
                return;
            }
            // Only the first entry of the output list is shown.
            OutputDataBaseVO dataOutputVo = outputVo.NewOwnLists[0];
            if (dataOutputVo == null)
            {
                return;
            }
            SetCommonItemData(dataOutputVo.outputid);
        }
        else if (mData is string)
        {
            // The string branch hides stars and progress and moves the count label to a fixed
            // spot.
            RefreshStars(0, 0);
            sliderExp.gameObject.SetActive(false);
            lblProgreeNum.gameObject.SetActive(false);
            StartCoroutine(ShowItem());
            SetCommonItemData(int.Parse(mData as string));
            lblNum.text = "x" + upNum;
            lblNum.transform.localPosition = new Vector3(92, -15, 0);
        }
    }

    private void SetCommonItemData(int itemId)
    {
        spIcon.spriteName = itemId.ToString();
        ItemVo vo = GlobalData.ItemDataMng.GetItemData(itemId);
        if (vo == null)
            return;
        spQuality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)vo.quality, vo.type);
        lblName.text = vo.name;
    }

    /// <summary>
    /// Stars show only when isGet is 1. Up to 5, the star sprite is used and the first count stars
    /// light up; above 5, the second sprite is used and count - 5 light up, e.g. count 7 lights
    /// two.
    /// </summary>
    private void RefreshStars(int count, int isGet)
    {
        for (int i = 0; i < spStars.Length; i++)
        {
            spStars[i].gameObject.SetActive(isGet == 1);
            if (count > 5)
            {
                spStars[i].spriteName = "icon-zuanshi-d";
                spStars[i].color = i < count - 5 ? Color.white : Color.black;
            }
            else
            {
                spStars[i].spriteName = "icon-stars-d";
                spStars[i].color = i < count ? Color.white : Color.black;
            }
        }
        starGrid.enabled = true;
        starGrid.Reposition();
    }

    /// <summary>
    /// Timeline: all tweens reset, then a 1 s wait; scale and position start; 0.1 s later rotation
    /// starts; 0.3 s later a 1 s bounce moves the icon to toVector3; 0.7 s after that the panel
    /// shows and fades in, about 2.1 s after the start.
    /// </summary>
    private IEnumerator ShowItem()
    {
        tweenRotation.ResetToBeginning();
        tweenPosition.ResetToBeginning();
        tweenScale.ResetToBeginning();
        tweenAlpha.ResetToBeginning();

        yield return new WaitForSeconds(1f);
        tweenScale.PlayForward();
        tweenPosition.PlayForward();
        yield return new WaitForSeconds(0.1f);

        tweenRotation.PlayForward();

        yield return new WaitForSeconds(0.3f);

        LeanTween.moveLocal(objEffect.gameObject, toVector3, 1f).setEase(LeanTweenType.easeOutBounce);

        yield return new WaitForSeconds(0.7f);

        objShow.gameObject.SetActive(true);
        tweenAlpha.PlayForward();
    }
}
