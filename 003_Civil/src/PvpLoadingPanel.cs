/*
 * A loading window shown before a fight, with both sides' rank data taken from QualifyingMng.
 * Initialize finds the widgets, hides the heads, empties the texts and subscribes to the
 * loading-completed event. ShowPvpAnmation reads the enemy and own rank records and, if the own
 * record exists, starts a coroutine. That coroutine waits one frame, loads both rank textures,
 * then fills in heads, names, rank text, the server tag and battle-type text. One second after
 * loading completes the window destroys itself, and OnDestroy removes the listener.
 */
using System.Collections;
using Civil.Data.Conq;
using Civil.Data.Scene;
using UnityEngine;

/// <summary>
/// 切磋，限时副本 加载界面
/// </summary>
public class PvpLoadingPanel : WindowControl
{
    #region fields
    private bool isFinish;
    private bool isAllow;
    private UISprite myHeadL;
    private UISprite enemyHeadR;
    private UILabel labeLLevL;
    private UILabel labelLevR;
    private UILabel labelNameL;
    private UILabel labelNameR;
    private UILabel labelPowerL;
    private UILabel labelPowerR;

    private UILabel lblServerNameL;
    private UILabel lblServerNameR;


    private UITexture TextrueL;
    private UITexture TextrueR;
    
    #endregion

    private QualifyingEnemyVO enemyVo;
    private QualifyingVo myRankId;

    public override void Initialize()
    {
        base.Initialize();

        myHeadL = Find("spriteMyIcon") as UISprite;
        enemyHeadR = Find("spriteEnemyIcon") as UISprite;
        labeLLevL = Find("myLv") as UILabel;
        labelNameL = Find("myName") as UILabel;
        labelPowerL = Find("lblMySword") as UILabel;

        lblServerNameL = Find("lblServerNameL") as UILabel;

        labelLevR = Find("enemyLv") as UILabel;
        labelNameR = Find("enemyName") as UILabel;
        labelPowerR = Find("lblEnemySword") as UILabel;

        lblServerNameR = Find("lblServerNameR") as UILabel;

        TextrueL = Find("textureMyDistance") as UITexture;
        TextrueR = Find("textureEnemyDistance") as UITexture;
        // Until data arrives, the heads are hidden and every text is empty.
        SetObjVisible();
        // This must stay paired with the RemoveListener in OnDestroy, or the event would keep
        // calling a destroyed window.
        Messenger.AddListener(GameEvent.ON_LOADING_COMPLETED.ToString(), OnLoaded);

    }

    public void ShowPvpAnmation()
    {
        PlayVsTween();
    }

    private void PlayVsTween()
    {
        enemyVo = GlobalData.QualifyingMng.EnemyVo;
        myRankId = GlobalData.QualifyingMng.GetVoById(GlobalData.QualifyingMng.rankId);
        // Without an own rank record nothing is filled in and the panel stays blank until it is
        // destroyed.
        if (myRankId == null)
        {
            return;
        }
        StartCoroutine(LoadEffect());
        
    }

    private IEnumerator LoadEffect()
    {
        // The coroutine waits one frame before the synchronous texture loads.
        yield return 0;
        QualifyingVo myRank = GlobalData.QualifyingMng.GetVoById(GlobalData.QualifyingMng.rankId);
        // The path is the rank record's Icon appended to the folder prefix.
        TextureProxy.SetTextureSync(TextrueL, "Texture/Qualifying/" + myRank.Icon);
        QualifyingVo enemyRank = GlobalData.QualifyingMng.GetVoById(enemyVo.RankModelId);
        TextureProxy.SetTextureSync(TextrueR, "Texture/Qualifying/" + enemyRank.Icon);
        UpdatePvpInfo();
    }

    private void UpdatePvpInfo()
    {
        SetObjVisible(true);
        myHeadL.spriteName = Util.Instance.GetPlayerIcon(GlobalData.PlayerVo.playerIconId);
        labelNameL.text = GlobalData.PlayerVo.playerName;
        // The level label shows the rank record's Info text, not a player level.
        labeLLevL.text = myRankId.Info;
        enemyHeadR.spriteName = Util.Instance.GetPlayerIcon(enemyVo.Icon);
        labelNameR.text = enemyVo.PlayerName;
        labelLevR.text = GlobalData.QualifyingMng.GetVoById(enemyVo.RankModelId).Info;
        //跨服处理
        bool isNoCrossServer = string.IsNullOrEmpty(enemyVo.serverName);
        // The tag shows only for a non-empty serverName; for "A" the text becomes "[A]".
        lblServerNameR.gameObject.SetActive(!isNoCrossServer);
        lblServerNameR.text = "[" + enemyVo.serverName + "]";

        // The battle type picks the third label pair. GangCityWin shows a prefix plus each side's
        // level. GangFramWin leaves both empty. Any other type shows own wins and the enemy's
        // Fight value, each followed by the same suffix.
        switch ((BattleType)enemyVo.battleType)
        {
            case BattleType.GangCityWin:
                labelPowerL.text = LS.Str("gang_chengyunliebiao02") + GlobalData.PlayerVo.Level;
                labelPowerR.text = LS.Str("gang_chengyunliebiao02") + enemyVo.playerLevel;
                break;
            case BattleType.GangFramWin:
                labelPowerL.text = string.Empty;
                labelPowerR.text = string.Empty;
                break;
            default:
                labelPowerL.text = GlobalData.QualifyingMng.wins + LS.Str("ex_paiweisai_liansheng");
                labelPowerR.text = enemyVo.Fight + LS.Str("ex_paiweisai_liansheng");
                break;

        }


    }

    /// <summary>
    /// The default hides the heads; both cases clear all six texts, which UpdatePvpInfo then
    /// overwrites.
    /// </summary>
    private void SetObjVisible(bool isShow = false)
    {
        myHeadL.gameObject.SetActive(isShow);
        enemyHeadR.gameObject.SetActive(isShow);

        labelNameL.text =
        labelNameR.text = 
        labeLLevL.text =
        labelLevR.text = 
        labelPowerL.text =
        labelPowerR.text = string.Empty;
    }

    private void OnLoaded()
    {
        StartCoroutine(DestroyDelay());
    }

    private IEnumerator DestroyDelay()
    {
        // The window stays one second after loading completes before it is destroyed.
        yield return new WaitForSeconds(1f);

        GameObjectUtility.DestoryGameObject(gameObject);
    }

    protected override void OnDestroy()
    {
        Messenger.RemoveListener(GameEvent.ON_LOADING_COMPLETED.ToString(), OnLoaded);
    }
}
