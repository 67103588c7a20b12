/*
 * Dialog that lists every banner colour and lets the player pick one. ShowBannerColorSelectView
 * destroys any previous swatches and clones the hidden prefab once per entry of the banner
 * dictionary. It names each clone by its one-based id and highlights the current colour. Clicking
 * a swatch records its id, parsed back from the object name. The confirm button passes that id to
 * the SetColor callback and then closes.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LuaInterface;

using Orion.Framework;

public class CityWarBannerColorPanel : JallavanDialogBase
{
    private GameObject itemPrefab;
    private GameObject btnBannerClose;
    private UIButton btnBannerSelect;
    private UIGrid gridBannerColor;

    private List<BannerColor> bannerColorList;

    /// <summary>
    /// Assigned by the caller and invoked with the chosen one-based colour id.
    /// </summary>
    public Action<int> SetColor;

    //更换颜色用
    private int currBannerColoerId;//当前旗帜颜色
    protected override void Initialize()
    {
        base.Initialize();
        itemPrefab = Find("item") as GameObject;
        btnBannerClose = Find("Button_Back") as GameObject;
        btnBannerSelect = Find("Button_Commit") as UIButton;
        gridBannerColor = Find("Grid_Color") as UIGrid;
        (Find("Button_Commit_Label") as UILabel).text = LS.Str(StringKey.button_qr);
        (Find("Label_Title") as UILabel).text = LS.Str(StringKey.castellan_color_title);

        bannerColorList = new List<BannerColor>();

        UIEventListener.Get(btnBannerClose).onClick = Close;
        UIEventListener.Get(btnBannerSelect.gameObject).onClick = OnSelectSure;
    }

    /// <summary>
    /// 显示旗帜颜色选择界面
    /// </summary>
    public void ShowBannerColorSelectView(int flagColorId)
    {

        if (bannerColorList.Count > 0)
        {
            for (int i = bannerColorList.Count, j = 0; j < i; j++)
            {
                // DestroyImmediate removes the old swatches before the grid is refilled and
                // repositioned.
                DestroyImmediate(bannerColorList[j].gameObject);
            }

            bannerColorList.Clear();
        }

        Dictionary<int, CitySystemBannerVo> dict = GlobalData.CitySystemVo.GetDictBannerVos();
        for (int i = dict.Count, j = 0; j < i; j++ )
        {
            //创建层级物体
            GameObject obj = NGUITools.AddChild(gridBannerColor.gameObject, itemPrefab.gameObject);
            obj.SetActive(true);
            obj.name = (j + 1).ToString();
            BannerColor item = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<BannerColor>(obj, string.Empty);

            item.Initialize();
            // Keys must run from 1 to Count: with 4 entries, keys 1 to 4 are read, and a missing
            // key throws.
            item.SetBannerColor(dict[j + 1]);
            bannerColorList.Add(item);

            UIEventListener.Get(obj).onClick = OnClickItem;
        }

        // Ids are one-based but list indices are zero-based, so colour id 3 highlights index 2.
        SetSelectColor(flagColorId - 1);

        gridBannerColor.Reposition();
    }

    void OnClickItem(GameObject go)
    {
        currBannerColoerId = int.Parse(go.name);

        SetSelectColor(currBannerColoerId - 1);
    }

    void SetSelectColor(int colorId)
    {
        for (int i = bannerColorList.Count, j = 0; j < i; j++)
        {
            bannerColorList[j].OnSelect(j == colorId ? true : false);
        }
    }

    void OnSelectSure(GameObject go)
    {
        if (currBannerColoerId != 0)
        {
            SetColor(currBannerColoerId);
        }
        Close();
    }
}
