/*
 * Dialog that lists every row of the pub_wine table. Each time it is shown it clones the Item
 * template under the grid, wraps the clone as a CellarItem, initializes and fills it, and then
 * repositions the grid.
 */
using UnityEngine;
using Civil.DataProxies;
using Civil.Controller.Proxy;
using Civil.Controller;
using System.Collections.Generic;
public class CellarPanel : JallavanDialogBase
{
    GameObject itemParent;
    UIGrid cellarGrid;
    List<CellarItem> CellarItemDic;

    protected override void Initialize()
    {
        base.Initialize();
        allowMaskClick = true;
        cellarGrid = Find("CellarGrid") as UIGrid;
        itemParent = Find("Item") as GameObject;
        CellarItemDic = new List<CellarItem>();
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        CellarItemDic.Clear();
        Dictionary<int, object> cellarDic = (Dictionary<int, object>)DATA.GetItemsByFilename("pub_wine");
        foreach (var Data in cellarDic)
        {
            Pub_wineData data = (Pub_wineData)Data.Value;
            GameObject item = NGUITools.AddChild(cellarGrid.gameObject, itemParent);
            item.SetActive(true);
            // Initialize is called explicitly before SetCellarData because SetCellarData writes to
            // the labels that Initialize looks up.
            CellarItem cs = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<CellarItem>(item, "");
            cs.Initialize();
            cs.SetCellarData(data);
            CellarItemDic.Add(cs);
        }
        // Repositioning runs once, after all rows are added, so the layout takes every new child
        // into account.
        cellarGrid.Reposition();
    }
}
