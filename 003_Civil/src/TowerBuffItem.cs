/*
 * One exchange row in the tower buff list. It shows an exchangeKlasseList entry's cost, title,
 * icon and bought state, and sends the exchange request for that entry. The owning panel calls
 * Initialize once to find the widgets and set the fixed texts, then calls SetData to bind a level
 * and an entry. SetData keeps TowerLevel and Klasse so the panel can match exchange-result replies
 * back to this row.
 */
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// 塔buff，条目
/// </summary>
public class TowerBuffItem : ScriptBehaviour
{
    private UILabel labelTitel;

    /// <summary>
    /// 效果描述
    /// </summary>
    private UILabel labelDesc;

    /// <summary>
    /// 花费
    /// </summary>
    private UILabel labelFuShi;

    /// <summary>
    /// 兑换
    /// </summary>
    private UILabel labelDuiHuan;

    /// <summary>
    /// 已兑换
    /// </summary>
    private UILabel labelYiDuiHuan;

    /// <summary>
    /// 图标
    /// </summary>
    private UISprite spriteIcon;

    /// <summary>
    /// 兑换按钮
    /// </summary>
    private UIButton buttonDuiHuan;

    /// <summary>
    /// Bound entry. It stays null until SetData, and UpdateUI and OnDuiHuanClick both treat null as
    /// no data.
    /// </summary>
    public exchangeKlasseList Data { get; private set; }

    /// <summary>
    /// 塔层数
    /// </summary>
    public int TowerLevel { get; private set; }

    /// <summary>
    /// 兑换格子类型
    /// </summary>
    public int Klasse { get; private set; }

    /// <summary>
    /// Widget lookup is left to Initialize, which the creator calls explicitly after adding the
    /// component.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

    }

    public void Initialize()
    {
        labelTitel = Find("Label_Titel") as UILabel;
        labelDesc = Find("Label_Desc") as UILabel;
        labelFuShi = Find("Label_FuShi") as UILabel;
        labelDuiHuan = Find("Label_DuiHuan") as UILabel;
        labelYiDuiHuan = Find("Label_YiDuiHuan") as UILabel;
        spriteIcon = Find("Sprite_Icon") as UISprite;
        buttonDuiHuan = Find("Button_DuiHuan") as UIButton;

        UIEventListener.Get(buttonDuiHuan.gameObject).onClick = OnDuiHuanClick;

        labelDesc.text = LS.Str("tower_meicengyouxiao");
        labelDuiHuan.text = LS.Str("tower_duihuan");
        labelYiDuiHuan.text = LS.Str("tower_yiduihuan");
        labelTitel.text = LS.Str("tower_nengliangdian");
        labelFuShi.text = "0";
        // Does nothing here unless SetData already ran, because Data is still null.
        UpdateUI();

    }

    public void UpdateUI()
    {
        if (Data == null)
            return;

        labelFuShi.text = Data.cost.ToString();

        // isbought == 1 swaps the exchange button for the already-exchanged label; any other value
        // shows the button.
        bool isThisBought = Data.isbought == 1;
        buttonDuiHuan.gameObject.SetActive(!isThisBought);
        labelYiDuiHuan.gameObject.SetActive(isThisBought);

        // Type 1 entries are buffs looked up in the tower_buff table by value. Any other type is
        // shown as an amount: the tower_nengliangdian text followed by value, with a fixed sprite
        // name.
        if (Data.type == 1)
        { 
            // If the id is missing, getTitel returns an empty string and the icon is left blank.
            Tower_buffData buffData = DATA.GetItemInFileById("tower_buff", Data.value) as Tower_buffData;
            labelTitel.text = getTitel(buffData);
            spriteIcon.spriteName = buffData == null ? string.Empty : buffData.icon.ToString();

        }else
        {
            labelTitel.text = LS.Str("tower_nengliangdian") + Data.value;
            spriteIcon.spriteName = "5000999";
        }
    }

    public void ShowExchangeSuccess()
    {
        MoveUpTip.Show(buttonDuiHuan.gameObject, spriteIcon.gameObject, LS.Str("tower_duihuanchenggong"));
    }

    public void SetData(int towerLevel, exchangeKlasseList data)
    {
        TowerLevel = towerLevel;
        Klasse = data.klasse;
        Data = data;

        UpdateUI();
    }

    /// <summary>
    /// attributes is split on '_'. Fields 0 and 1 go to StoneMatrixBagItem.IsPercent and field 2
    /// holds the value. For a percent attribute, a field 2 of 0.05 gives the buff name followed by
    /// 5%. Otherwise field 2 is appended unchanged.
    /// </summary>
    private string getTitel(Tower_buffData buff)
    {
        if (buff == null) return string.Empty;
        string[] data = buff.attributes.Split('_');
        if(StoneMatrixBagItem.IsPercent(data[1],data[0]))
        {
            return buff.name + float.Parse(data[2]) *100f+ "%";
        }
    
        return buff.name + data[2];
    }

    private void OnDuiHuanClick(GameObject go)
    {
        // The checks apply in this order: missing data, then too little Rune, then already
        // exchanged. A bought entry that the player also cannot afford therefore reports the Rune
        // message.
        if (Data == null || Data.isbought == 1 || GlobalData.TowerDataMng.Rune < Data.cost)
        {
            // 数据不存在,已经兑换过，符石不足
            string message = LS.Str(Data == null ? "tower_tip_shujubucunzai" : 
                                (GlobalData.TowerDataMng.Rune < Data.cost ? "tower_tip_fushibuzu" : "tower_tip_duihuanwanbi"));
            
            ApplicationGlobal.tooltip.TooltipErrorMessage(message);
            return;
        }

        // Only the request is sent here. The row's look changes later, when the panel handles the
        // exchange-result reply and calls ShowExchangeSuccess and UpdateUI.
        TowerModel.Instance.CG_TOWER_EXCHANGE(TowerLevel, Data.klasse);
    }

}
