/*
 * Builds a two-level help panel from the "novice_raiders" table and fills a content list for the
 * selected tab. SetTabData groups every row by tab and then sub tab into tabDic, and creates one
 * tab button per tab with its sub-tab buttons as children. Show builds the tabs and then selects
 * tab 1. OnClickTab reads the tab and sub-tab keys back out of the clicked button's name, so
 * button names and tabDic keys must stay in step. It then clears the old content and shows either
 * plain title/description entries or a renderer-driven resource list. Top-tab clicks also open or
 * close that tab's sub tabs and shift the tabs below it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Civilization.Logic.Card;
using Assets.Scripts.model;

public class NoviceRaidersPanel : JallavanDialogBase
{
    /// <summary>
    /// Vertical step between top-level tab buttons; UpdatePos uses the same step when it moves the
    /// tabs below an opened tab.
    /// </summary>
    private static float tabHeight = 82f;

    /// <summary>
    /// Vertical step between sub-tab buttons, and the height each visible sub tab adds in
    /// GetSubTabHeight.
    /// </summary>
    private static float tabSubHeight = 60f;

    private UILabel labelTitle;

    private GameObject closeBtn;

    private UIListScrollView contentListSV;

    private UIListContent contentListC;

    private UIListScrollView tabListSV;

    private UIListContent tabListC;

    private GameObject tabBtn;

    private GameObject tabSubBtn;

    /// <summary>
    /// Keyed by the table's tab value; each entry holds that tab's sub-tab keys, its rows grouped
    /// by sub tab, and its created buttons.
    /// </summary>
    private Dictionary<int, NoviceRaidersTab> tabDic;

    private List<GameObject> desList;

    private ListCollection cardListData;

    private int curTabIndex = 0;

    private GameObject curTab = null;

    private GameObject curSubTab = null;

    protected override void Initialize()
    {
        base.Initialize();
        labelTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("Button_Back") as GameObject;
        contentListSV = Find("ContentScrollView") as UIListScrollView;
        contentListC = Find("ListContent") as UIListContent;
        tabListSV = Find("TabScrollView") as UIListScrollView;
        tabListC = Find("TabListContent") as UIListContent;
        tabBtn = Find("TabBtn") as GameObject;
        tabSubBtn = Find("TabSubBtn") as GameObject;
        // The two buttons are templates that get cloned for each tab, so the originals stay
        // hidden.
        tabBtn.gameObject.SetActive(false);
        tabSubBtn.gameObject.SetActive(false);
        labelTitle.text = LS.Str("ex_c_NoviceRaiders");
        UIEventListener.Get(closeBtn).onClick = delegate
        {
            Close();
        };
        tabDic = new Dictionary<int, NoviceRaidersTab>();
        desList = new List<GameObject>();
        cardListData = new ListCollection();
        curTabIndex = 0;
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        SetTabData();
        // Tab 1 is clicked only if the data produced it and its button exists, which avoids a
        // KeyNotFoundException on an empty table.
        if (tabDic.ContainsKey(1) && tabDic[1].TabGo != null)
        {
            OnClickTab(tabDic[1].TabGo);
        }
    }

    private void SetTabData()
    {
        object itemsByFilename = DATA.GetItemsByFilename("novice_raiders");
        Dictionary<int, object> dictionary = itemsByFilename as Dictionary<int, object>;
        Dictionary<int, object>.Enumerator enumerator = dictionary.GetEnumerator();
        while (enumerator.MoveNext())
        {
            Novice_raidersData novice_raidersData = (Novice_raidersData)enumerator.Current.Value;
            // Tab and sub-tab groups are created the first time a key appears, so subData keeps
            // sub-tab keys in the order they are first met in the table.
            if (!tabDic.ContainsKey(novice_raidersData.tab))
            {
                tabDic.Add(novice_raidersData.tab, new NoviceRaidersTab());
            }
            if (!tabDic[novice_raidersData.tab].subTabContentDic.ContainsKey(novice_raidersData.sub_tab))
            {
                tabDic[novice_raidersData.tab].subData.Add(novice_raidersData.sub_tab);
                tabDic[novice_raidersData.tab].subTabContentDic.Add(novice_raidersData.sub_tab, new List<Novice_raidersData>());
            }
            tabDic[novice_raidersData.tab].subTabContentDic[novice_raidersData.sub_tab].Add(novice_raidersData);
        }
        // Tabs are stacked downward from y 250 in 82-unit steps, e.g. 250, 168, 86, in tabDic
        // enumeration order.
        float tabY = 250f;
        Dictionary<int, NoviceRaidersTab>.Enumerator enumerator2 = tabDic.GetEnumerator();
        while (enumerator2.MoveNext())
        {
            GameObject go = NGUITools.AddChild(tabListSV.gameObject, tabBtn);
            go.SetActive(true);
            // The name is the tab key, which OnClickTab parses back with int.Parse.
            go.name = enumerator2.Current.Key.ToString();
            go.transform.localPosition = new Vector3(0f, tabY, 0f);
            go.transform.FindChild("Label").GetComponent<UILabel>().text = LS.Str("ex_c_NoviceRaiders_tab_" + enumerator2.Current.Key);
            UIEventListener.Get(go).onClick = OnClickTab;
            enumerator2.Current.Value.TabGo = go;
            UpdateTabArrows(go, enumerator2.Current.Value);
            List<int> subData = enumerator2.Current.Value.subData;
            float subTabY = -70f;
            for (int i = 0; i < subData.Count; i++)
            {
                // Sub-tab key 0 marks rows that belong to the tab itself, so no sub button is
                // created for it.
                if (subData[i] != 0)
                {
                    GameObject gameObject = NGUITools.AddChild(go.transform.FindChild("SubTab").gameObject, tabSubBtn);
                    // Sub-tab names take the form "tab_sub", e.g. "2_3", which OnClickTab splits
                    // on '_'.
                    gameObject.name = go.name + "_" + subData[i];
                    // Positions are relative to the tab's "SubTab" child and go -70, -130, -190
                    // for the first three sub tabs.
                    gameObject.transform.localPosition = new Vector3(0f, subTabY, 0f);
                    gameObject.transform.FindChild("Label").GetComponent<UILabel>().text = LS.Str("ex_c_NoviceRaiders_tab_" + enumerator2.Current.Key + "_sub_" + subData[i]);
                    UIEventListener.Get(gameObject).onClick = OnClickTab;
                    enumerator2.Current.Value.subGo.Add(gameObject);
                    subTabY -= tabSubHeight;
                }
            }
            tabY -= tabHeight;
        }
    }

    private void OnClickTab(GameObject go)
    {
        // "2" selects top tab 2, and "2_3" selects sub tab 3 under tab 2.
        string[] nameParts = go.name.Split('_');
        if (nameParts.Length >= 0)
        {
            int tabIndex = int.Parse(nameParts[0]);
            // Highlights are cleared on the old tab and sub tab before the current ones are
            // replaced, and then set on the new ones.
            ResetTabSprite(false);
            curTab = tabDic[tabIndex].TabGo;
            // When a top tab is clicked, the sub-tab template button is stored as the current sub
            // tab.
            curSubTab = ((nameParts.Length <= 1) ? tabSubBtn : go);
            ResetTabSprite(true);
            // Only top-tab clicks open or close the sub list, so sub-tab clicks leave the layout
            // unchanged.
            if (nameParts.Length <= 1)
            {
                UpdatePos(tabIndex, go.transform.localPosition.y);
                UpdateTabArrows(go, tabDic[tabIndex]);
            }
            // Old content is removed before the new tab fills the list, so the two sets of entries
            // never mix.
            DeletConent();
            switch ((TabType)int.Parse(nameParts[0]))
            {
                case TabType.QAndA:
                    SetQAndAData();
                    break;
                case TabType.ResourcesObtain:
                    // A top-tab click shows sub tab 1 by default, and a sub-tab click shows the
                    // key after the underscore.
                    SetResourcesObtainData(tabIndex, (nameParts.Length <= 1) ? 1 : int.Parse(nameParts[1]));
                    break;
            }
            // Once the content changes, the scroll view is reset to its start.
            contentListSV.CustomBounds = new Bounds(Vector3.zero, Vector3.zero);
            contentListSV.ResetPosition();
        }
    }

    private void ResetTabSprite(bool isTrue)
    {
        if (curTab != null && curTab.GetComponent<UIToggle>() != null)
        {
            curTab.GetComponent<UIToggle>().value = isTrue;
        }
        if (curSubTab != null && curSubTab.GetComponent<UIToggle>() != null)
        {
            if (!isTrue)
            {
                curSubTab.GetComponent<UIToggle>().optionCanBeNone = true;
            }
            curSubTab.GetComponent<UIToggle>().value = isTrue;
        }
    }

    private void UpdateTabArrows(GameObject go, NoviceRaidersTab tab)
    {
        UISprite component = go.transform.FindChild("SpriteArrows").GetComponent<UISprite>();
        // The arrow is flipped vertically (y scale -1) while the tab is closed.
        component.transform.localScale = new Vector3(1f, (!tab.isOpen) ? (-1) : 1, 1f);
        // The arrow is shown only when the tab has real sub tabs, that is when its first sub-tab
        // key is not 0.
        component.gameObject.SetActive(tab.subData.Count > 0 && tab.subData[0] != 0);
    }

    private void UpdatePos(int index, float positionY)
    {
        // This flips the open state and shows or hides the tab's sub buttons to match.
        tabDic[index].isOpen = !tabDic[index].isOpen;
        for (int i = 0; i < tabDic[index].subGo.Count; i++)
        {
            tabDic[index].subGo[i].SetActive(tabDic[index].isOpen);
        }
        // Each later tab is placed below the one before it, plus that tab's open sub list. For
        // example, tab 1 at 250 opened with 3 sub tabs gives 250 - 180 = 70, so tab 2 goes to -12.
        // Keys from index+1 to tabDic.Count are looked up directly, so tab keys must run
        // consecutively from 1.
        positionY -= GetSubTabHeight(index);
        for (int j = index + 1; j <= tabDic.Count; j++)
        {
            positionY -= tabHeight;
            tabDic[j].TabGo.transform.localPosition = new Vector3(0f, positionY, 0f);
            positionY -= GetSubTabHeight(j);
        }
    }

    /// <summary>
    /// Returns 0 when the tab is closed; otherwise it returns the sub-button count times 60.
    /// </summary>
    private float GetSubTabHeight(int index)
    {
        if (tabDic[index].isOpen)
        {
            return (float)tabDic[index].subGo.Count * tabSubHeight;
        }
        return 0f;
    }

    private void SetQAndAData()
    {
        // The Q&A view shows the rows stored under tab 1 and sub-tab key 0.
        int key = 1;
        int key2 = 0;
        if (tabDic.ContainsKey(key) && tabDic[key].subTabContentDic.ContainsKey(key2))
        {
            SetDesData(tabDic[key].subTabContentDic[key2]);
        }
    }

    public void SetDesData(List<Novice_raidersData> list)
    {
        GameObject original = ResourceLoader.Load("UI/NoviceRaiders/NRItem_1") as GameObject;
        desList.Clear();
        // Entries stack downward from -20. Each one moves the next down by title height +
        // description height + 50, e.g. 30 + 90 + 50 puts the next entry at -190.
        float entryY = -20f;
        for (int i = 0; i < list.Count; i++)
        {
            GameObject gameObject = NGUITools.AddChild(contentListC.gameObject, original);
            gameObject.SetActive(true);
            UILabel component = gameObject.transform.FindChild("LabelTitle").GetComponent<UILabel>();
            
            UILabel component2 = gameObject.transform.FindChild("LabelDesc").GetComponent<UILabel>();
            component.text = LS.Str(list[i].title);
            // "@" in the localized description becomes a line break.
            component2.text = LS.Str(list[i].desc).Replace("@", "\n");
            // MakePixelPerfect resizes the labels to their text before their heights are read for
            // spacing.
            component.MakePixelPerfect();
            component2.MakePixelPerfect();
            desList.Add(gameObject);
            gameObject.transform.localPosition = new Vector3(0f, entryY, 0f);
            entryY -= (float)(component.height + component2.height + 50);
        }
    }

    private void SetResourcesObtainData(int tabIndex, int subTabIndex)
    {
        GameObject itemRenderer = ResourceLoader.Load("UI/NoviceRaiders/NRItem_2") as GameObject;
        // The list builds one NoviceRaidereROItem from the NRItem_2 prefab for each row in the
        // DataProvider assigned below.
        contentListC.ComType = typeof(NoviceRaidereROItem);
        contentListC.ItemRenderer = itemRenderer;
        contentListC.eventHandler = ClickSelectItem;
        cardListData.Clear();
        // Throws if the tab has no rows for this sub-tab key.
        List<Novice_raidersData> list = tabDic[tabIndex].subTabContentDic[subTabIndex];
        for (int i = 0; i < list.Count; i++)
        {
            cardListData.Add(list[i]);
        }
        contentListC.DataProvider = cardListData;
    }

    private void ClickSelectItem(string type, object data)
    {
    }

    private void DeletConent()
    {
        // The renderer settings are cleared before the children are destroyed, so the Q&A view
        // adds its items by hand into an unconfigured list.
        contentListC.ComType = null;
        contentListC.ItemRenderer = null;
        contentListC.eventHandler = null;
        // Children are copied out first, because destroying them while enumerating the transform
        // would change the set being enumerated.
        List<Transform> list = new List<Transform>();
        foreach (Transform item in contentListC.transform)
        {
            list.Add(item);
        }
        for (int i = 0; i < list.Count; i++)
        {
            UnityEngine.Object.DestroyImmediate(list[i].gameObject);
        }
    }

    private enum TabType
    {
        QAndA = 1,
        ResourcesObtain = 2
    }
}
