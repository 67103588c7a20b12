/*
 * Fills a rule dialog with a title and a vertical stack of heading and description rows, each
 * cloned from a hidden template row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonRulePanel : JallavanDialogBase
{
    private UILabel labelTitle;
    private UIButton closeBtn;
    private GameObject desPrefab;
    private GameObject grid;
    private List<GameObject> desList;
    protected override void Initialize()
    {
        base.Initialize();
        desList = new List<GameObject>();
        labelTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("btnBack") as UIButton;
        desPrefab = Find("Item") as GameObject;
        grid = Find("Grid") as GameObject;

        desPrefab.SetActive(false);
        UIEventListener.Get(closeBtn.gameObject).onClick = Close;
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
    }

    /// <summary>
    /// titleArray and conentArray hold localization keys paired by index, so conentArray needs at
    /// least as many entries as titleArray. Each '@' in a description becomes a line break.
    /// </summary>
    public void SetDesData(string[] titleArray, string[] conentArray, string lblTitle)
    {
        // Rows made by earlier calls are removed from grid before the list is cleared.
        foreach (GameObject old in desList)
        {
            NGUITools.Destroy(old);
        }
        desList.Clear();
        labelTitle.text = lblTitle;

        // All rows share the template's x position.
        var posX = desPrefab.transform.localPosition.x;
        var lastHeit = 0f;
        for (int i = 0; i < titleArray.Length; i++)
        {
            GameObject go = NGUITools.AddChild(grid,desPrefab);
            go.SetActive(true);
            UILabel title = go.transform.FindChild("LabelTitle").GetComponent<UILabel>();
            UILabel desc = go.transform.FindChild("LabelDesc").GetComponent<UILabel>();

            title.text = LS.Str(titleArray[i]);
            desc.text = LS.Str(conentArray[i]).Replace("@","\n");

            title.MakePixelPerfect();
            desc.MakePixelPerfect();

            desList.Add(go);

            // Each row is placed below the previous one by that row's label heights plus 30.
            // Example: row 0 looks up index 0, which is itself, with lastHeit 0, so it keeps the y
            // it was created with. If its labels are 40 and 60 high, lastHeit becomes 130 and row
            // 1 goes 130 below row 0.
            int index = i-1 < 0 ? 0 : i-1;
            var posY = desList[index].transform.localPosition.y - lastHeit;
            go.transform.localPosition = new Vector3(posX, posY,0);
            lastHeit = title.height + desc.height + 30;
        }
    }
}
