/*
 * Runs a three-box exchange panel. The boxes come out with an effect, the player picks one
 * face-down box, the server replies with the slot index taken, and the faces are then revealed.
 * ExchangePanel's exchangeType chooses which protocol family (Banana, Farm or Steal) is sent and
 * listened to. SetExchangeModule must therefore be called before AddListener, a box click or the
 * take-all button. RemoveListener must run with the same type so that the same handlers are
 * removed. Each gift face is an ExchangeGiftItem, a CommonItem that also shows a coloured
 * name-and-count label and a taken mark. A successful take-all reply, or the OK button, simply
 * deactivates the panel.
 */
using Assets.Scripts.Model.ConfigNew;
using UnityEngine;
using Module;
using Assets.Scripts.Model.ConfigNew.Table_Exchange_Main_table_rule;
using Assets.Scripts.Model.ConfigNew.Table_Exchange_Family_Main_table_rule;

public class ExchangeGiftItem : CommonItem {
    GameObject alreadyGetObj;
    UILabel infoLabel;
    bool init = false;
     
    /// <summary>
    /// This lookup is separate from CommonItem's own lazy setup, and each public method here runs
    /// it first.
    /// </summary>
    void Init() {
        if (init == true) return;
        init = true;
        infoLabel = transform.Find("Label").GetComponent<UILabel>();
        alreadyGetObj = transform.Find("AlreadyGet").gameObject;
    }

    public void ShowAlreadyGet() {
        Init();
        alreadyGetObj.SetActive(true);
    }

    public void HideAlreadyGet() {
        Init();
        alreadyGetObj.SetActive(false);
    }

    public void TurnToFront() {
        Init();
    }

    public void SetData(int outputId) {
        Init();
        OutputDataVO output = GlobalData.OutputDataMng.GetNewOutPut(outputId.ToString());
        // An unknown output id leaves the face unchanged.
        if (output == null) return;
        OutputDataBaseVO vo = output.NewOwnLists[0];
        ItemVo itemVo = GlobalData.ItemDataMng.GetItemData(vo.outputid);

        // The label uses NGUI colour markup: the quality colour in brackets, then text such as
        // "name x5", closed by "[-]". The icon is then filled by the base SetItemData, which does
        // its own output lookup.
        infoLabel.text = "[" + Assets.Scripts.utils.GameColorUtils.GetColorByQuality((byte)itemVo.quality) + "]" + itemVo.name + " x" + vo.Number + "[-]";

        SetItemData(outputId);
    }
}

public class ExchangeGiftPanel : MonoBehaviour {
    /// <summary>
    /// The diamond cost shown on the take-all button, checked locally before the take-all request
    /// is sent.
    /// </summary>
    const int diamondConsume = 80;//一键领取消耗钻石
    /// <summary>
    /// Seconds between starting the come-out effect and turning the boxes face down. It is also the
    /// first delay passed when revealing the unpicked boxes.
    /// </summary>
    const float threeBoxComeOutTime = 1.2f;//动画时间

    GameObject sureBtn;
    GameObject takeAllBtn;
    GameObject gridObj;
    GameObject threeBoxComeout;
    UILabel sureBtnLbl;
    UILabel takeallBtnLbl;
    UILabel takeAllConsumeLabl;
    bool init = false;
    ExchangeGiftItem[] threeGifts;
    ExchangeRotateGift[] threeRotate;
    /// <summary>
    /// The slot taken by the latest successful single-pick reply; -1 until one arrives.
    /// </summary>
    int curLocClicked = -1;
    /// <summary>
    /// Output ids per slot. They are kept between ShowBox calls when no new array is given.
    /// </summary>
    int[] outputsId = new int[3];
    ExchangePanel exchangeModule = null;
    void Awake() {
        Init();
    }

    void Init() {
        if (init == true) return;
        init = true;
        sureBtnLbl = transform.Find("OkBtn/Label").GetComponent<UILabel>();
        takeallBtnLbl = transform.Find("TakeAllBtn/Label").GetComponent<UILabel>();
        takeAllConsumeLabl = transform.Find("TakeAllBtn/DiamondNumLabel").GetComponent<UILabel>();
        gridObj = transform.Find("Grid").gameObject;
        sureBtn = transform.Find("OkBtn").gameObject;
        takeAllBtn = transform.Find("TakeAllBtn").gameObject;
        threeRotate = new ExchangeRotateGift[3];
        // Each Grid child, in sibling order, becomes slot i. The array holds three and the gift
        // loop below reads all three, so the grid needs exactly three children.
        for (int i = 0; i < gridObj.transform.childCount; ++i) {
            threeRotate[i] = NGUITools.AddMissingComponent<ExchangeRotateGift>(gridObj.transform.GetChild(i).gameObject);
            UIEventListener.Get(threeRotate[i].gameObject).onClick = OnRotateClick;
        }
        threeGifts = new ExchangeGiftItem[3];
        for (int i = 0; i < threeGifts.Length; i++) {
            // Each slot's gift face is its "Front" child.
            threeGifts[i] = NGUITools.AddMissingComponent<ExchangeGiftItem>(threeRotate[i].transform.Find("Front").gameObject);
        }

        sureBtnLbl.text = LS.Str("common_ok");
        takeallBtnLbl.text = LS.Str("exchange_all_get");
        takeAllConsumeLabl.text = diamondConsume.ToString();

        // The += handlers are added only once, because the init flag stops this block from running
        // again.
        UIEventListener.Get(sureBtn).onClick += OnSureBtnClick;
        UIEventListener.Get(takeAllBtn).onClick += OnTakeAllBtnClick;
    }

    public void AddListener()//激活时调用,发关接收协议 根据兑换箱子模块确定接收不同协议
    {
        // Registers only the current exchange type's reply handlers: one protocol id for the
        // single pick and one for take-all.
        if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Banana) {
            Messenger.AddListenerProtocol(20551006.ToString(), GC_CONVERT_BANANA_ONE);
            Messenger.AddListenerProtocol(20551008.ToString(), GC_CONVERT_BANANA_MORE);
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Farm) {
            Messenger.AddListenerProtocol(20561006.ToString(), GC_CONVERT_FARMLAND_ONE);
            Messenger.AddListenerProtocol(20561008.ToString(), GC_CONVERT_FARMLAND_MORE);
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Steal) {
            Messenger.AddListenerProtocol(20571006.ToString(), GC_CONVERT_JEWEL_ONE);
            Messenger.AddListenerProtocol(20571008.ToString(), GC_CONVERT_JEWEL_MORE);
        }
    }

    public void RemoveListener()//关闭时调用,解除订阅
    {
        if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Banana) {
            Messenger.RemoveListenerProtocol(20551006.ToString(), GC_CONVERT_BANANA_ONE);
            Messenger.RemoveListenerProtocol(20551008.ToString(), GC_CONVERT_BANANA_MORE);
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Farm) {
            Messenger.RemoveListenerProtocol(20561006.ToString(), GC_CONVERT_FARMLAND_ONE);
            Messenger.RemoveListenerProtocol(20561008.ToString(), GC_CONVERT_FARMLAND_MORE);
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Steal) {
            Messenger.RemoveListenerProtocol(20571006.ToString(), GC_CONVERT_JEWEL_ONE);
            Messenger.RemoveListenerProtocol(20571008.ToString(), GC_CONVERT_JEWEL_MORE);
        }
    }

    /// <summary>
    /// On a non-zero status the error text is shown and the boxes stay as they are. On success, the
    /// server's index (not the clicked one) marks the taken slot and the buttons appear. Each other
    /// slot then gets its face data and a delayed turn to the front, passing the animation time and
    /// 0.8. The Farm and Steal single-pick handlers below repeat these steps with their own message
    /// types.
    /// </summary>
    void GC_CONVERT_BANANA_ONE(object obj) {
        C2055_GC_CONVERT_BANANA_ONE code = (C2055_GC_CONVERT_BANANA_ONE)obj;
        if (code.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(code.status));
            return;
        }
        curLocClicked = code.index;
        SetAlreadyGet(curLocClicked, outputsId[curLocClicked]);
        ShowSureBtn();
        for (int i = 0; i < threeRotate.Length; ++i) {
            if (i != curLocClicked) {
                threeGifts[i].SetData(outputsId[i]);
                threeRotate[i].TurnFrontDelay(threeBoxComeOutTime, 0.8f);
            }
        }
    }

    /// <summary>
    /// A successful take-all closes the panel; on error it stays open with the message shown.
    /// </summary>
    void GC_CONVERT_BANANA_MORE(object obj) {
        C2055_GC_CONVERT_BANANA_MORE code = (C2055_GC_CONVERT_BANANA_MORE)obj;
        if (code.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(code.status));
            return;
        }
        HideAll();
    }

    void GC_CONVERT_FARMLAND_ONE(object obj) {
        C2056_GC_CONVERT_FARMLAND_ONE code = (C2056_GC_CONVERT_FARMLAND_ONE)obj;
        if (code.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(code.status));
            return;
        }
        curLocClicked = code.index;
        SetAlreadyGet(curLocClicked, outputsId[curLocClicked]);
        ShowSureBtn();
        for (int i = 0; i < threeRotate.Length; ++i) {
            if (i != curLocClicked) {
                threeGifts[i].SetData(outputsId[i]);
                threeRotate[i].TurnFrontDelay(threeBoxComeOutTime, 0.8f);
            }
        }
    }

    void GC_CONVERT_FARMLAND_MORE(object obj) {
        C2056_GC_CONVERT_FARMLAND_MORE code = (C2056_GC_CONVERT_FARMLAND_MORE)obj;
        if (code.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(code.status));
            return;
        }
        HideAll();
    }

    void GC_CONVERT_JEWEL_ONE(object obj) {
        C2057_GC_CONVERT_JEWEL_ONE code = (C2057_GC_CONVERT_JEWEL_ONE)obj;
        if (code.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(code.status));
            return;
        }
        curLocClicked = code.index;
        SetAlreadyGet(curLocClicked, outputsId[curLocClicked]);
        ShowSureBtn();
        for (int i = 0; i < threeRotate.Length; ++i) {
            if (i != curLocClicked) {
                threeGifts[i].SetData(outputsId[i]);
                threeRotate[i].TurnFrontDelay(threeBoxComeOutTime, 0.8f);
            }
        }
    }

    void GC_CONVERT_JEWEL_MORE(object obj) {
        C2057_GC_CONVERT_JEWEL_MORE code = (C2057_GC_CONVERT_JEWEL_MORE)obj;
        if (code.status != 0) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(code.status));
            return;
        }
        HideAll();
    }

    void ShowSureBtn() {
        sureBtn.SetActive(true);
        takeAllBtn.SetActive(true);
    }

    void HideAll() {
        this.gameObject.SetActive(false);
    }

    public void ShowBox(int[] outputs = null)//打开该主界面时初始化界面
    {
        // Opening sequence. At most three ids are copied, and a shorter or null array leaves the
        // remaining slots with their previous ids. The faces are filled, taken marks cleared and
        // boxes hidden. The come-out effect is replayed, and after the animation time every box
        // turns to its back. The buttons stay hidden until a single pick succeeds.
        Init();
        if (outputs != null) {
            for (int i = 0; i < outputs.Length && i < outputsId.Length; ++i) {
                outputsId[i] = outputs[i];
            }
        }
        for (int i = 0; i < threeGifts.Length; ++i) {
            threeGifts[i].SetData(outputsId[i]);
            threeGifts[i].HideAlreadyGet();
        }
        // The effect is created once and reused. After the take-all path destroys it, Unity's
        // overloaded null comparison reports it as null, so a new one is created here.
        if (threeBoxComeout == null) {
            threeBoxComeout = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_jiaoyibaoxiang01", this.gameObject);
        }
        for (int i = 0; i < threeRotate.Length; ++i) {
            threeRotate[i].HideAll();
        }
        // Deactivating before activating means the effect is re-enabled on every call, even when
        // it was left active by the previous opening.
        threeBoxComeout.SetActive(false);
        threeBoxComeout.SetActive(true);
        // Invoke finds the method by its name string, so renaming ShowStaticBox would stop this
        // call from reaching it.
        Invoke("ShowStaticBox", threeBoxComeOutTime);
        sureBtn.SetActive(false);
        takeAllBtn.SetActive(false);
    }

    void ShowStaticBox() {
        for (int i = 0; i < threeRotate.Length; ++i) {
            threeRotate[i].TurnBack();
        }
    }

    void SetAlreadyGet(int locIndex, int ouputId)//已点中则展示其对象
    {
        // The taken slot gets the mark, its icon from the output id, and an immediate turn to the
        // front. The other slots are turned later by the reply handler.
        threeGifts[locIndex].ShowAlreadyGet();
        threeGifts[locIndex].SetItemData(ouputId);
        threeRotate[locIndex].TurnFront();
    }

    void OnRotateClick(GameObject obj) {
        // A click from an object that is not in the array leaves index 0. Only a box still showing
        // its back sends a request; clicks on front-facing boxes are ignored.
        int index = 0;
        for (int i = 0; i < threeRotate.Length; ++i) {
            if (obj == threeRotate[i].gameObject) {
                index = i;
                break;
            }
        }
        if (!threeRotate[index].isFront()) OnGiftBackClick(index);
    }

    public void OnGiftBackClick(int locIndex)//不同箱子兑换发送不同协议点击
    {
        // The slot index is sent as a byte. A type matching none of the branches sends nothing.
        if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Banana) {
            NetService.Send(new C2055_CG_CONVERT_BANANA_ONE_1005() { index = (byte)locIndex });
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Farm) {
            NetService.Send(new C2056_CG_CONVERT_FARMLAND_ONE_1005() { index = (byte)locIndex });
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Steal) {
            NetService.Send(new C2057_CG_CONVERT_JEWEL_ONE_1005() { index = (byte)locIndex });
        }
    }

    public void SetExchangeModule(ExchangePanel module)//打开时赋值
    {
        exchangeModule = module;
    }

    void OnSureBtnClick(GameObject obj) {
        // OK closes the panel without sending any request.
        HideAll();
    }

    void OnTakeAllBtnClick(GameObject obj) {
        // With at least 80 diamonds (80 itself is enough) the take-all request goes straight out.
        // Otherwise a two-button alert appears. Its confirm action either shows a tooltip when
        // recharging is off, or destroys the come-out effect and opens the shop window. The Farm
        // and Steal branches below differ only in the request type.
        if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Banana) {
            int costNeed = diamondConsume;
            if (GlobalData.PlayerVo.diamond >= costNeed) {
                NetService.Send(new C2055_CG_CONVERT_BANANA_MORE_1007());
            } else {
                ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("common_zuanshibugou"),() => {
                    if (!GameCommonValue.OpenRecharge)
                        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
                    else {
                        NGUITools.Destroy(threeBoxComeout.gameObject);
                        WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
                    }
                }, LS.Str("queren_15"));
            }
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Farm) {
            int costNeed = diamondConsume;
            if (GlobalData.PlayerVo.diamond >= costNeed) {
                NetService.Send(new C2056_CG_CONVERT_FARMLAND_MORE_1007());
                
            } else {
                ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("common_zuanshibugou"),() => {
                    if (!GameCommonValue.OpenRecharge)
                        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
                    else {
                        NGUITools.Destroy(threeBoxComeout.gameObject);
                        WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
                    }
                }, LS.Str("queren_15"));
           }
        } else if (exchangeModule.exchangeType == ExchangePanel.ExchangeType.Steal) {
            int costNeed = diamondConsume;
            if (GlobalData.PlayerVo.diamond >= costNeed) {
                NetService.Send(new C2057_CG_CONVERT_JEWEL_MORE_1007());
                
            } else {
                ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("common_zuanshibugou"),() => {
                    if (!GameCommonValue.OpenRecharge)
                        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
                    else {
                        NGUITools.Destroy(threeBoxComeout.gameObject);
                        WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
                    }
                }, LS.Str("queren_15"));
            }
        }
    }
}
