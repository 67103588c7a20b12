/*
 * Drives one difficulty card on a tower floor. Initialize binds the widgets that all other calls
 * use, so it must run first. SetData then picks the icon, the difficulty label and the reward text
 * for difficulty 1, 2 or 3. SetTowerLevel ties the card to a floor and decides whether its star
 * shows. A click on the background opens the dungeon window for the player's current level and
 * asks the server for that battle's info. The star logic and the pass effect both read the shared
 * battle-return data in GlobalData.TowerDataMng.
 */
using UnityEngine;
using System.Collections;

public class TowerDungenonItem : ScriptBehaviour
{
    private UILabel labelDifficultLevel;
    private UILabel labelDifficultReward;
    private UISprite priteIcon;
    private UISprite spriteStar;
    private UISprite spriteBG;

    private int dungeonDifficulty;
    private int towerLevel;
    

    protected override void Awake()
    {
        base.Awake();
    }

    public void Initialize()
    {
        labelDifficultLevel = Find("Label_DifficultLevel") as UILabel;
        labelDifficultReward = Find("Label_DifficultReward") as UILabel;
        priteIcon = Find("Sprite_Icon") as UISprite;
        spriteStar = Find("Sprite_Star") as UISprite;
        spriteBG = Find("Sprite_BG") as UISprite;
        UIEventListener.Get(spriteBG.gameObject).onClick = OnOpenDungeonClick;

        // Gives the card visible text before SetData runs; SetData overwrites it.
        labelDifficultLevel.text = LS.Str("tower_jiandan");
    }

    public void SetData(int dungeonDifficulty)
    {
        this.dungeonDifficulty = dungeonDifficulty;

        // Any value other than 2 or 3 keeps these defaults, so 1 and unexpected numbers look the
        // same. The reward key is still built from the raw number, so 2 gives
        // tower_beishujiangli_2.
        string difficultyKey = "tower_jiandan";
        string iconName = "icon-digong-jiandan";
        switch (dungeonDifficulty)
        {
            case 2:
                difficultyKey = "tower_kunnan";
                iconName = "icon-digong-kunnan";
                break;
            case 3:
                difficultyKey = "tower_lianyu";
                iconName = "icon-digong-diyu";
                break;
        }

        priteIcon.spriteName = iconName;
        labelDifficultLevel.text = LS.Str(difficultyKey);
        labelDifficultReward.text = LS.Str("tower_beishujiangli_" + dungeonDifficulty);
    }

    public void PlayPassEffect()
    {
        if (IsNewPass())
        {
            StartCoroutine(playPassEffect());
        }
    }

    IEnumerator playPassEffect()
    {
        // Hides the static star while the effect plays at the same spot, then shows it again after
        // 1.2 s. The effect object is destroyed 0.5 s after that.
        spriteStar.gameObject.SetActive(false);
        GameObject effect = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_digong_huangguan", spriteStar.transform.parent.gameObject);
        effect.transform.localPosition = spriteStar.transform.localPosition;
        yield return new WaitForSeconds(1.2f);
        Destroy(effect, 0.5f);
        spriteStar.gameObject.SetActive(true);
    }

    public void SetTowerLevel(int towerLevel)
    {
        this.towerLevel = towerLevel;
        // The star stays hidden on the newly passed card so that playPassEffect can reveal it
        // after the animation. On every other card it shows only when at least one star is
        // recorded for this level and difficulty.
        spriteStar.gameObject.SetActive(!IsNewPass() && GlobalData.TowerDataMng.GetDungeonStar(this.towerLevel, dungeonDifficulty) > 0);
    }

    bool IsNewPass()
    {
        TowerBattleBackData layerData = GlobalData.TowerDataMng.BattlBackDate;
        // True only when the last battle result matches both this card's level and its difficulty
        // and reports a new dungeon pass.
        return layerData.TowerLevel == towerLevel && layerData.DungeonDifficulty == dungeonDifficulty && layerData.IsNewPassDungeon();
    }

    void OnOpenDungeonClick(GameObject go)
    {
        // Clicks on cards of any floor other than the current level do nothing.
        if (towerLevel != GlobalData.TowerDataMng.CurLevel)
            return;
        TowerDungeonPanel panel = WindowStack.Instance.OpenWindow(WindowResId.TowerDungeonPanel, WindowStack.Instance.CurrentTopWindow, false) as TowerDungeonPanel;
        if (panel != null)
        {
            panel.SetDungeon(towerLevel, dungeonDifficulty);

        }
        TowerModel.Instance.CG_TOWER_GET_BATTLE_INFO(towerLevel, dungeonDifficulty);
    }
}
