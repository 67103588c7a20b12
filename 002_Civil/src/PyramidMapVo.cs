/// <summary>
/// Read-only copy of one pyramid table row. Its id, level, rations, battles, next dungeon id and
/// output id are set only by ParseXml, and all read zero before that call. PyramidDataManager loads
/// one instance per row and keys it by Id.
/// </summary>
public class PyramidMapVo
{
    private int id;

    private int level;

    private int rations;

    private int battles;

    private int next_dun;

    private int output_id;

    public PyramidMapVo()
    {
    }

    public int Id
    {
        get
        {
            return this.id;
        }
    }

    public int Level
    {
        get
        {
            return this.level;
        }
    }

    public int Rations
    {
        get
        {
            return this.rations;
        }
    }

    public int Battles
    {
        get
        {
            return this.battles;
        }
    }

    public int Next_dun
    {
        get
        {
            return this.next_dun;
        }
    }

    public int Output_id
    {
        get
        {
            return this.output_id;
        }
    }

    public void ParseXml(PyramidData data)
    {
        this.id = data.id;
        this.level = data.level;
        this.rations = data.rations;
        this.battles = data.battles;
        this.next_dun = data.next_dun;
        this.output_id = data.output_id;
    }
}
