/*
 * Shows a boss health bar. When a PUPPET_NEW message carries a boss puppet, the panel records its
 * id and fills level, name, HP and icon from the puppet and its troop data. Outside PvP it also
 * swaps the wave display for the boss frame. PUPPET_UPDATE_HP messages change the bar only for the
 * recorded id. The bar is split by divider lines, one segment per 1000 max HP and at most ten
 * segments. The line objects are pooled in lineList and laid out again whenever the maximum HP
 * changes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MainUIBossPanel : WindowControl
{
    private UISlider sliderBossHp;
    private UILabel labelHp;
    private UILabel labelLevel;
    private UILabel labelName;
    private UISprite icon;
    private UIWidget hpGridLayer;
    private GameObject line;
    private GameObject waveForm;
    private GameObject bossFrom;
    /// <summary>
    /// Stays 0 until a boss appears, so before then only an HP update for id 0 would match.
    /// </summary>
    private int bossId;
    /// <summary>
    /// The max HP the divider lines were last laid out for. Starting at 0 means the first SetHp
    /// with a positive max builds the grid.
    /// </summary>
    private int MaxHp;
    /// <summary>
    /// A pool of divider lines. The template line from the prefab is its first entry, and clones
    /// are appended as needed.
    /// </summary>
    private List<GameObject> lineList = new List<GameObject>();

    

    public override void Initialize()
    {
        base.Initialize();

        sliderBossHp = Find("SliderBossHp") as UISlider;
        labelHp = Find("LabelHp") as UILabel;
        labelLevel = Find("LabelLevel") as UILabel;
        labelName = Find("LabelName") as UILabel;
        icon = Find("Icon") as UISprite;
        waveForm = Find("WaveForm") as GameObject;
        bossFrom = Find("BossFrom") as GameObject;
        hpGridLayer = Find("HpGridLayer") as UIWidget;
        line = Find("Line") as GameObject;
        lineList.Add(line);

        bossFrom.SetActive(false);

        Messenger.AddListener(BattleEvent.PUPPET_UPDATE_HP.ToString(), UpdateHp);
        Messenger.AddListener<Puppet>(BattleEvent.PUPPET_NEW.ToString(), AddNewPuppet);
    }

    public override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener(BattleEvent.PUPPET_UPDATE_HP.ToString(), UpdateHp);
        Messenger.RemoveListener<Puppet>(BattleEvent.PUPPET_NEW.ToString(), AddNewPuppet);
    }

    private void UpdateHp(object id,object cur,object max)
    {
        // The arguments arrive boxed, and unboxing with (int) requires them to actually hold int
        // values.
        if (bossId == (int)id)
        {
            SetHp((int)cur,(int)max);
        }
    }

    private void AddNewPuppet(Puppet puppet)
    {
        if(puppet.VO.IsBoss)
        {
            // In PvP scenes Show returns early, but the id, labels and HP below are still filled
            // in.
            Show();
            bossId = puppet.Id;
            labelLevel.text = puppet.VO.Level.ToString();
            labelName.text = puppet.VO.Name;
            SetHp(puppet.VO.CurHP, (int)puppet.VO.MaxHp);
            TroopData data = (TroopData)DATA.GetItemInFileById("troop", puppet.VO.BaseId);
            icon.spriteName = data.bossIcon.ToString();
        }
    }

    public void SetHp(int cur,int max)
    {
        labelHp.text = cur + "/" + max;
        // A max below 1 gives an empty bar instead of dividing by zero. For example, cur 750 and
        // max 3000 gives 0.25.
        sliderBossHp.value = max < 1 ? 0 : Convert.ToSingle(cur) / Convert.ToSingle(max);
        // The divider lines are only laid out again when the max differs from the last one.
        if (MaxHp != max)
        {
            UpdateHpGridLayer(max);
            MaxHp = max;
        }
    }

    private void Show()
    {
        if (GlobalData.SceneVo.IsPvPBattle())
        {
            return;
        }
        waveForm.SetActive(false);
        bossFrom.SetActive(true);
    }

    private void UpdateHpGridLayer(int maxHp)
    {
        // Example: maxHp 3500 gives 3 full segments plus 1 for the remainder, so 4 segments. Three
        // lines then sit at -w/2 + w/4, + 2w/4 and + 3w/4, which are the quarter marks. A maxHp of
        // 0 gives no segments and hides every line.
        var line_maxHp = 1000;
        var need_num = maxHp / line_maxHp;
        need_num += maxHp % line_maxHp > 0 ? 1 : 0;
        need_num = need_num < 10 ? need_num : 10;

        // Clones are made only while the pool holds fewer than need_num - 1 lines, so the pool
        // grows but never shrinks.
        for (var i = lineList.Count; i < need_num - 1; i++)
        {
            var temp = NGUITools.AddChild(hpGridLayer.gameObject, line);
            lineList.Add(temp);
        }

        var width = hpGridLayer.width;
        for (var i = 0; i < need_num - 1; i++)
        {
            var temp = lineList[i];
            temp.transform.localPosition = new Vector3(-width*0.5f + width/need_num*(i+1), temp.transform.localPosition.y,
                0);
            temp.SetActive(true);
        }

        // Math.Max keeps the start index at 0 when need_num is 0, and lines past the needed count
        // are hidden rather than destroyed.
        for (var i = Math.Max(need_num - 1, 0); i < lineList.Count; i++)
        {
            lineList[i].SetActive(false);
        }
    }

    
}
