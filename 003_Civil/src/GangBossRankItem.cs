/*
 * Renders one row of the gang boss damage ranking, used both by the ranking list and as the
 * player's own row. Ranks 1 to 3 show a medal sprite and hide the number label, and other ranks
 * show the number as text.
 */
using Civil.Data.Scene;

public class GangBossRankItem : UIItemRenderer
{
    UISprite icon;
    UILabel rank;
    UILabel playerName;
    UILabel attackCount;
    UILabel hitCount;

    protected override void Awake()
    {
        base.Awake();
        this.Initialize();
    }

    public override void Initialize()
    {
        this.icon = this.Find("SpriteIcon") as UISprite;
        this.rank = this.Find("Rank") as UILabel;
        this.playerName = this.Find("PlayerName") as UILabel;
        this.attackCount = this.Find("AttackCount") as UILabel;
        this.hitCount = this.Find("HitCount") as UILabel;
    }

    protected override void CommitData()
    {
        base.CommitData();
        this.SetData(this.mData as listGangBossRank);
    }

    public void SetData(listGangBossRank data)
    {
        if (data == null)
        {
            return;
        }
        // Any rank of 3 or less takes the sprite path, so a rank of 0 or below also hides the
        // label and uses its number text as the sprite name.
        bool isSpecial = data.rank <= 3;
        this.icon.gameObject.SetActive(isSpecial);
        this.rank.gameObject.SetActive(!isSpecial);
        if (isSpecial)
        {
            this.icon.spriteName = GetRank(data.rank);
        }
        else
        {
            this.rank.text = GetRank(data.rank);
        }

        this.playerName.text = data.name;
        this.attackCount.text = data.attackCount.ToString();
        // The last column shows harmValue.
        this.hitCount.text = data.harmValue.ToString();
    }

    private string GetRank(int rank)
    {
        switch (rank)
        {
            case 1:
                return "icon-diyiming";
            case 2:
                return "icon-dierming";
            case 3:
                return "icon-disanming";
            default:
                return rank.ToString();
        }
    }
}
