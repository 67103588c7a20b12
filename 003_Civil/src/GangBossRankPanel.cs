/*
 * Shows the gang boss damage ranking: a scrolling list filled from
 * GlobalData.GangBossDataMng.BossRankList and a separate row for the player's own entry. Show
 * requests the ranking and redraws at once from the cached list. The rank reply calls UpdateData
 * again through the listener registered in Initialize and removed in Dispose.
 */
using System.Collections.Generic;
using Civil.Data.Scene;

public class GangBossRankPanel : DomamolDialogBase
{
    private UILabel labelTitle;
    private UIButton closeBtn;

    private UILabel rankTitle;
    private UILabel playerNameTitle;
    private UILabel attackCountTitle;
    private UILabel hitCountTitle;
    private UnityEngine.GameObject gangItemPrefab;
    private UIListContent singleList;
    private GangBossRankItem selfRankItem;

    private List<object> rankDataList = new List<object>();

    protected override void Initialize()
    {
        base.Initialize();
        this.labelTitle = this.Find("Label_Title") as UILabel;
        this.closeBtn = this.Find("Button_Back") as UIButton;

        this.rankTitle = this.Find("RankTitle") as UILabel;
        this.playerNameTitle = this.Find("PlayerNameTitle") as UILabel;
        this.attackCountTitle = this.Find("AttackCountTitle") as UILabel;
        this.hitCountTitle = this.Find("HitCountTitle") as UILabel;
        this.gangItemPrefab = this.Find("item") as UnityEngine.GameObject;
        this.singleList = this.Find("ScrollViewContent") as UIListContent;

        // The own-rank row is a clone of the list template, placed at the template's position
        // under the same parent, with its own GangBossRankItem.
        UnityEngine.GameObject itemObj = NGUITools.AddChild(this.gangItemPrefab.transform.parent.gameObject, this.gangItemPrefab);
        itemObj.transform.localPosition = this.gangItemPrefab.transform.localPosition;
        this.selfRankItem = NGUITools.AddMissingComponent<GangBossRankItem>(itemObj);
        this.selfRankItem.Initialize();

        this.labelTitle.text = LS.Str("gang_boss_rank_title");
        this.rankTitle.text = LS.Str("gang_boss_rank_column_1");
        this.playerNameTitle.text = LS.Str("gang_boss_rank_column_2");
        this.attackCountTitle.text = LS.Str("gang_boss_rank_column_3");
        this.hitCountTitle.text = LS.Str("gang_boss_rank_column_4");
        this.labelTitle.text = LS.Str("gang_boss_rank_title"); 

        UIEventListener.Get(this.closeBtn.gameObject).onClick = Close;
        Messenger.AddListenerProtocol(((int)ProtocolEnum.GC_GET_GANG_BOSS_RANK_1004).ToString(), OnUpdateData);
        // The list builds rows from the template with GangBossRankItem, whose CommitData hands
        // each element to SetData.
        this.singleList.ComType = typeof(GangBossRankItem);
        this.singleList.ItemRenderer = this.gangItemPrefab;
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListenerProtocol(((int)ProtocolEnum.GC_GET_GANG_BOSS_RANK_1004).ToString(), OnUpdateData);
    }

    protected override void Show()
    {
        base.Show();
        //播放开启音效
        AudioManager.Play(AudioEnum.Audio_Popup_Window);

        C2078_CG_GET_GANG_BOSS_RANKS_1003 proto = new C2078_CG_GET_GANG_BOSS_RANKS_1003();
        NetService.Send(proto);

        this.UpdateData();
    }

    public void UpdateData()
    {
        this.rankDataList.Clear();
        listGangBossRank[] rankList = GlobalData.GangBossDataMng.BossRankList;
        if (rankList != null)
        {

            // Entries are copied into a new ListCollection on each update, so the list shows the
            // current cached array, and a null array clears it.
            ListCollection rankListData = new ListCollection();
            for (int i = 0; i < rankList.Length; i++)
            {
                rankListData.Add(rankList[i]);
            }
            this.singleList.DataProvider = rankListData;
        }

        else
        {
            this.singleList.DataProvider = null;
        }

        // The own row is hidden when the cache has no entry for the player's id; SetData ignores
        // null, so the hidden row keeps its old text.
        listGangBossRank selfInfo = GlobalData.GangBossDataMng.GetRankInfoByPlayerId(GlobalData.PlayerVo.playerId);
        this.selfRankItem.SetData(selfInfo);
        this.selfRankItem.gameObject.SetActive(selfInfo !=null);
    }

    private void OnUpdateData(object val)
    {
        this.UpdateData();
    }


}
