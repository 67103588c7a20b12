/// <summary>
/// Keeps one static WindowRes per screen, each built from the screen's class (taken with typeof), a
/// resource path, an integer and two UIEffectType values. Nearly every path is a Common.Const
/// prefix joined to a folder-and-name suffix. The static initializer builds all fields together, in
/// declaration order, the first time the class is used. The fields are public static and not
/// readonly, so any caller can read or replace an entry. Most entries pass 0 as the integer, and no
/// non-zero value here appears twice.
/// </summary>
[CustomLuaClass]
public class WindowResId
{
    /// <summary>
    /// 界面注册
    /// UI屏蔽判断条件 界面层级 所需特效类型
    /// </summary>
    public static WindowRes NoticePanel = new WindowRes(typeof(NoticePanel), Common.Const.OtherAtlasResPath + "Notice/NoticePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// RankPanel passes 9 as the integer. None of the non-zero integers in this class is shared by
    /// two entries, so check a new non-zero value against every entry here before adding it.
    /// </summary>
    public static WindowRes RankPanel = new WindowRes(typeof(RankPanel), Common.Const.RankAtlasResPath + "Rank/RankPanel", 9, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// Uses the same prefix and Rank folder as RankPanel, but passes 0 where RankPanel passes 9.
    /// This is the usual pattern here: the secondary screens of a feature pass 0.
    /// </summary>
    public static WindowRes RankSelectPanel = new WindowRes(typeof(RankSelectPanel), Common.Const.RankAtlasResPath + "Rank/RankSelectPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// ChatAtlasResPath is also the prefix for EmailPanel below. Changing that constant moves the
    /// resource root for both the Chat and Email folders.
    /// </summary>
    public static WindowRes ChatSelectPanel = new WindowRes(typeof(ChatSelectPanel), Common.Const.ChatAtlasResPath + "Chat/ChatSelectPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// The Relic asset sits one folder deeper, under BigMap/Relic. The BigMap prefix therefore has
    /// to be combined with the full relative path, not just the file name.
    /// </summary>
    public static WindowRes RelicTipPanel = new WindowRes(typeof(RelicTipPanel), Common.Const.BigMapAtlasResPath + "BigMap/Relic/RelicTipPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// This is the only entry whose fourth argument joins two values with |. It passes
    /// HideLittleMap and HideBottomMenu together in one argument. CitySystemAtlasResPath is also
    /// used by the CitySweep entries further down.
    /// </summary>
    public static WindowRes CityFightPanel = new WindowRes(typeof(CityFightPanel), Common.Const.CitySystemAtlasResPath + "CitySystem/CityFightPanel",  0, UIEffectType.HideLittleMap | UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// Passes 17. StrategosSelectPanel on the next line is loaded from the BattleLineup folder with
    /// the BattleLineup prefix, not with the Strategos prefix used in the Strategos region.
    /// </summary>
    public static WindowRes BattleLineupPanel = new WindowRes(typeof(BattleLineupPanel), Common.Const.BattleLineupAtlasResPath + "BattleLineup/BattleLineupPanel", 17, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosSelectPanel = new WindowRes(typeof(StrategosSelectPanel), Common.Const.BattleLineupAtlasResPath + "BattleLineup/StrategosSelectPanel",  0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// The Email folder is reached through ChatAtlasResPath, not through a prefix of its own.
    /// Moving the Email assets means keeping this suffix and that constant in step.
    /// </summary>
    public static WindowRes EmailPanel = new WindowRes(typeof(EmailPanel), Common.Const.ChatAtlasResPath + "Email/EmailPanel", 16, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// VipPanel is loaded with the BigMap prefix from a Vip folder. VipShopPanel, registered later,
    /// uses a separate VipShopAtlasResPath prefix, so the two VIP screens can live under different
    /// roots.
    /// </summary>
    public static WindowRes VipPanel = new WindowRes(typeof(VipPanel), Common.Const.BigMapAtlasResPath + "Vip/VipPanel", 19, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// ShopPanel and the later StorePanel both use OtherAtlasResPath, but they point at different
    /// folders (Shop and Store) and different types. They are separate registrations, not aliases.
    /// </summary>
    public static WindowRes ShopPanel = new WindowRes(typeof(ShopPanel), Common.Const.OtherAtlasResPath + "Shop/ShopPanel", 11, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #region 石符界面注册
    /// <summary>
    /// The StoneMatrix constant is used as a path prefix even though its name lacks the
    /// AtlasResPath suffix that most other prefixes carry. Passes 63.
    /// </summary>
    public static WindowRes StoneMatrixPanel = new WindowRes(typeof(StoneMatrixPanel), Common.Const.StoneMatrix + "StoneMatrix/StoneMatrixPanel", 63, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// In this group the field names end in Panel but the typeof arguments do not
    /// (StoneMatrixZhenfa here). The path names keep the Panel suffix. Searching for the field name
    /// will not find the class, and the reverse also fails.
    /// </summary>
    public static WindowRes StoneMatrixZhenfaPanel = new WindowRes(typeof(StoneMatrixZhenfa), Common.Const.StoneMatrix + "StoneMatrix/StoneMatrixZhenfaPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StoneMatrixHechengPanel = new WindowRes(typeof(StoneMatrixHecheng), Common.Const.StoneMatrix + "StoneMatrix/StoneMatrixHechengPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StoneMatrixFenjiePanel = new WindowRes(typeof(StoneMatrixFenjie), Common.Const.StoneMatrix + "StoneMatrix/StoneMatrixFenjiePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StoneMatrixTujianPanel = new WindowRes(typeof(StoneMatrixTujian), Common.Const.StoneMatrix + "StoneMatrix/StoneMatrixTujianPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 船长任务界面注册
    /// <summary>
    /// Passes 51. The two other BigSail screens that follow share the prefix and folder and pass 0.
    /// </summary>
    public static WindowRes BigSailPanel = new WindowRes(typeof(BigSailPanel), Common.Const.BigSail + "BigSail/BigSailPanel", 51, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes BigSailCityPanel = new WindowRes(typeof(BigSailCityPanel), Common.Const.BigSail + "BigSail/BigSailCityPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes BigSailSweepPanel = new WindowRes(typeof(BigSailSweepPanel), Common.Const.BigSail + "BigSail/BigSailSweepPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 家园界面注册
    /// <summary>
    /// The type is HousePlantDetail, and the path ends in HousePlantDetail with no Panel suffix,
    /// unlike the field name. Passes 62.
    /// </summary>
    public static WindowRes HousePlantDetailPanel = new WindowRes(typeof(HousePlantDetail), Common.Const.HouseAtlasResPath + "House/HousePlantDetail", 62, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// Same naming split as the line above: the field is HouseStorePanel, while the type and the
    /// asset name are HouseStore.
    /// </summary>
    public static WindowRes HouseStorePanel = new WindowRes(typeof(HouseStore), Common.Const.HouseAtlasResPath + "House/HouseStore", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 商店系统
    /// <summary>
    /// Passes 50. BuyItemPanel below is loaded from the same Store folder under OtherAtlasResPath.
    /// </summary>
    public static WindowRes StorePanel = new WindowRes(typeof(StorePanel), Common.Const.OtherAtlasResPath + "Store/StorePanel", 50, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes BuyItemPanel = new WindowRes(typeof(BuyItemPanel), Common.Const.OtherAtlasResPath + "Store/BuyItemPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion


    #region 帮派注册
    /// <summary>
    /// GangPanel is the only gang entry, including the boss, mercenary and war subgroups, with a
    /// non-zero integer (43). GangMainPanel further down is a separate type and asset.
    /// </summary>
    public static WindowRes GangPanel = new WindowRes(typeof(GangPanel), Common.Const.GangAtlasResPath + "Gang/GangPanel", 43, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangApplyPanel = new WindowRes(typeof(GangApplyPanel), Common.Const.GangAtlasResPath + "Gang/GangApplyPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    public static WindowRes GangShengYanPanel = new WindowRes(typeof(GangShengYanPanel), Common.Const.GangAtlasResPath + "Gang/GangShengYanPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangShengYanHelpPanel = new WindowRes(typeof(GangShengYanHelpPanel), Common.Const.GangAtlasResPath + "Gang/GangShengYanHelpPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangShengYanStatePanel = new WindowRes(typeof(GangShengYanStatePanel), Common.Const.GangAtlasResPath + "Gang/GangShengYanStatePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangShengYanOpenPanel = new WindowRes(typeof(GangShengYanOpenPanel), Common.Const.GangAtlasResPath + "Gang/GangShengYanOpenPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangShengYanRedPacketPanel = new WindowRes(typeof(GangShengYanRedPacketPanel), Common.Const.GangAtlasResPath + "Gang/GangShengYanRedPacketPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangCreatePanel = new WindowRes(typeof(GangCreatePanel), Common.Const.GangAtlasResPath + "Gang/GangCreatePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// The field reads IconSelect, but the type and the asset both read SelectIcon. Lookups by the
    /// field name and by the class name use different word orders.
    /// </summary>
    public static WindowRes GangIconSelectPanel = new WindowRes(typeof(GangSelectIconPanel), Common.Const.GangAtlasResPath + "Gang/GangSelectIconPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangMainPanel = new WindowRes(typeof(GangMainPanel), Common.Const.GangAtlasResPath + "Gang/GangMainPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangShopPanel = new WindowRes(typeof(GangShopPanel), Common.Const.GangAtlasResPath + "Gang/GangShopPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangLevelUpPanel = new WindowRes(typeof(GangLevelUpPanel), Common.Const.GangAtlasResPath + "Gang/GangLevelUpPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangMemberPanel = new WindowRes(typeof(GangMemberPanel), Common.Const.GangAtlasResPath + "Gang/GangMemberPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangWorshipPanel = new WindowRes(typeof(GangWorshipPanel), Common.Const.GangAtlasResPath + "Gang/GangWorshipPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangRequestPanel = new WindowRes(typeof(GangRequestPanel), Common.Const.GangAtlasResPath + "Gang/GangRequestPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// The field is GangPassConditionPanel, but the registered type and asset are
    /// GangConditionPanel, without Pass.
    /// </summary>
    public static WindowRes GangPassConditionPanel = new WindowRes(typeof(GangConditionPanel), Common.Const.GangAtlasResPath + "Gang/GangConditionPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// The type is GangOthersPanel (plural), but the asset path ends in GangOtherPanel (singular),
    /// matching the field. A rename must change the type and the path separately.
    /// </summary>
    public static WindowRes GangOtherPanel = new WindowRes(typeof(GangOthersPanel), Common.Const.GangAtlasResPath + "Gang/GangOtherPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangMissionPanel = new WindowRes(typeof(GangMissionPanel), Common.Const.GangAtlasResPath + "Gang/GangMissionPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangNoticePanel  = new WindowRes(typeof(GangNoticePanel), Common.Const.GangAtlasResPath + "Gang/GangNoticePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangHelpPanel    = new WindowRes(typeof(GangHelpPanel), Common.Const.GangAtlasResPath + "Gang/GangHelpPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #region 帮派boss
    /// <summary>
    /// The gang boss assets sit in a GangBoss subfolder under Gang, reached through the same
    /// GangAtlasResPath prefix as the other gang screens.
    /// </summary>
    public static WindowRes GangBossPanel    = new WindowRes(typeof(GangBossPanel), Common.Const.GangAtlasResPath + "Gang/GangBoss/GangBossPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangBossRankPanel = new WindowRes(typeof(GangBossRankPanel), Common.Const.GangAtlasResPath + "Gang/GangBoss/GangBossRankPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 帮派雇佣兵
    /// <summary>
    /// Unlike the boss and war screens, the mercenary assets sit directly in the Gang folder, with
    /// no subfolder of their own.
    /// </summary>
    public static WindowRes GangMercenaryPanel = new WindowRes(typeof(GangMercenaryPanel), Common.Const.GangAtlasResPath + "Gang/GangMercenaryPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangHoldMercenaryPanel = new WindowRes(typeof(GangHoldMercenaryPanel), Common.Const.GangAtlasResPath + "Gang/GangHoldMercenaryPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 帮派战
    /// <summary>
    /// The GangWar types drop the Panel suffix (GangWar, GangWarSignUp, GangWarInfo), while the
    /// asset names and fields keep it. All of them load from a GangWar subfolder.
    /// </summary>
    public static WindowRes GangWarPanel       = new WindowRes(typeof(GangWar), Common.Const.GangAtlasResPath + "Gang/GangWar/GangWarPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangWarSignUpPanel = new WindowRes(typeof(GangWarSignUp), Common.Const.GangAtlasResPath + "Gang/GangWar/GangWarSignUpPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GangWarInfoPanel   = new WindowRes(typeof(GangWarInfo), Common.Const.GangAtlasResPath + "Gang/GangWar/GangWarInfoPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// The field says Store, but both the type (GangWarScore) and the asset (GangWarScorePanel) say
    /// Score. Code using this field gets the score screen.
    /// </summary>
    public static WindowRes GangWarStorePanel  = new WindowRes(typeof(GangWarScore), Common.Const.GangAtlasResPath + "Gang/GangWar/GangWarScorePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// Unlike the four entries above, this type keeps the Panel suffix in its class name.
    /// </summary>
    public static WindowRes GangWarPointPanel = new WindowRes(typeof(GangWarPointPanel), Common.Const.GangAtlasResPath + "Gang/GangWar/GangWarPointPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion



    #endregion

    #region 副官界面注册
    /// <summary>
    /// Passes 15. The other Strategos screens in this region share the prefix and the Strategos
    /// folder and pass 0.
    /// </summary>
    public static WindowRes StrategosPanel           = new WindowRes(typeof(StrategosPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosPanel", 15, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosEquipListPanel  = new WindowRes(typeof(StrategosEquipListPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosEquipListPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosEquipOutPutPanel = new WindowRes(typeof(StrategosEquipOutPutPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosEquipOutPutPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosEquipSuitPanel = new WindowRes(typeof(StrategosEquipSuitPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosEquipSuitPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosExpUpPanel      = new WindowRes(typeof(StrategosExpUpPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosExpUpPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosStrengthenPanel = new WindowRes(typeof(StrategosStrengthenPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosStrengthenPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes StrategosUpStartPanel    = new WindowRes(typeof(StrategosUpStartPanel), Common.Const.StrategosAtlasResPath + "Strategos/StrategosUpStartPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 对话界面注册
    /// <summary>
    /// The four dialogue entries and ScenePlotPanel pass HideLittleMap alone. They are the only
    /// entries here whose fourth argument leaves out HideBottomMenu.
    /// </summary>
    public static WindowRes GeneralDialoguePanel    = new WindowRes(typeof(GeneralDialoguePanel), Common.Const.DialogueAtlasResPath + "Dialogue/GeneralDialoguePanel", 0, UIEffectType.HideLittleMap, UIEffectType.NoEffect);
    public static WindowRes MovieClipDialoguePanel  = new WindowRes(typeof(MovieClipDialoguePanel), Common.Const.DialogueAtlasResPath + "Dialogue/MovieClipDialoguePanel", 0, UIEffectType.HideLittleMap, UIEffectType.NoEffect);
    /// <summary>
    /// The field and the type are spelled NameDialogurePanel, but the asset path ends in
    /// NameDialoguePanel. A text search for one spelling will not find the other.
    /// </summary>
    public static WindowRes NameDialogurePanel      = new WindowRes(typeof(NameDialogurePanel), Common.Const.DialogueAtlasResPath + "Dialogue/NameDialoguePanel", 0, UIEffectType.HideLittleMap, UIEffectType.NoEffect);
    public static WindowRes IntroDialoguePanel      = new WindowRes(typeof(IntroDialoguePanel), Common.Const.DialogueAtlasResPath + "Dialogue/IntroDialoguePanel", 0, UIEffectType.HideLittleMap, UIEffectType.NoEffect);
    #endregion

    #region 成就界面注册
    /// <summary>
    /// Passes 30. This is the only screen in the achievement region.
    /// </summary>
    public static WindowRes AchievementPanel = new WindowRes(typeof(AchievementPanel), Common.Const.AchievementAtlasResPath + "Achievement/AchievementPanel", 30, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 跳转界面注册
    /// <summary>
    /// OutputGotoAtlasResPath is also the prefix for OpenTreasureChestsPanel, whose asset lives in
    /// this same OutputGoto folder.
    /// </summary>
    public static WindowRes OutputGotoPanel = new WindowRes(typeof(OutputGotoPanel), Common.Const.OutputGotoAtlasResPath + "OutputGoto/OutputGotoPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 合服界面注册

    /// <summary>
    /// Uses the shared OtherAtlasResPath prefix with its own UnifyAward folder, like several other
    /// one-off screens in this class.
    /// </summary>
    public static WindowRes UnifyAwardPanel = new WindowRes(typeof(UnifyAwardPanel), Common.Const.OtherAtlasResPath + "UnifyAward/UnifyAwardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    /// <summary>
    /// Passes 24. It sits outside any region block but is otherwise built the same way as the other
    /// entries.
    /// </summary>
    public static WindowRes PlayerInformationPanel = new WindowRes(typeof(PlayerInformationPanel), Common.Const.PlayerInformationAtlasResPath + "PlayerInformation/PlayerInformationPanel", 24, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// This is the only entry whose path is a string literal rather than a Common.Const prefix plus
    /// a suffix. Changes to those prefix constants do not affect where this screen loads from.
    /// Passes 2.
    /// </summary>
    public static WindowRes CruciataPanel = new WindowRes(typeof(CruciataPanel), "UI/Cruciata/CruciataPanel", 2, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #region 背包
    /// <summary>
    /// The bag pair is the one feature here where the secondary screen also carries a non-zero
    /// integer: 12 here and 13 for BagSellPanel.
    /// </summary>
    public static WindowRes BagPanel = new WindowRes(typeof(BagPanel), Common.Const.BagAtlasResPath + "Bag/BagPanel", 12, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes BagSellPanel = new WindowRes(typeof(BagSellPanel), Common.Const.BagAtlasResPath + "Bag/BagSellPanel", 13, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    
    #region 好友

    /// <summary>
    /// Passes 6. FriendsGivePowerPanel below shares the Friend folder and passes 0.
    /// </summary>
    public static WindowRes FriendPanel = new WindowRes(typeof(FriendPanel), Common.Const.FriendAtlasResPath + "Friend/FriendPanel", 6, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes FriendsGivePowerPanel = new WindowRes(typeof(FriendsGivePowerPanel), Common.Const.FriendAtlasResPath + "Friend/FriendsGivePowerPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region VIP对话框

    /// <summary>
    /// Passes 61. It is loaded through VipShopAtlasResPath, not the BigMap prefix used by VipPanel.
    /// </summary>
    public static WindowRes VipShopPanel = new WindowRes(typeof(VipShopPanel), Common.Const.VipShopAtlasResPath + "VipShop/VipShopPanel", 61, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 城池交战界面

    public static WindowRes CityWarPraisePanel      = new WindowRes(typeof(CityWarPraisePanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarPraisePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// This is the only city-war entry with a non-zero integer (48), even though it is not the
    /// first entry in the region. The other nine city-war screens pass 0.
    /// </summary>
    public static WindowRes CityWarSiegePanel       = new WindowRes(typeof(CityWarSiegePanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarSiegePanel", 48, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarLineupPanel      = new WindowRes(typeof(CityWarLineupPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarLineupPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarShopPanel        = new WindowRes(typeof(CityWarShopPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarShopPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarVitalityPanel    = new WindowRes(typeof(CityWarVitalityPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarVitalityPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarRedPacketPanel   = new WindowRes(typeof(CityWarRedPacketPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarRedPacketPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarAddVitalityPanel = new WindowRes(typeof(CityWarAddVitalityPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarAddVitalityPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarBannerColorPanel = new WindowRes(typeof(CityWarBannerColorPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarBannerColorPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityWarLogPanel         = new WindowRes(typeof(CityWarLogPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarLogPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// This is the last of the ten city-war screens. All of them use CityWarAtlasResPath and the
    /// CityWar folder.
    /// </summary>
    public static WindowRes CityWarResultPanel       = new WindowRes(typeof(CityWarResultPanel), Common.Const.CityWarAtlasResPath + "CityWar/CityWarResultPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 城内界面

    /// <summary>
    /// Both city-interior screens pass 0, so no entry in this region carries a non-zero integer.
    /// </summary>
    public static WindowRes CityInnerPanel = new WindowRes(typeof(CityInnerPanel), Common.Const.CityInnerAtlasResPath + "CityInner/CityInnerPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CityInnerCallBackPanel = new WindowRes(typeof(CityInnerCallBackPanel), Common.Const.CityInnerAtlasResPath + "CityInner/CityInnerCallBackPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 钻压界面

    /// <summary>
    /// Passes 55. This is the only screen in its region.
    /// </summary>
    public static WindowRes ScoopDiamondPanel = new WindowRes(typeof(ScoopDiamondPanel), Common.Const.ScoopDiamondAtlasResPath + "ScoopDiamond/ScoopDiamondPanel", 55, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 押镖界面

    /// <summary>
    /// Passes 58. This is the only screen in its region.
    /// </summary>
    public static WindowRes EscortPanel = new WindowRes(typeof(EscortPanel), Common.Const.EscortAtlasResPath + "Escort/EscortPanel", 58, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 活动副本界面

    /// <summary>
    /// The type given here is JallavanDialogBase, not a type named after the field. Anything that
    /// matches screens by their registered type sees this entry under that base type.
    /// </summary>
    public static WindowRes ActivityPanel = new WindowRes(typeof(JallavanDialogBase), Common.Const.ActivityAtlasResPath + "Activity/ActivityPanel", 14, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 扫荡

    /// <summary>
    /// The sweep screens load from a CitySweep folder through CitySystemAtlasResPath.
    /// SweepAwardPanel reaches the same CitySweep folder name through a different prefix,
    /// SweepAwardPath.
    /// </summary>
    public static WindowRes CitySweepPanel = new WindowRes(typeof(CitySweepPanel), Common.Const.CitySystemAtlasResPath + "CitySweep/CitySweepPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes SweepResultPanel = new WindowRes(typeof(SweepResultPanel), Common.Const.CitySystemAtlasResPath + "CitySweep/SweepResultPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 竞技场界面

    /// <summary>
    /// Passes 57. The prefix constant here ends in ResPath rather than AtlasResPath. The same holds
    /// for several later prefixes.
    /// </summary>
    public static WindowRes ColosseumPanel = new WindowRes(typeof(ColosseumPanel), Common.Const.ColosseumResPath + "Colosseum/ColosseumPanel", 57, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 卡牌系统

    /// <summary>
    /// Passes 32. The other card screens in this region pass 0.
    /// </summary>
    public static WindowRes CardPanel = new WindowRes(typeof(CardPanel), Common.Const.CardResPath + "Card/CardPanel", 32, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardGroupTipsPanel = new WindowRes(typeof(CardGroupTipsPanel), Common.Const.CardResPath + "Card/CardGroupTipsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardGetWayPanel = new WindowRes(typeof(CardGetWayPanel), Common.Const.CardResPath + "Card/CardGetWayPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// Unlike its neighbours, which use the Card folder, this asset is under CardBag while still
    /// using CardResPath. CardBagPanel reaches a CardBag folder through CardBagResPath. Whether the
    /// two resolve to one place depends on the values of those two constants.
    /// </summary>
    public static WindowRes CardPreviewPanel = new WindowRes(typeof(CardPreviewPanel), Common.Const.CardResPath + "CardBag/CardPreviewPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardPropertyPanel = new WindowRes(typeof(CardPropertyPanel), Common.Const.CardResPath + "Card/CardPropertyPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardAdvanceSuccessPanel = new WindowRes(typeof(CardAdvanceSuccessPanel), Common.Const.CardResPath + "Card/CardAdvanceSuccessPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardUpStartPanel = new WindowRes(typeof(CardUpStartPanel), Common.Const.CardResPath + "Card/CardUpStartPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardMagicPanel = new WindowRes(typeof(CardMagicPanel), Common.Const.CardResPath + "Card/CardMagicPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CardConvertPanel = new WindowRes(typeof(CardConvertPanel), Common.Const.CardResPath + "Card/CardConvertPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 竞技场系统

    /// <summary>
    /// The fields and types are named Qualifying, but every asset in this region is named and filed
    /// as Conquest. Passes 3.
    /// </summary>
    public static WindowRes QualifyingPanel    = new WindowRes(typeof(QualifyingPanel), Common.Const.ConquestResPath + "Conquest/ConquestPanel", 3, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingTipPanel = new WindowRes(typeof(QualifyingTipPanel), Common.Const.ConquestResPath + "Conquest/ConquestTipPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingCardsPanel = new WindowRes(typeof(QualifyingCardsPanel), Common.Const.ConquestResPath + "Conquest/ConquestCardsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);


    /// <summary>
    /// The season screens keep the Qualifying name on the C# side and the Conquest name in their
    /// paths, all in the same Conquest folder.
    /// </summary>
    public static WindowRes QualifyingSeasonStatisticsPanel = new WindowRes(typeof(QualifyingSeasonStatisticsPanel), Common.Const.ConquestResPath + "Conquest/ConquestSeasonStatisticsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingSeasonAwardTipsPanel = new WindowRes(typeof(QualifyingSeasonAwardTipsPanel), Common.Const.ConquestResPath + "Conquest/ConquestSeasonAwardTipsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingSeasonPanel = new WindowRes(typeof(QualifyingSeasonPanel), Common.Const.ConquestResPath + "Conquest/ConquestSeasonPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingSeasonRankPanel = new WindowRes(typeof(QualifyingSeasonRankPanel), Common.Const.ConquestResPath + "Conquest/ConquestSeasonRankPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingSeasonAwardPanel = new WindowRes(typeof(QualifyingSeasonAwardPanel), Common.Const.ConquestResPath + "Conquest/ConquestSeasonAwardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes QualifyingSeasonHistoryPanel = new WindowRes(typeof(QualifyingSeasonHistoryPanel), Common.Const.ConquestResPath + "Conquest/ConquestSeasonHistoryPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 老虎机系统
    /// <summary>
    /// The folder is spelled DiaLoser, while the type and the asset name are spelled DialLoser. A
    /// rename must keep the folder part as it stands. Passes 54.
    /// </summary>
    public static WindowRes DialLoserPanel = new WindowRes(typeof(DialLoserPanel), Common.Const.DialLoserResPath + "DiaLoser/DialLoserPanel", 54, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 梦幻夺宝界面
    /// <summary>
    /// Passes 53. This is the only screen in its region.
    /// </summary>
    public static WindowRes DialRichPanel = new WindowRes(typeof(DialRichPanel), Common.Const.DialRichAtlasResPath + "DialRich/DialRichPanel", 53, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 卡包系统

    /// <summary>
    /// Passes 34. GoldsteinExchangePanel and CellarPanel below share the CardBag folder and prefix
    /// and pass 0.
    /// </summary>
    public static WindowRes CardBagPanel = new WindowRes(typeof(CardBagPanel), Common.Const.CardBagResPath + "CardBag/CardBagPanel", 34, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes GoldsteinExchangePanel = new WindowRes(typeof(GoldsteinExchangePanel), Common.Const.CardBagResPath + "CardBag/GoldsteinExchangePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CellarPanel = new WindowRes(typeof(CellarPanel), Common.Const.CardBagResPath + "CardBag/CellarPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 土地兑换界面

    /// <summary>
    /// Passes 59. This is the only screen in its region.
    /// </summary>
    public static WindowRes FarmLandExchangePanel = new WindowRes(typeof(FarmLandExchangePanel), Common.Const.FarmLandExchangeResPath + "FarmLandExchange/FarmLandExchangePanel", 59, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 香蕉兑换界面
    
    /// <summary>
    /// Passes 52. It is built the same way as the land and steal exchange screens around it, each
    /// with its own prefix constant and folder.
    /// </summary>
    public static WindowRes BananaExchangePanel = new WindowRes(typeof(BananaExchangePanel), Common.Const.BananaExchangeResPath + "BananaExchange/BananaExchangePanel", 52, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 偷窃兑换界面

    /// <summary>
    /// Passes 60. This is the only screen in its region.
    /// </summary>
    public static WindowRes StealExchangePanel = new WindowRes(typeof(StealExchangePanel), Common.Const.StealExchangeResPath + "StealExchange/StealExchangePanel", 60, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 城市探索界面

    /// <summary>
    /// Passes 46. The four discovery screens that follow share the CityDiscovery folder and pass 0.
    /// </summary>
    public static WindowRes CityDiscoveryPanel = new WindowRes(typeof(CityDiscoveryPanel), Common.Const.CityDiscoveryResPath + "CityDiscovery/CityDiscoveryPanel", 46, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes DiscoveryEffectPanel = new WindowRes(typeof(DiscoveryEffectPanel), Common.Const.CityDiscoveryResPath + "CityDiscovery/DiscoveryEffectPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes DiscoveryAwardPanel = new WindowRes(typeof(DiscoveryAwardPanel), Common.Const.CityDiscoveryResPath + "CityDiscovery/DiscoveryAwardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes DiscoveryResultPanel = new WindowRes(typeof(DiscoveryResultPanel), Common.Const.CityDiscoveryResPath + "CityDiscovery/DiscoveryResultPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes DiscoveryTotalAwardPanel = new WindowRes(typeof(DiscoveryTotalAwardPanel), Common.Const.CityDiscoveryResPath + "CityDiscovery/DiscoveryTotalAwardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 金字塔界面
    /// <summary>
    /// Passes 56. The two reward entries below both point at the PyramidRewardPanel asset.
    /// </summary>
    public static WindowRes PyramidMapPanel = new WindowRes(typeof(PyramidMapPanel), Common.Const.PyramidResPath + "Pyramid/PyramidMapPanel", 56, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes PyramidRewardPanel = new WindowRes(typeof(PyramidRewardPanel), Common.Const.PyramidResPath + "Pyramid/PyramidRewardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// This entry has the same path as PyramidRewardPanel, but a different type,
    /// ActivityRewardPanel. The two fields share one asset and are registered under different
    /// classes.
    /// </summary>
    public static WindowRes ActivityRewardPanel = new WindowRes(typeof(ActivityRewardPanel), Common.Const.PyramidResPath + "Pyramid/PyramidRewardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 探宝界面
    /// <summary>
    /// Passes 49. This is the only screen in its region.
    /// </summary>
    public static WindowRes AreaTreasurePanel = new WindowRes(typeof(AreaTreasurePanel), Common.Const.AreaTreasureResPath + "AreaTreasure/AreaTreasurePanel", 49, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

	#region 点金手
	/// <summary>
	/// Passes 36. This line and its region markers are indented with tabs rather than spaces, which
	/// has no effect on behaviour.
	/// </summary>
	public static WindowRes GoldenTouchPanel = new WindowRes(typeof(GoldenTouchPanel), Common.Const.GoldenTouchResPath + "GoldenTouch/GoldenTouchPanel", 36, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

	#endregion
    #region 奖励界面
    /// <summary>
    /// The asset is placed in the CitySweep folder, but the prefix is SweepAwardPath, not the
    /// CitySystemAtlasResPath used by the other CitySweep entries.
    /// </summary>
    public static WindowRes SweepAwardPanel = new WindowRes(typeof(SweepAwardPanel), Common.Const.SweepAwardPath + "CitySweep/SweepAwardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 每日任务界面
    /// <summary>
    /// Passes 35. This is the only screen in its region.
    /// </summary>
    public static WindowRes DailyMissionPanel = new WindowRes(typeof(DailyMissionPanel), Common.Const.DailyMissionPath + "DailyMission/DailyMissionPanel", 35, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 充值奖励界面

    /// <summary>
    /// The prefix constant is named RechargeGive, while the folder, asset and type are named
    /// RechargeGift.
    /// </summary>
    public static WindowRes RechargeGiftPanel = new WindowRes(typeof(RechargeGiftPanel),Common.Const.RechargeGiveResPath+"RechargeGift/RechargeGiftPanel",0,UIEffectType.HideBottomMenu,UIEffectType.NoEffect);

    #endregion

    #region 世界地图界面

    /// <summary>
    /// The two tip screens here load from the BigMap folder directly, while RelicTipPanel near the
    /// top uses a BigMap/Relic subfolder.
    /// </summary>
    public static WindowRes NoPowerTipPanel = new WindowRes(typeof(NoPowerTipPanel), Common.Const.BigMapAtlasResPath + "BigMap/NoPowerTipPanel",0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes NoLevelTipPanel = new WindowRes(typeof(NoLevelTipPanel), Common.Const.BigMapAtlasResPath + "BigMap/NoLevelTipPanel",0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    #region 场景剧情界面
    /// <summary>
    /// ScenePlotPanel has its own region but uses the dialogue prefix, the Dialogue folder and
    /// HideLittleMap, matching the dialogue entries rather than the rest of the class.
    /// </summary>
    public static WindowRes ScenePlotPanel = new WindowRes(typeof(ScenePlotPanel), Common.Const.DialogueAtlasResPath + "Dialogue/ScenePlotPanel", 0, UIEffectType.HideLittleMap, UIEffectType.NoEffect);
    #endregion

    #region 副本达成界面
    /// <summary>
    /// Passes 0 like most entries. This is the only screen in its region.
    /// </summary>
    public static WindowRes FuBenCollectPanel = new WindowRes(typeof(FuBenCollectPanel), Common.Const.FuBenResPath + "FuBen/FuBenCollectPanel", 0,  UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 月卡系统界面
    /// <summary>
    /// Passes 0. This is the only screen in its region.
    /// </summary>
    public static WindowRes MonthCardPanel = new WindowRes(typeof(MonthCardPanel), Common.Const.MonthCardResPath + "MonthCard/MonthCardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 查看角色详情界面
    /// <summary>
    /// Passes 0. This is the only screen in its region.
    /// </summary>
    public static WindowRes CheckRoleDetailsPanel = new WindowRes(typeof(CheckRoleDetailsPanel), Common.Const.CheckRoleDetailsResPath + "CheckRoleDetails/CheckRoleDetailsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 重生之路界面
    /// <summary>
    /// Passes 65. The three CruciataShadow screens after it share the folder and pass 0.
    /// </summary>
    public static WindowRes CruciataShadowPanel = new WindowRes(typeof(CruciataShadowPanel), Common.Const.CruciataShadowAtlasResPath + "CruciataShadow/CruciataShadowPanel", 65, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CruciataShadowAddPanel = new WindowRes(typeof(CruciataShadowAddPanel), Common.Const.CruciataShadowAtlasResPath + "CruciataShadow/CruciataShadowAddPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CruciataShadowTipsPanel = new WindowRes(typeof(CruciataShadowTipsPanel), Common.Const.CruciataShadowAtlasResPath + "CruciataShadow/CruciataShadowTipsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes CruciataShadowOpenBoxPanel = new WindowRes(typeof(CruciataShadowOpenBoxPanel), Common.Const.CruciataShadowAtlasResPath + "CruciataShadow/CruciataShadowOpenBoxPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
    #region 角色更名界面

    /// <summary>
    /// Uses the shared OtherAtlasResPath prefix with a RenamedNotification folder.
    /// </summary>
    public static WindowRes RenamedNotificationPanel = new WindowRes(typeof(RenamedNotificationPanel), Common.Const.OtherAtlasResPath + "RenamedNotification/RenamedNotificationPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion

    /// <summary>
    /// Here the folder name itself ends in Panel (OnLineRwardPanel/OnLineRwardPanel), unlike the
    /// other entries, whose folders drop that suffix. The Rward spelling is used consistently in
    /// the field, the type, the prefix and the path.
    /// </summary>
    public static WindowRes OnLineRwardPanel = new WindowRes(typeof(OnLineRwardPanel), Common.Const.OnLineRwardAtlasResPath + "OnLineRwardPanel/OnLineRwardPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #region 比武玩法

    /// <summary>
    /// All six Contest screens use OtherAtlasResPath and the Contest folder, and all pass 0.
    /// </summary>
    public static WindowRes ContestPanel = new WindowRes(typeof(ContestPanel), Common.Const.OtherAtlasResPath + "Contest/ContestPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes ContestAuditionPanel = new WindowRes(typeof(ContestAuditionPanel), Common.Const.OtherAtlasResPath + "Contest/ContestAuditionPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes ContestSitePanel = new WindowRes(typeof(ContestSitePanel), Common.Const.OtherAtlasResPath + "Contest/ContestSitePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes ContestBetOnPanel = new WindowRes(typeof(ContestBetOnPanel), Common.Const.OtherAtlasResPath + "Contest/ContestBetOnPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes ContestTipsPanel = new WindowRes(typeof(ContestTipsPanel), Common.Const.OtherAtlasResPath + "Contest/ContestTipsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes ContestHallPanel = new WindowRes(typeof(ContestHallPanel), Common.Const.OtherAtlasResPath + "Contest/ContestHallPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion


    #region 新人周活动

    /// <summary>
    /// Passes 0. This is the only screen in its region.
    /// </summary>
    public static WindowRes NoobWeekPanel = new WindowRes(typeof(NoobWeekPanel), Common.Const.NoobWeekResPath + "NoobWeek/NoobWeekPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);

    #endregion
    #region 宝箱  
    /// <summary>
    /// The chest screen is registered under its own region but loads from the OutputGoto folder and
    /// prefix.
    /// </summary>
    public static WindowRes OpenTreasureChestsPanel = new WindowRes(typeof(OpenTreasureChestsPanel), Common.Const.OutputGotoAtlasResPath + "OutputGoto/OpenTreasureChestsPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

    #region 跨服界面
    /// <summary>
    /// PVPOpenInfoPanel is in the OtherAtlasResPath tree. The fair-play screens below sit in a
    /// FairPlaying folder nested inside this PVPOpenInfo folder.
    /// </summary>
    public static WindowRes PVPOpenInfoPanel = new WindowRes(typeof(PVPOpenInfoPanel), Common.Const.OtherAtlasResPath + "PVPOpenInfo/PVPOpenInfoPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    /// <summary>
    /// CommonRulePanel and BattleMatchPanel are grouped in this region but load from
    /// CommonAtlasResPath and a Common folder, not from the PVPOpenInfo tree.
    /// </summary>
    public static WindowRes CommonRulePanel = new WindowRes(typeof(CommonRulePanel), Common.Const.CommonAtlasResPath + "Common/CommonRulePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes BattleMatchPanel = new WindowRes(typeof(BattleMatchPanel), Common.Const.CommonAtlasResPath + "Common/BattleMatchPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion


    #region 公平竞技场
    /// <summary>
    /// The asset sits two folders deep, PVPOpenInfo/FairPlaying, under OtherAtlasResPath.
    /// </summary>
    public static WindowRes FairPlayingPanel = new WindowRes(typeof(FairPlayingPanel), Common.Const.OtherAtlasResPath + "PVPOpenInfo/FairPlaying/FairPlayingPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes FairPlayingStorePanel = new WindowRes(typeof(FairPlayingStorePanel), Common.Const.OtherAtlasResPath + "PVPOpenInfo/FairPlaying/FairPlayingStorePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion

	#region 新手掠夺活动
	/// <summary>
	/// This entry is indented with tabs rather than spaces. It passes 0 and is the only screen in
	/// its region.
	/// </summary>
	public static WindowRes NoviceRaidersPanel = new WindowRes(typeof(NoviceRaidersPanel), Common.Const.NoviceRaidersResPath + "NoviceRaiders/NoviceRaidersPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
	#endregion


    #region 镇妖塔界面
    /// <summary>
    /// Passes 66, the highest integer in this class. The four tower screens after it share the
    /// Tower folder and pass 0.
    /// </summary>
    public static WindowRes TowerPanel = new WindowRes(typeof(TowerPanel), Common.Const.TowerAtlasResPath + "Tower/TowerPanel", 66, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes TowerDungeonPanel = new WindowRes(typeof(TowerDungeonPanel), Common.Const.TowerAtlasResPath + "Tower/TowerDungeonPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes TowerBoxPanel = new WindowRes(typeof(TowerBoxPanel), Common.Const.TowerAtlasResPath + "Tower/TowerBoxPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes TowerBuffPanel = new WindowRes(typeof(TowerBuffPanel), Common.Const.TowerAtlasResPath + "Tower/TowerBuffPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    public static WindowRes TowerShopPanel = new WindowRes(typeof(TowerShopPanel), Common.Const.TowerAtlasResPath + "Tower/TowerShopPanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
    #endregion
}
