/*
 * Builds the in-battle HUD. Initialize looks up child objects by name, wraps and initializes each
 * sub-panel (card list, bottom provision, skills, right-side panel, boss panel, top provision and
 * chat), and registers a rendered model for the general texture. The tweened HUD regions start
 * hidden. ShowBattleUI reveals them, either at once when GlobalData already reports the battle as
 * started or later when the BATTLE_START message arrives. The surrender button opens a two-button
 * confirmation whose confirm path broadcasts a surrender request. Dispose unhooks the BATTLE_START
 * listener and removes the general model.
 */
using UnityEngine;
using Civil.Utils.MusicPlay;

public class MainUIBattlePanel : WindowControl
{
    public MainUIGeneralModel mainUIGeneralModel;
    public MainUIButtomCardListPanel mainUIButtomCardListPanel;
    public MainUIButtomProvision mainUIButtomProvision;
    public MainUISkillPanel mainUISkillPanel;
    public MainUIRightPvePanel mainUIRightPvePanel;
    public MainUIQuickChatPanel mainUIQuickChatPanel;
    public MainUIBossPanel mainUIBossPanel;
    public MainUITopProvisionPanel mainUITopProvisionPanel;
    public UIButton surrender_btn;
    private GameObject topMission;
    private GameObject topInfo;
    private GameObject buttomCon;
    
    private TweenPosition buttomMenuPosition;
    private TweenPosition rightPvpPosition;
    private TweenPosition topLeftGameInfoPosition;
    private TweenPosition topRightPosition;
    private bool isFirst = true;

    public override void Initialize()
    {
        surrender_btn = Find("Button_Surrender") as UIButton;
        // Clicks on the surrender button go to SurrenderClick, which only opens the confirmation
        // dialog.
        UIEventListener.Get(surrender_btn.gameObject).onClick = SurrenderClick;

        // Every lookup here is by child name, so renaming an object in the prefab must be matched
        // by the string here; the top-right tween is found under "tipRightPosition".
        topMission = Find("TopRight") as GameObject;
        topInfo = Find("TopLeftGameInfo") as GameObject;
        buttomCon = Find("ButtomMenu") as GameObject;
        buttomMenuPosition = Find("buttomMenuPosition") as TweenPosition;
        rightPvpPosition = Find("rightPvpPosition") as TweenPosition;
        topLeftGameInfoPosition = Find("topLeftGameInfoPosition") as TweenPosition;
        topRightPosition = Find("tipRightPosition") as TweenPosition;

        UITexture generalSpriteTexture = Find("MainUIGeneralModel") as UITexture;
        (Find("lblSurrender") as UILabel).text = LS.Str("ex_zhandou_touxiang");
        (Find("lblEmeny") as UILabel).text = LS.Str("battle_di");
        // The general's model is rendered into the found texture at 512 by 512 and starts
        // rendering immediately. Dispose removes it again.
        mainUIGeneralModel = WindowModelManager.GetInstance().AddModel<MainUIGeneralModel>(generalSpriteTexture, 512, 512, 2);
        WindowModelManager.GetInstance().StartRenderer(mainUIGeneralModel);
        // Each wrapped panel is initialized right after wrapping. The card list and boss panel
        // register their battle message listeners in Initialize, so they have to exist before
        // those messages arrive.
        mainUIButtomCardListPanel = ScriptManager.Instance.WrapperScriptBehaviour < MainUIButtomCardListPanel>(Find("MainUIButtomCardListPanel") as GameObject);
        mainUIButtomCardListPanel.Initialize();
        mainUIButtomProvision = ScriptManager.Instance.WrapperScriptBehaviour<MainUIButtomProvision>(Find("MainUIButtomProvision") as GameObject);
        mainUIButtomProvision.Initialize();
        mainUISkillPanel = ScriptManager.Instance.WrapperScriptBehaviour<MainUISkillPanel>(Find("MainUISkillPanel") as GameObject);
        mainUISkillPanel.Initialize();
        mainUIRightPvePanel = ScriptManager.Instance.WrapperScriptBehaviour<MainUIRightPvePanel>(Find("RightPvp") as GameObject);
        mainUIRightPvePanel.Initialize();
        mainUIBossPanel = ScriptManager.Instance.WrapperScriptBehaviour<MainUIBossPanel>(Find("RightBoss") as GameObject);
        mainUIBossPanel.Initialize();
        mainUITopProvisionPanel = ScriptManager.Instance.WrapperScriptBehaviour<MainUITopProvisionPanel>(Find("TopProvision") as GameObject);
        mainUITopProvisionPanel.Initialize();
        var go = Find("QuickChatPanel") as GameObject;
        // The chat object is activated before it is wrapped, and chatType is set before Initialize
        // so the panel initializes in battle mode.
        go.SetActive(true);
        mainUIQuickChatPanel = ScriptManager.Instance.WrapperScriptBehaviour<MainUIQuickChatPanel>(go);
        mainUIQuickChatPanel.chatType = ChatType.BATTLE;
        mainUIQuickChatPanel.Initialize();

        // The listener covers a battle that starts after this panel is built. The IsBattleStart
        // check below covers one that has already started.
        Messenger.AddListener(GameEvent.BATTLE_START.ToString(), OnBattleStart);

        // Hiding first makes all four regions inactive, so ShowBattleUI can enable only the ones
        // it needs and tween them in from their start positions.
        HideBattleUI();
        if (GlobalData.IsBattleStart)
        {
            ShowBattleUI();
        }
    }

    private void OnBattleStart()
    {
        ShowBattleUI();
    }

    private void SurrenderClick(GameObject obj)
    {
        // The dialog gets a confirm and a cancel callback. Only confirm does anything.
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("file_cs_BattleUI_1"), OnSurrenderConfirm, OnSurrenderCancel,LS.Str("queren_25"));
    }

    private void OnSurrenderConfirm()
    {
        Messenger.Broadcast(BattleEvent.REQ_SURRENDER.ToString());
    }

    private void OnSurrenderCancel()
    {
        
    }

    private void HideBattleUI()
    {
        topLeftGameInfoPosition.gameObject.SetActive(false);
        topRightPosition.gameObject.SetActive(false);
        buttomMenuPosition.gameObject.SetActive(false);
        rightPvpPosition.gameObject.SetActive(false);
    }

    public void ShowBattleUI()
    {
        // Every call repeats this broadcast with the player's general id and restarts the tweens,
        // so a second BATTLE_START after an early show sends it again.
        Messenger.Broadcast<int>(BattleEvent.FIRST_CARD_DATA.ToString(), GlobalData.PlayerVo.GeneralId);

        ShowMoveAnin(topLeftGameInfoPosition);
        ShowMoveAnin(buttomMenuPosition);
        // Only one right-side region is shown: the PvP panel in PvP scenes, the top-right region
        // otherwise. The other stays hidden from HideBattleUI.
        ShowMoveAnin(GlobalData.SceneVo.IsPvPBattle() ? rightPvpPosition : topRightPosition);
    }

    private void ShowMoveAnin(TweenPosition tp)
    {
        // A null tween is ignored, so that region is simply not shown.
        if (tp == null) { return; }
        tp.enabled = true;
        tp.gameObject.SetActive(true);
        // Resetting before PlayForward makes the slide-in replay from its first frame even if it
        // has played before.
        tp.ResetToBeginning();
        tp.PlayForward();
    }

    public override void Dispose()
    {
        Messenger.RemoveListener(GameEvent.BATTLE_START.ToString(), OnBattleStart);
        WindowModelManager.GetInstance().RemoveModel(mainUIGeneralModel);
        mainUIGeneralModel = null;
    }
}
