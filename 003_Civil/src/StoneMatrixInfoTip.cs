/*
 * Shows details of one socketed stone: icon, symbol, name, level and attribute text, plus buttons
 * to take it off or open where it is obtained. ShowTip stores the stone's model id with its rune
 * and index, shows this tip while hiding the TOP object, and fills the view through Set; HidTip
 * swaps them back. The take-off button sends an equip request through the stoneMatrixZhenfa field,
 * which nothing in this class sets.
 */
using UnityEngine;
using System;

/// <summary>
/// 阵石信息提示
/// </summary>
public class StoneMatrixInfoTip : ScriptBehaviour
{
    #region 对象

    private GameObject top;
    private UISprite icon;
    private UISprite iconFuHao;
    private GameObject btnTakeOff;
    private GameObject btnOutPut;
    private UILabel labelTakeOff;
    private UILabel labelOutPut;
    private UILabel labelName;
    private UILabel labelLeveltitle;
    private UILabel labelLevel;
    private UILabel labelAttrTitle;
    private UILabel labelAttr;
    private UILabel title;

    private int stoneModelId;
    #endregion
    #region 基础

    public StoneMatrixZhenfa stoneMatrixZhenfa;
    /// <summary>
    /// Rune and Index are set only by ShowTip and identify the socket that the take-off request
    /// targets.
    /// </summary>
    public byte Rune { get; private set; }
    public byte Index { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        // Widgets are looked up and button handlers bound once, when the component wakes.
        Initialize();
    }

    public void Initialize()
    {
        icon = Find("Sprite_Icon") as UISprite;
        iconFuHao = Find("Sprite_IconFuHao") as UISprite;
        btnTakeOff = Find("BtnSprite_TakeOff") as GameObject;
        btnOutPut = Find("BtnSprite_OutPut") as GameObject;
        labelTakeOff = Find("Label_TakeOff") as UILabel;
        labelOutPut = Find("Label_OutPut") as UILabel;
        labelName = Find("Label_Name") as UILabel;
        labelLeveltitle = Find("Label_LevelTitle") as UILabel; 
        labelLevel = Find("Label_Level") as UILabel;
        labelAttrTitle = Find("Label_AttrTitle") as UILabel;
        labelAttr = Find("Label_Attr") as UILabel;
        title = Find("Label_Title") as UILabel;
        top = Find("TOP") as GameObject;
        labelOutPut.text = LS.Str("stonematrix_chanchu");
        labelTakeOff.text = LS.Str("stonematrix_tuoxia");
        title.text = LS.Str("stonematrix_zhenshixiangqing");
        labelLeveltitle.text = LS.Str("stonematrix_zhenshidengji");
        UIEventListener.Get(btnTakeOff).onClick = OnClickTakeOff;
        UIEventListener.Get(btnOutPut).onClick = OnClickOutPut;
    }

    public void ShowTip(int stoneModelId, byte rune, byte index)
    {
        this.stoneModelId = stoneModelId;
        this.Rune = rune;
        this.Index = index;
        gameObject.SetActive(true);
        top.SetActive(false);
        Set(stoneModelId);
    }

    public void HidTip()
    {
        gameObject.SetActive(false);
        top.SetActive(true);
    }

    public void Set(int stoneModelId)
    {
        // Icon and attribute fields are filled only when stone data exists, and the name only when
        // an item record exists; otherwise the previous text stays.
        Law_stone_attrData attriData = GlobalData.StoneDataMng.GetData(stoneModelId);
        if (attriData != null)
        {
            SetSpriteData(attriData);
        }

        object itemData = DATA.GetItemInFileById("item", stoneModelId);
        if (itemData != null)
        {
            labelName.text = (itemData as ItemData).name;
        }
    }

    private void SetSpriteData(Law_stone_attrData attriData)
    {
        string remark = string.Empty;
        string sprite = StoneMatrixBagItem.BgSprite(attriData.level, attriData.runeType, out remark);
        icon.spriteName = sprite;
        // attributes must have at least three '_'-separated parts: type, percent flag, then mod (the value).
        string[] nums = attriData.attributes.Split('_');
        string stype = nums[0];
        string ispercent = nums[1];
        string mod = nums[2];
        string iSprite = StoneMatrixBagItem.RemarkSprite(remark, stype);
        iconFuHao.spriteName = iSprite;
        // Icons of runeType 0 sit 4 units lower than the others.
        iconFuHao.transform.localPosition = new Vector3(0, attriData.runeType == 0 ? -4 : 0, 0);
        string desc = StoneMatrixBagItem.GetDesc(stype, mod, ispercent);
        labelAttrTitle.text = attriData.name;
        labelAttr.text = desc;
        labelLevel.text = attriData.level.ToString();
    }
    #endregion

    #region 事件
    private void OnClickTakeOff(GameObject go)
    {
        // Sends zeros for the first two arguments, together with the stored rune and index.
        stoneMatrixZhenfa.CG_LAW_EQUIP(0, 0, Rune, Index);
    }

    private void OnClickOutPut(GameObject go)
    {
        // Opens the output panel with the stone matrix panel as its parameter and passes it this
        // stone's model id.
        StoneMatrixPanel panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixPanel) as StoneMatrixPanel;
        OutputGotoPanel outputPane = WindowStack.Instance.OpenWindow(WindowResId.OutputGotoPanel, panel) as OutputGotoPanel;
        outputPane.SetFuWenItemId(stoneModelId);
    }

    #endregion
}
