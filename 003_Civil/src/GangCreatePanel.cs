/*
 * Dialog for creating a gang. Initialize fills the localized labels, shows the diamond amount read
 * from consume entry 70005, and wires four click handlers. The chosen icon and join condition are
 * kept in iconId and conditionNum and updated by callbacks from the icon-selection and condition
 * panels. OnCreateClick validates the typed name and sends it, together with those values and the
 * current gang colour, in a create request.
 */
using Civil.Data.Scene;
using UnityEngine;

public class GangCreatePanel : JallavanDialogBase
{
    private UILabel labelTitle;

    private UILabel labelName;


    private UILabel labelInputMsg;

    private UILabel labelIcon;

    private UILabel labelConstTip;

    private UILabel labelConst;
    private UILabel labelCreate;
    private UILabel LabelCondition;


    private UIInput input;

    private UISprite spIcon;

    private UIButton createBtn;

    private UIButton closeBtn;

    private UIButton changeBtn;

    /// <summary>
    /// 0 means no icon has been picked yet; OnCreateClick then derives the number from the sprite
    /// currently shown.
    /// </summary>
    private int iconId = 0;
    /// <summary>
    /// Join condition code, 0 to 5, each value selecting its own label text in ConditionCallback;
    /// it starts at 1.
    /// </summary>
    private int conditionNum = 1;

    protected override void Initialize()
    {
        base.Initialize();
        UILabel label = Find("LabelConditionTip") as UILabel;
        label.text = LS.Str("gang_conditon_can_change");
        labelTitle = Find("Label_Title") as UILabel;
        this.labelTitle.text = LS.Str("gang_creategang");
        labelName = Find("LabelName") as UILabel;
        labelName.text = LS.Str("gang_name");
        labelInputMsg = Find("Input_MsgLabel") as UILabel;
        labelInputMsg.text = LS.Str("gang_max_hint");
        labelIcon = Find("LabelIcon") as UILabel;
        labelIcon.text = LS.Str("gang_icon");
        labelConstTip = Find("LabelConstTip") as UILabel;
        labelConstTip.text = LS.Str("gang_create_diamond");
		labelCreate = Find("LabelCreate") as UILabel;
		labelCreate.text = LS.Str("gang_create");
        LabelCondition = Find("LabelContent") as UILabel;
        LabelCondition.text = string.Empty;
        // This call must come after LabelCondition is assigned, because the callback writes its
        // text; it displays the default condition.
        ConditionCallback(conditionNum);
        labelConst = Find("LabelConst") as UILabel;
        ConsumeData cd = DATA.GetItemInFileById("consume", 70005) as ConsumeData;
        labelConst.text = cd.consume_diamond.ToString();
        UILabel btnLabel = Find("lblChange") as UILabel;
        btnLabel.text = LS.Str("修改");
        input = Find("Input_Msg") as UIInput;
        input.activeTextColor = Color.black;
        spIcon = Find("SpriteIcon") as UISprite;
        createBtn = Find("Button_Create") as UIButton;
        closeBtn = Find("Button_Back") as UIButton;
        changeBtn = Find("Button_ChangeCondition") as UIButton;
        UIEventListener.Get(closeBtn.gameObject).onClick = base.Close;
        UIEventListener.Get(spIcon.gameObject).onClick = OnChangeClick;
        UIEventListener.Get(createBtn.gameObject).onClick = OnCreateClick;
        UIEventListener.Get(changeBtn.gameObject).onClick = OnPassConditionClick;
    }

    void OnChangeClick(GameObject obj)
    {
        // Opens the icon picker with the current icon number and has it report the choice back
        // through OnSelectIcon.
        GangSelectIconPanel panel = WindowStack.Instance.OpenWindow(WindowResId.GangIconSelectPanel, this, false) as GangSelectIconPanel;
        if (panel != null)
        {
            panel.SetIconData(GetFlagIcon());
            panel.SetIcon = OnSelectIcon;
        }
    }

    void OnCreateClick(GameObject go)
    {
        // The checks run in order, sensitive words first and then an empty name; either one shows
        // an error and sends nothing.
        if (ChatFiltler.HasSensitiveWord(input.value))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangCreateView_0"));
            return;
        }
        if (input.value.Length <= 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_GangCreateView_2"));
            return;
        }
        if (iconId == 0)
            iconId = GetFlagIcon();

        // The colour comes from the current gang info; 0 is replaced by 1, so the request never
        // carries colour 0.
        int color = GlobalData.GangDataMng.GetGangInfo().gangColor;
        if (color == 0)
        {
            color = 1;
        }

        GangController.Instance.CG_CREATE_GANG(input.value, iconId, color, conditionNum);
    }

    void OnPassConditionClick(GameObject go)
    {
        // The condition panel reports through a static callback, so the callback is set before the
        // window opens.
        GangConditionPanel.conditionCallback = ConditionCallback;
        WindowStack.Instance.OpenWindow(WindowResId.GangPassConditionPanel, this, false);
    }

    /// <summary>
    /// Gets the icon number by stripping the gonghui- prefix from the sprite name, e.g. gonghui-3
    /// gives 3. int.Parse throws if anything other than digits remains.
    /// </summary>
    int GetFlagIcon()
    {
        int index = 1;
        string name = spIcon.spriteName;
        string str = name.Replace("gonghui-", string.Empty);
        index = int.Parse(str);
        return index;
    }

    /// <summary>
    /// Stores any value, but only 0 to 5 change the label; any other value leaves the previous text
    /// in place.
    /// </summary>
    void ConditionCallback(int condition)
    {
        conditionNum = condition;
        if (conditionNum == 0)
        {
            LabelCondition.text = LS.Str("gang_apply_need_permit");
        }
        else if (conditionNum == 1)
        {
            LabelCondition.text = LS.Str("gang_apply_need_nothing");
        }
        else if (conditionNum == 2)
        {
            LabelCondition.text = LS.Str("gang_apply_need_20lv");
        }
        else if (conditionNum == 3)
        {
            LabelCondition.text = LS.Str("gang_apply_need_30lv");
        }
        else if (conditionNum == 4)
        {
            LabelCondition.text = LS.Str("gang_apply_need_40lv");
        }
        else if (conditionNum == 5)
        {
            LabelCondition.text = LS.Str("gang_apply_need_50lv");
        }
    }

    /// <summary>
    /// Keeps the sprite name and iconId in step, so GetFlagIcon and iconId agree after a pick.
    /// </summary>
    void OnSelectIcon(int id)
    {
        spIcon.spriteName = "gonghui-" + id;
        iconId = id;
    }
}
