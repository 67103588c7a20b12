/*
 * Dialog for choosing the join condition of a gang. Each of six buttons maps to a code from 0 to
 * 5, which is passed to the static conditionCallback before the dialog closes; clicking the mask
 * closes it without calling back. Initialize fills the labels from localized strings.
 */
using UnityEngine;

public class GangConditionPanel : JallavanDialogBase
{
    private UIButton btn0NeedPermit;
    private UIButton btn1NoCondition;
    private UIButton btn2Need20Lv;
    private UIButton btn3Need30Lv;
    private UIButton btn4Need40Lv;
    private UIButton btn5Need50Lv;
    private GameObject maskOnCont;
    public delegate void ConditionCallback(int condition);
    /// <summary>
    /// Static, so it outlives any one dialog and whoever assigned it last receives the result; when
    /// it is null the choice is dropped.
    /// </summary>
    public static ConditionCallback conditionCallback;

    protected override void Initialize()
    {
        (Find("Label_NeedPermit") as UILabel).text = LS.Str("gang_apply_need_permit");
        (Find("Label_NeedNothing") as UILabel).text = LS.Str("gang_apply_need_nothing");
        (Find("Label_Need20Lv") as UILabel).text = LS.Str("gang_apply_need_20lv");
        (Find("Label_Need30Lv") as UILabel).text = LS.Str("gang_apply_need_30lv");
        (Find("Label_Need40Lv") as UILabel).text = LS.Str("gang_apply_need_40lv");
        (Find("Label_Need50Lv") as UILabel).text = LS.Str("gang_apply_need_50lv");

        btn0NeedPermit = Find("Button_NeedPermit") as UIButton;
        btn1NoCondition = Find("Button_NoCondition") as UIButton;
        btn2Need20Lv = Find("Button_Need20Lv") as UIButton;
        btn3Need30Lv = Find("Button_Need30Lv") as UIButton;
        btn4Need40Lv = Find("Button_Need40Lv") as UIButton;
        btn5Need50Lv = Find("Button_Need50Lv") as UIButton;

        maskOnCont = Find("Mask") as GameObject;


        UIEventListener.Get(btn0NeedPermit.gameObject).onClick = TempFan;
        UIEventListener.Get(btn1NoCondition.gameObject).onClick = TempFan;
        UIEventListener.Get(btn2Need20Lv.gameObject).onClick = TempFan;
        UIEventListener.Get(btn3Need30Lv.gameObject).onClick = TempFan;
        UIEventListener.Get(btn4Need40Lv.gameObject).onClick = TempFan;
        UIEventListener.Get(btn5Need50Lv.gameObject).onClick = TempFan;

        // A mask click closes the dialog without reporting a condition.
        UIEventListener.Get(maskOnCont).onClick = ClosePanel;
    }
    void ClosePanel(GameObject go)
    {
        // Stops the gang shop audio on every close, including the close after a choice.
        AudioManager.Stop(AudioEnum.Audio_Open_GangShop);
        Close();
    }


    void TempFan(GameObject go)
    {
        int condition=0;
        // Buttons are matched by GameObject name, so they need distinct names. An unmatched click
        // keeps the default 0, the same code as the permit button.
        if (go.name == btn0NeedPermit.name)
        {
            condition = 0;//需要批准
        }
        else if (go.name == btn1NoCondition.name)
        {
            condition = 1;//直接加入
        }
        else if (go.name == btn2Need20Lv.name)
        {
            condition = 2;//需要20
        }
        else if (go.name == btn3Need30Lv.name)
        {
            condition = 3;//需要30
        }
        else if (go.name == btn4Need40Lv.name)
        {
            condition = 4;//需要40
        }
        else if (go.name == btn5Need50Lv.name)
        {
            condition = 5;//需要50
        }
        
        // The callback runs before the close, while the dialog is still open.
        if (conditionCallback != null)
        {
            conditionCallback(condition);
        }
        ClosePanel(go);
    }



}
