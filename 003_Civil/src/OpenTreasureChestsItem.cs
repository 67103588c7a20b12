/*
 * Shows one reward from opening a chest: its count, its colour-coded name and an icon. SetData
 * picks card data for type 5 rewards and item data for any other type. Both paths build an
 * OutPutIconVo and hand it to ShowIcon. Init must run before SetData, because it looks up the
 * labels and icon parent.
 */
using UnityEngine;
using Assets.Scripts.Civilization.Logic.Card;
using Assets.Scripts.model;

public class OpenTreasureChestsItem : WindowControl
{
    private GameObject good;
    private UILabel labelName;
    private UILabel labelNum;

    public void Init(Transform ts)
    {
        good = ts.FindChild("Good").gameObject;
        labelName = ts.FindChild("LabelName").GetComponent<UILabel>();
        labelNum = ts.FindChild("LabelNum").GetComponent<UILabel>();
    }


    public void SetData(object mData)
    {
        // A null argument leaves the view unchanged. Any non-null value is cast with as, so it
        // must be a RewardList.
        if (mData == null) return;
        RewardList a = mData as RewardList;
        labelNum.text = a.count.ToString();
        // Type 5 rewards are looked up in the "card" table, and all other types in the "item"
        // table.
        if (a.type == 5)
        {
            ShowCardReward(a);
        }
        else
        {
            ShowOtherReward(a);
        }
    }

    public void ShowCardReward(RewardList data)
    {
        CardData cd = (CardData)DATA.GetItemInFileById("card", data.id);
        OutPutIconVo vo = new OutPutIconVo();
        vo.id = data.id;
        vo.name = cd.name;
        vo.iconName = data.id.ToString();
        vo.qualityColor = Assets.Scripts.utils.GameColorUtils.GetColorByQuality((byte)cd.quality_level);
        vo.outputType = OutputType.Card;
        vo.quality = (byte)cd.quality_level;
        ShowIcon(vo);
    }

    public void ShowOtherReward(RewardList data)
    {
        ItemData _itemData = (DATA.GetItemInFileById("item", data.id)) as ItemData;
        // If the id has no item row, the method returns after the count has been set, and no name
        // or icon is shown.
        if (_itemData == null) return;
        OutPutIconVo vo = new OutPutIconVo();
        vo.id = data.id;
        vo.name = _itemData.name;
        vo.iconName = data.id.ToString();
        vo.qualityColor = Assets.Scripts.utils.GameColorUtils.GetColorByQuality((byte)_itemData.quality);
        vo.iconName = data.id.ToString();
        vo.outputType = OutputType.Helper;
        vo.quality = (byte)_itemData.quality;
        ShowIcon(vo);
    }

    public void ShowIcon(OutPutIconVo baseVo)
    {
        // NGUI colour markup wraps the name: "[colour]name[-]" tints it with the quality colour.
        labelName.text = string.Format("[{0}]{1}[-]", baseVo.qualityColor, baseVo.name);
        GameObject icon = Civil.CommonItem.CivilCommonItem.AddCommonItem(good, new Vector2(0, 0));
        // The icon is named after the reward id.
        icon.name = baseVo.id.ToString();
        NGUITools.AddMissingComponent<OutputItemControl>(icon);
        OutputItemControl output = icon.GetComponent<OutputItemControl>();
        icon.transform.localPosition = Vector3.zero;
        output.SetData(baseVo);
    }
}
