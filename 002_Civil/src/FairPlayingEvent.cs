/// <summary>
/// UPDATE_FAIR_PLAY_EMBATTLE is 0 and CG_UPDATE_FAIR_PLAY_STRATEGOS is 1; both later names alias 0.
/// </summary>
public enum FairPlayingEvent
{
    UPDATE_FAIR_PLAY_EMBATTLE,          //兵法试炼请求更新上阵武将的武将

    CG_UPDATE_FAIR_PLAY_STRATEGOS,      //兵法试炼请求更新上阵武将的锦囊    
    CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO = UPDATE_FAIR_PLAY_EMBATTLE,
    SetEmbattleListView = CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO,
}
