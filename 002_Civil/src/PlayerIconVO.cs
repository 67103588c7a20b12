/// <summary>
/// Read-only record of one player_icon table row. Id, icon id, type and data are copied in by
/// ParseXML, which returns the same instance so creation and parsing can be chained; every value
/// reads zero until then.
/// </summary>
public class PlayerIconVO
{
    private int id;

    private int iconId;

    private int type;

    private int data;

    public PlayerIconVO()
    {
    }

    public int Id
    {
        get
        {
            return this.id;
        }
    }

    public int IconId
    {
        get
        {
            return this.iconId;
        }
    }

    public int Type
    {
        get
        {
            return this.type;
        }
    }

    public int Data
    {
        get
        {
            return this.data;
        }
    }

    public PlayerIconVO ParseXML(Player_iconData xml)
    {
        this.id = xml.id;
        this.iconId = xml.icon_id;
        this.type = xml.type;
        this.data = xml.data;
        return this;
    }
}
