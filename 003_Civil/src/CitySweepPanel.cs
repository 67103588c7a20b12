/*
 * Dialog for sweeping one chosen city. Initialize finds the widgets, sets the localized button
 * texts and wires the close, sweep-once and sweep-ten buttons. Show stores the city, fills its
 * name and ration cost, and rebuilds the reward preview under the award container. Both sweep
 * buttons send CG_CITY_SWEEP for the stored city through one shared one-second click throttle, so
 * Show must have run before either button is pressed.
 */
using Config;
using UnityEngine;

public class CitySweepPanel : DomamolDialogBase
{
    //关闭按钮
    private UIButton btnClose;

    private UIButton btnOnce;
    private UIButton btnMultiple;

    private UILabel lblName;
    private UILabel lblCost;

    private GameObject goObj;
    private Transform awardContainer;

    /// <summary>
    /// Set by Show and read by both sweep handlers.
    /// </summary>
    private CitySystemItemVo curCity;

    // 按钮的上一次响应时间
    private float buttonOnClickTime = 0;

    protected override void Initialize()
    {
        base.Initialize();

        this.btnClose = Find("Button_Back") as UIButton;
        this.btnOnce = Find("Button_One") as UIButton;
        this.btnMultiple = Find("Button_Ten") as UIButton;

        (Find("Sprite_Award_Label") as UILabel).text = LS.Str("citysweep_title");
        (Find("Button_One_Label") as UILabel).text = LS.Str("citysweep_one");
        (Find("Button_Ten_Label") as UILabel).text = LS.Str("citysweep_ten");

        this.lblName = Find("Label_Title") as UILabel;
        this.lblCost = Find("Label_Cost") as UILabel;

        awardContainer = (Find("Award_Container") as GameObject).transform;


        UIEventListener.Get(this.btnClose.gameObject).onClick = OnClose;
        UIEventListener.Get(this.btnOnce.gameObject).onClick = OnSweepOnce;
        UIEventListener.Get(this.btnMultiple.gameObject).onClick = OnSweepMultiple;
    }

    private void OnClose(GameObject go)
    {
        Close();
    }

    /// <summary>
    /// Accepts a click only if at least one second has passed since the last accepted click, and
    /// stamps the time only on acceptance. For example, after a click accepted at 5.0, a press at
    /// 5.6 is rejected and a press at 6.0 is accepted. Both sweep buttons share the stamp, so
    /// pressing one blocks the other too.
    /// </summary>
    private bool canButtonOnClick(GameObject go)
    {
        if (buttonOnClickTime + 1 > Time.time)
        {
            return false;
        }
        buttonOnClickTime = Time.time;
        return true;
    }

    private void OnSweepMultiple(GameObject go)
    {
        if (!canButtonOnClick(null))
        {
            return;
        }
        // Requests 10 sweeps of the stored city; curCity must already be set by Show.
        CitySystemDataModel.Instance.CG_CITY_SWEEP(curCity.Id, 10);
    }

    private void OnSweepOnce(GameObject go)
    {
        if (!canButtonOnClick(null))
        {
            return;
        }
        CitySystemDataModel.Instance.CG_CITY_SWEEP(curCity.Id, 1);
    }

    public void Show(CitySystemItemVo city)
    {
        // A null city returns before anything changes, so the previous city and preview stay.
        if (city == null) return;

        AudioManager.Play(AudioEnum.Audio_Popup_Window);

        this.curCity = city;

        lblName.text = this.curCity.BaseData.name;
        lblCost.text = LS.Str("file_cs_CitySweepPanelControl_0") + this.curCity.BaseData.sweep_ration;

        //奖励
        if (goObj != null)
        {
            // The old preview is removed at once so repeated Show calls don't stack previews in
            // the container.
            GameObject.DestroyImmediate(goObj);
        }
        // The output id is passed as a string; the returned root is kept so the next Show can
        // destroy it.
        goObj = OutputManager.Instance.CreatCenterInstancesByOutputId(awardContainer, this.curCity.BaseData.sweep_output_id + "", true, true, 120, 120);
    }
    protected override void Dispose()
    {
    }
}
