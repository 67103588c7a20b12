/*
 * Builds and refreshes one floor row of the tower view. Initialize clones DungenonItemNun cards
 * from a template widget, centres them horizontally and wires the box and statue clicks.
 * SetTowerLevel reads the floor type from the tower_level table and calls UpdateUI. UpdateUI
 * refreshes the cards, the title and the content visibility, then shows either the card layer, the
 * statue or the box, with a matching foreground texture. Clicks act only when this floor shows the
 * player's current level. Effects are loaded over several frames, so UpdateEffect null-checks
 * them, and LoadEffect applies it once the statue effect exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Config;
public class TowerLevelFloor : ScriptBehaviour
{
    /// <summary>
    /// Equal to TowerLevelType.Dungeon, so both forms are compared against the same type value.
    /// </summary>
    const int TOWERLEVEL_TYPE_DUNGEON = 1;

    private UILabel labelTitle;
    private GameObject centent;
    private GameObject dungeonItemLayer;

    private UITexture textureBG;
    private UITexture textureFG;
    private UISprite spriteBox;
    private UISprite spriteDiaoXiang;

    private UIWidget dungeonItem;

    private GameObject boxEffect;
    private GameObject diaoXiangEffect;

    // 一层卡牌数
    private int DungenonItemNun = 3;

    // 一层类型 战斗，兑换，奖励
    private int towerLevelType = TOWERLEVEL_TYPE_DUNGEON;

    //层的卡牌列表
    private List<TowerDungenonItem> dungenonItemList= new List<TowerDungenonItem>();

    /// <summary>
    /// The level this floor displays. It is set only through SetTowerLevel, which also refreshes
    /// the UI.
    /// </summary>
    public int TowerLevel
    {
        get;
        private set;
    }

    public void Initialize()
    {
        labelTitle = Find("Label_Title") as UILabel;
        centent = Find("Centent") as GameObject;
        textureBG = Find("Texture_BG") as UITexture;
        textureFG = Find("Texture_FG") as UITexture;
        spriteBox = Find("Sprite_Box") as UISprite;
        spriteDiaoXiang = Find("Sprite_DiaoXiang") as UISprite;
        dungeonItemLayer = Find("DungeonItemLayer") as GameObject;
        dungeonItem = Find("DungeonItem") as UIWidget;


        //根据一层卡牌数求出UI中一排卡牌间的间隔
        int itemWidth = dungeonItem.width;
        // Example: with 3 cards of width 200, firstItemX = -(2 * 200) / 2 = -200, so the cards sit
        // at -200, 0 and 200, centred on the layer.
        int firstItemX = -(DungenonItemNun - 1) * itemWidth / 2;
        // Starts from the current count, so a repeated Initialize adds only the missing cards. The
        // difficulty is i + 1, giving 1, 2 and 3.
        for (int i = dungenonItemList.Count; i < DungenonItemNun; i++)
        {
            TowerDungenonItem towerDungenonItem = CreateTowerDungenonItem();
            towerDungenonItem.transform.localPosition = new Vector3(firstItemX + itemWidth * i, towerDungenonItem.transform.localPosition.y, 0);
            towerDungenonItem.SetData(i + 1);
            dungenonItemList.Add(towerDungenonItem);
        }


        // Hides the template after cloning so that only the copies show.
        dungeonItem.gameObject.SetActive(false);
        UIEventListener.Get(spriteBox.gameObject).onClick = OnBoxClick;
        UIEventListener.Get(spriteDiaoXiang.gameObject).onClick = OnDiaoXiangClick;

        //特效Load
        if (boxEffect == null)
            StartCoroutine(LoadEffect());
    }

    /// <summary>
    /// Yields one frame after each instantiate to spread the load, and creates each effect only
    /// while it is still null.
    /// </summary>
    IEnumerator LoadEffect()
    {
        if (boxEffect == null)
        {
            boxEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_digong_xiangzi", spriteBox.gameObject);
            yield return null;
        }
        if (diaoXiangEffect == null)
        {
            diaoXiangEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_digong_diao", spriteDiaoXiang.gameObject);
            // Applies the current visibility right away, because UpdateUI may have run before this
            // effect existed.
            UpdateEffect();
            yield return null;
        }
        yield return null;
    }


    // 点击雕像
    void OnDiaoXiangClick(GameObject go)
    {
        if (!CanOnClick())
            return;

        // On LastLevel with no exchanges left, shows an error tip instead of opening the buff
        // window.
        if (GlobalData.TowerDataMng.LastLevel == TowerLevel && 
            GlobalData.TowerDataMng.GetExchangeCountByLevel(TowerLevel) <= 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("tower_tip_bufflingwan"));
            return;
        }
        TowerBuffPanel panel = WindowStack.Instance.OpenWindow(WindowResId.TowerBuffPanel, WindowStack.Instance.CurrentTopWindow, false)as TowerBuffPanel;
        if (panel != null)
        {
            panel.SetTowerLevel(TowerLevel);
        }
    }

    void OnBoxClick(GameObject go)
    {
        if (!CanOnClick())
            return;

        // On LastLevel with no box reward left, shows an error tip instead of opening the box
        // window.
        if (GlobalData.TowerDataMng.LastLevel == TowerLevel &&
            BoxRewardCount() <= 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("tower_tip_jianglilingwan"));
            return;
        }
        TowerBoxPanel panel = WindowStack.Instance.OpenWindow(WindowResId.TowerBoxPanel, WindowStack.Instance.CurrentTopWindow, false) as TowerBoxPanel;
        if (panel != null)
        {
            panel.SetTowerLevel(TowerLevel);
        }
    }

    bool CanOnClick()
    {
        return TowerLevel == GlobalData.TowerDataMng.CurLevel;
    }


    //当前层的深度
    public void SetBgDepth(int depth)
    {
        // Only the foreground texture takes the depth. TowerPanel passes count minus index, so
        // earlier list entries draw over later ones.
        textureFG.depth = depth;
    }


    public void PlayPassEffect()
    {
        // Only dungeon-type floors have cards, so other floor types play nothing.
        if (towerLevelType == TOWERLEVEL_TYPE_DUNGEON)
        {
            for (int i = 0; i < dungenonItemList.Count; i++)
            {
                dungenonItemList[i].PlayPassEffect();
            }
        }
    }

    public void UpdateUI()
    {
        switch (towerLevelType)
        {
            case TOWERLEVEL_TYPE_DUNGEON:
                for (int i = 0; i < dungenonItemList.Count; i++)
                {
                    dungenonItemList[i].SetTowerLevel(TowerLevel);
                }
                break;
            default:
                break;
        }

        labelTitle.text = LS.StrFormat("tower_titel_diceng", TowerLevel);
        // Hides the contents of floors above LastLevel.
        centent.SetActive(TowerLevel <= GlobalData.TowerDataMng.LastLevel);

        UpdateEffect();
        showType(towerLevelType);
    }

    void UpdateEffect()
    {
        // An effect shows only on the current level and only while exchanges or box rewards
        // remain. A Dungeon floor has no effect here.
        int curLevel = GlobalData.TowerDataMng.CurLevel;
        switch (towerLevelType)
        {
            case (int)TowerLevelType.Exchange:
                if (diaoXiangEffect != null)
                    diaoXiangEffect.SetActive(curLevel == TowerLevel && GlobalData.TowerDataMng.GetExchangeCountByLevel(TowerLevel) > 0);
                break;
            case (int)TowerLevelType.Reward:
                if (boxEffect != null)
                    boxEffect.SetActive(curLevel == TowerLevel && BoxRewardCount() > 0);
                break;
            default:
                break;
        }
    }

    int BoxRewardCount()
    {
        // A missing reward record counts as zero left.
        C2080_GC_TOWER_REWARD_INFO reward = GlobalData.TowerDataMng.GetBoxRewardInfo(TowerLevel);
        if (reward != null)
            return reward.left;
        return 0;
    }

    public void SetTowerLevel(int towerLevel)
    {
        TowerLevel = towerLevel;
        // 数据表中读出该层类型
        var data = DATA.GetItemInFileById("tower_level", TowerLevel) as Tower_levelData;
        // With no table row, the previous floor type is kept while the level changes.
        if (data != null)
        {
            towerLevelType = data.type;
        }
        UpdateUI();
    }

    TowerDungenonItem CreateTowerDungenonItem()
    {
        // Clones the template under the card layer and activates the clone, since Initialize later
        // hides the template.
        GameObject go = NGUITools.AddChild(dungeonItemLayer, dungeonItem.gameObject);
        go.SetActive(true);
        TowerDungenonItem item = go.AddMissingComponent<TowerDungenonItem>();
        item.Initialize();
        return item;
    }

    // 切换类型时，背景变化，BOSS与奖励显示切换
    void showType(int type)
    {
        dungeonItemLayer.SetActive(type == TOWERLEVEL_TYPE_DUNGEON);
        spriteDiaoXiang.gameObject.SetActive(type == (int)TowerLevelType.Exchange);
        spriteBox.gameObject.SetActive(type == (int)TowerLevelType.Reward);

        // The foreground texture path comes from getNameByType for the same type.
        TextureProxy.SetProxyTexture(textureFG, "Texture/v7bigtex/" + getNameByType(type));
    }

    string getNameByType(int type)
    {
        switch (type)
        {
            case TOWERLEVEL_TYPE_DUNGEON:
                return "BG-digong-zhandouceng-a";
            case (int)TowerLevelType.Exchange:
                return "BG-digong-duihuanceng-a";
            case (int)TowerLevelType.Reward:
                return "BG-digong-baoxiangceng-a";
        // Unknown types fall back to the exchange background.
        default:
            return "BG-digong-duihuanceng-a";
        }

    }
}

//切换层的内部类型
enum TowerLevelType
{
    /// <summary>
    /// Compared against the type column read from tower_level; Dungeon has the same value as
    /// TOWERLEVEL_TYPE_DUNGEON.
    /// </summary>
    Dungeon = 1,
    Exchange = 2,
    Reward = 3,
}
