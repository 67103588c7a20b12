/*
 * Lists the results of each sweep round one row at a time, then offers closing or sweeping again.
 * Show reads the round count, hides the buttons, clears the list and calls CheckSweep for the
 * first row. Each row broadcasts the result-panel event when its animation ends, and the listener
 * added in Initialize calls CheckSweep again, so rows appear in sequence until all are shown and
 * the buttons return. sweepType picks the model that the again buttons call: 0 goes to
 * CitySystemDataModel, 1 to CruciataModel and 2 to BigSailModel; 3 shows only the OK button.
 */
using Assets.Script.Common;
using UnityEngine;
using Config;
using System;

public class SweepResultPanel : DomamolDialogBase
{
    //关闭按钮
    private UIButton buttonCertain;
    private UIButton btnOnceAgain;
    private UIButton btnTenAgain;
    private UILabel labelBtn;
    private GameObject container;
    private GameObject dragContainer;
    /// <summary>
    /// Visible height of the scroll panel, used to scroll the newest rows into view.
    /// </summary>
    private float panelHeight;
    private UIScrollView panelAwardScrollview;

    private float buttonOnClickTime = 0;
    private int sweepType;
    /// <summary>
    /// When set, OK runs this instead of opening SweepAwardPanel.
    /// </summary>
    private Action customCertainCall;

    /// <summary>
    /// Number of rounds to list, taken from SweepDictionary when Show runs.
    /// </summary>
    private int curCount = 0;
    /// <summary>
    /// Rows placed so far; pre-incremented before the lookup, so the dictionary is read with keys 1
    /// to curCount.
    /// </summary>
    private byte index = 0;
    /// <summary>
    /// Y position for the next row.
    /// </summary>
    private float lastItemHeight = 0;

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    protected override void Initialize()
    {
        base.Initialize();

        this.panelAwardScrollview = Find("Panel_Award") as UIScrollView;

        this.buttonCertain = Find("Button_Certain") as UIButton;
        (Find("Button_Certain_Label") as UILabel).text = LS.Str("common_ok");

        this.btnOnceAgain = Find("Button_Once_Again") as UIButton;
        this.btnTenAgain = Find("Button_Ten_Again") as UIButton;
        (Find("Button_Once_Again_Label") as UILabel).text = LS.Str("cruciata_wipe_out_one");
        this.labelBtn = Find("Button_Ten_Again_Label") as UILabel;
        labelBtn.text = LS.Str("cruciata_wipe_out_five");
        this.container = Find("Panel_Award_Container") as GameObject;
        (Find("Label_Title") as UILabel).text = LS.Str("cruciata_wipe_out_result");

        this.dragContainer = Find("Container") as GameObject;

        this.panelHeight = this.panelAwardScrollview.GetComponent<UIPanel>().height;

        UIEventListener.Get(this.buttonCertain.gameObject).onClick = OnCertain;
        UIEventListener.Get(this.btnOnceAgain.gameObject).onClick = OnOnceAgain;
        UIEventListener.Get(this.btnTenAgain.gameObject).onClick = OnTenAgain;

        // Each finished row triggers CheckSweep through this event; Dispose removes the listener.
        Messenger.AddListener(CitySystemModuleEvent.CITY_SYSTEM_RESULT_PANEL_REMOVE_SHOW.ToString(), CheckSweep);
    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListener(CitySystemModuleEvent.CITY_SYSTEM_RESULT_PANEL_REMOVE_SHOW.ToString(), CheckSweep);
    }


    private bool canButtonOnClick(GameObject go)
    {
        if (buttonOnClickTime + 1 > Time.time)
        {
            return false;
        }
        buttonOnClickTime = Time.time;
        return true;
    }

    /// <summary>
    /// Type 0 asks for 10 sweeps and types 1 and 2 for 5; any other type sends nothing.
    /// </summary>
    private void OnTenAgain(GameObject go)
    {
        if (!canButtonOnClick(null))
        {
            return;
        }

        if (sweepType == 0)
        {
            CitySystemDataModel.Instance.CG_CITY_SWEEP(GlobalData.CitySystemVo.SweepCity, 10);
        }
        else if (sweepType == 1)
        {
            CruciataModel.Instance.CG_SWEEP(GlobalData.CruciataVO.selectFortId, 5);
        }
        else if (sweepType == 2)
        {
            BigSailModel.Instance.CG_CHANNEL_SWEEP(GlobalData.BigSailVO.selectFortId, 5);
        }
    }

    private void OnOnceAgain(GameObject go)
    {
        if (!canButtonOnClick(null))
        {
            return;
        }

        if (sweepType == 0)
        {
            CitySystemDataModel.Instance.CG_CITY_SWEEP(GlobalData.CitySystemVo.SweepCity, 1);
        }
        else if (sweepType == 1)
        {
            CruciataModel.Instance.CG_SWEEP(GlobalData.CruciataVO.selectFortId, 1);
        }
        else if (sweepType == 2)
        {
            BigSailModel.Instance.CG_CHANNEL_SWEEP(GlobalData.BigSailVO.selectFortId, 1);
        }
    }

    public void SetCertainCallback(Action certainAction)
    {
        this.customCertainCall = certainAction;
    }

    /// <summary>
    /// The panel closes first; without a custom callback, SweepAwardPanel opens under ParentWindow,
    /// or under this panel if there is none.
    /// </summary>
    private void OnCertain(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);

        this.Close();
        if (customCertainCall != null)
        {
            customCertainCall();
        }
        else
        {
            WindowStack.Instance.OpenWindow(WindowResId.SweepAwardPanel, ParentWindow == null ? this : (WindowBase)ParentWindow);
            Messenger.Broadcast(CardSystemEvent.ON_SCROLL_EFFECT_ON.ToString());
        }
    }

    public void Show(int type = 0)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);

        sweepType = type;

        curCount = GlobalData.CitySystemVo.SweepDictionary.Count;

        // With no rounds, Show returns before hiding anything, so the panel keeps its earlier
        // button state.
        if (curCount == 0)
            return;

        // The buttons stay hidden until CheckSweep finds every row placed.
        this.buttonCertain.gameObject.SetActive(false);
        this.btnOnceAgain.gameObject.SetActive(false);
        this.btnTenAgain.gameObject.SetActive(false);
        this.dragContainer.SetActive(false);
        // Resetting these makes the next list start at key 1 and y = 0.
        index = 0;
        lastItemHeight = 0;

        // DestroyImmediate detaches each child at once, so GetChild(0) is a new child on each
        // pass.
        int count = this.container.transform.childCount;
        for (int j = 1; j <= count; j++)
        {
            GameObject.DestroyImmediate(this.container.transform.GetChild(0).gameObject);
        }

        CheckSweep();

        // Type 3 keeps the ten-again label as it is; that button is never shown for it.
        if (sweepType == 3)
        {
            return;
        }
        if (sweepType == 0)
        {
            labelBtn.text = LS.Str("file_cs_CityResultPanelControl_0");
        }
        else if (sweepType == 1 || sweepType == 2)
        {
            labelBtn.text = LS.Str("file_cs_CityResultPanelControl_1");
        }
    }

    private void CheckSweep()
    {
        if (index < curCount)
        {
            // Each call adds one row at lastItemHeight and starts its animation.
            GameObject sweepAward = ResourceLoader.Instantiate("UI/CitySweep/SweepAwardItem", this.container);
            Vector3 heightPos = new Vector3(0, lastItemHeight);
            sweepAward.transform.localPosition = heightPos;

            CitySweepAwardItemControl sweepAwardControl = NGUITools.AddMissingComponent<CitySweepAwardItemControl>(sweepAward);
            sweepAwardControl.Show(GlobalData.CitySystemVo.SweepDictionary[++index]);
            // Next y is this row's y plus itemHeight, read while the row's coroutine is at its
            // first wait. For example, with -175, rows sit at 0, -175 and -350.
            lastItemHeight = sweepAwardControl.itemHeight + sweepAward.transform.localPosition.y;

            // The first row resets the scroll to the top and rows two and three leave it alone.
            // From the fourth row on, the view moves by bounds height minus panel height plus 20;
            // for example, 700 and 400 give a move of 320.
            if (index == 1)
            {
                this.panelAwardScrollview.ResetPosition();
            }
            else if (index > 3)
            {
                this.panelAwardScrollview.ResetPosition();
                this.panelAwardScrollview.MoveRelative(new Vector3(0, this.panelAwardScrollview.bounds.size.y - this.panelHeight + 20));
            }
        }
        else
        {
            // After the last row, OK is shown on the left. Type 3 centres it with no again button;
            // a single round gets once-again, and more rounds get ten-again.
            this.buttonCertain.gameObject.SetActive(true);
            this.buttonCertain.transform.localPosition = new Vector2(-168, -264);
            if (sweepType == 3)
            {
                this.buttonCertain.transform.localPosition = new Vector2(0, -264);
            }
            else if (curCount == 1)
            {
                this.btnOnceAgain.gameObject.SetActive(true);
            }
            else
            {
                this.btnTenAgain.gameObject.SetActive(true);
            }
            this.dragContainer.SetActive(true);
        }
    }
}
