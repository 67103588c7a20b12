/*
 * Help dialog that lists titled paragraphs. Each preset method (gang, gang war, gang boss) passes
 * localization keys to SetData. SetData sizes a pooled list of GangHelpItem rows, fills them, and
 * stacks them downward from the first row's position. The pool starts from the scene rows Item1 to
 * Item5 and grows by cloning Item1.
 */
using UnityEngine;
using System.Collections.Generic;

public class GangHelpPanel : JallavanDialogBase
{
    private UILabel label;
    private UIButton closeBtn;

    private Transform item;
    private Transform grid;

    /// <summary>
    /// Starting y for the stack, read from Item1 in Initialize.
    /// </summary>
    private float itemDy;
    private List<GangHelpItem> gos = new List<GangHelpItem>();
    /// <summary>
    /// Number of hidden rows kept beyond the needed count before extra rows are destroyed.
    /// </summary>
    private int MaxCacheMun = 4;
    protected override void Initialize()
    {
        label = transform.FindChild("Label").GetComponent<UILabel>();
        closeBtn = transform.FindChild("Button_Back").GetComponent<UIButton>();
        grid = transform.FindChild("CustomGrid/table");
        item = transform.FindChild("CustomGrid/table/Item1");
        itemDy = item.localPosition.y;
        
        for (int i = 1; i <= 5; i++)
        {
            // Missing ItemN children are skipped, so the pool may start with fewer than five rows.
            Transform tran = transform.FindChild("CustomGrid/table/Item" + i);
            if (tran == null) continue;
            gos.Add(NGUITools.AddMissingComponent<GangHelpItem>(tran.gameObject));
        }

        UIEventListener.Get(closeBtn.gameObject).onClick = Close;
    }
    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
    }
    public void GangHelpSet()
    {
        string[] titles = new string[] { 
            "gang_tip_timeTitle",
            "gang_tip_winTitle",
            "gang_tip_rewardTitle"
        };
        string[] descs = new string[]{ 
            "gang_tip_timeDesc",
            "gang_tip_winDesc",
            "gang_tip_rewardDesc"
        };
        SetData("gang_tip_Title", titles, descs);
    }
    public void GangWarHelpSet()
    {
        string[] titles = new string[] { 
            "gang_war_tip_firstTitle",
            "gang_war_tip_secondTitle",
            "gang_war_tip_thirdTitle",
            "gang_war_tip_fourTitle",
            "gang_war_tip_fivesTitle"
        };
        string[] descs = new string[]{ 
            "gang_war_tip_firstDesc",
            "gang_war_tip_secondDesc",
            "gang_war_tip_thirdDesc",
            "gang_war_tip_fourDesc",
            "gang_war_tip_fivesDesc"
        };
        SetData("gang_tip_Title", titles, descs);
    }
    public void GangBossHelpSet()
    {
        string[] titles = new string[] { 
            "gang_boss_rules_tab_1",
            "gang_boss_rules_tab_2"
        };
        string[] descs = new string[]{ 
            "gang_boss_rules_detail_1",
            "gang_boss_rules_detail_2"
        };
        SetData("gang_boss_rules_title", titles, descs);
    }

    private void SetListData(int maxCount)
    {
        // Clones rows until there are maxCount, then shows the first maxCount rows and hides the
        // rest.
        for (int i = gos.Count; i < maxCount; i++)
        {
            gos.Add(GetItem());
        }
        for (int i = 0; i < gos.Count; i++)
        {
            gos[i].gameObject.SetActive(i < maxCount);
        }

        // Example: with 10 rows and maxCount 3, rows 7 to 9 are destroyed after 0.05 s and removed
        // from the list. With 5 rows and maxCount 2, all five stay and three are hidden.
        if (gos.Count > maxCount + MaxCacheMun)
        {
            for (int i = maxCount + MaxCacheMun; i < gos.Count; i++)
            {
                Destroy(gos[i].gameObject, 0.05f);
            }
            gos.RemoveRange(maxCount + MaxCacheMun, gos.Count - maxCount - MaxCacheMun);
        }
    }
    public void SetData(string dialogTitle, string[] titles, string[] descs)
    {
        if (titles == null || descs == null) return;
        label.text = LS.Str(dialogTitle);
        // Titles and descs are paired up to the length of the shorter array; extra keys are
        // ignored.
        int i = titles.Length < descs.Length ? titles.Length : descs.Length;
        SetListData(i);
        for (int j = 0; j < i; j++)
        {
            // An @ in a localized description becomes a line break.
            gos[j].SetData(LS.Str(titles[j]), LS.Str(descs[j]).Replace("@","\n"));
        }
        setItemPos();
    }

    private void setItemPos() {
        float height = itemDy;
        // Positions every pooled row, hidden ones included, with each row 30 below the previous
        // row's title-plus-description height: starting from y 100, a row of height 60 puts the
        // next row at 10.
        for (int i = 0; i < gos.Count; i++)
        {
            GangHelpItem item = gos[i];
            item.transform.localPosition = new Vector3(item.transform.localPosition.x, height);
            height -= item.GetHeight() + 30;
        }
    }

    private GangHelpItem GetItem()
    {
        // New rows are clones of Item1 under the table, with a GangHelpItem added if it is
        // missing.
        GameObject go = NGUITools.AddChild(grid.gameObject, item.gameObject); ;
        GangHelpItem script = NGUITools.AddMissingComponent<GangHelpItem>(go);
        return script;
    }

}
