/*
 * Dialog for buying vitality with diamonds. Initialize binds the labels and the two buttons and
 * fills the fixed texts. Show asks the city data model for the current purchase count.
 * SetConsumeNum reads the stored count from GlobalData and shows the diamond price of the next
 * purchase. The buy button sends the purchase request and closes the dialog.
 */
using Civil.Const;
using Civil.Data.Item;
using Civil.UI.Item;
using Config;
using Google.ProtocolBuffers.Collections;
using LuaInterface;
using ScrollView;
using System.Collections.Generic;

using UnityEngine;

public class CityWarAddVitalityPanel : JallavanDialogBase
{
    private GameObject btnClose;
    private UIButton btnGo;
    private UILabel lblShow;
    private UILabel lblNum;

    protected override void Initialize()
    {
        base.Initialize();
        btnClose = Find("Button_Close") as GameObject;
        btnGo = Find("Button_Go") as UIButton;
        lblShow = Find("LabelShow") as UILabel;
        lblNum = Find("LabelNum") as UILabel;

        (Find("Label_Title") as UILabel).text = LS.Str(StringKey.ex_c_city_war_ui_desc_8);
        (Find("Label") as UILabel).text = LS.Str(StringKey.common_buy);
        lblNum.text = "x1";


        UIEventListener.Get(btnClose).onClick = OnClosePanel;
        UIEventListener.Get(btnGo.gameObject).onClick = OnClickBuyButton;
    }
    protected override void Show()
    {
        base.Show();
        CitySystemDataModel.Instance.CG_CITY_GET_BUY_VILATILY();
    }
    public void SetConsumeNum()
    {
       
        // The next purchase is priced by row count + 1: after 2 buys, the row with id 3 is read.
        int num = GlobalData.CitySystemVo.buyVitalityNum;
        object data = DATA.GetItemInFileById(ConfigName.City_buy_vilatity, num + 1);
        if (data == null)
        {
            // Past the last row, key Count is used; with 10 rows this is id 10, the
            // largest.
            Dictionary<int, object> dict_user = (Dictionary<int, object>)DATA.GetItemsByFilename(ConfigName.City_buy_vilatity);
            int key = dict_user.Count;
            data = DATA.GetItemInFileById(ConfigName.City_buy_vilatity, key);
        }
        City_buy_vilatityData vo=(City_buy_vilatityData)data;
        // Only the diamond cost is shown; the quantity label stays at the fixed "x1" set in
        // Initialize.
        lblShow.text = vo.diamond.ToString();
    }
    void OnClickBuyButton(GameObject go)
    {
        // Close follows the request at once, without waiting for any response.
        CitySystemDataModel.Instance.CG_CITY_BUY_VILATILY();
        Close();
    }
    void OnClosePanel(GameObject go)
    {
        Close();
    }
}
