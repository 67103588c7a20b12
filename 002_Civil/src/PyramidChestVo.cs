/// <summary>
/// Read-only copy of one pyramid_chest table row: id, index, level and output id, filled by
/// ParseXml. PyramidDataManager keys these by Id, and every value reads zero until ParseXml runs.
/// </summary>
public class PyramidChestVo
{
    private int id;

    private int index;

    private int level;

    private int output_id;

    public PyramidChestVo()
    {
    }

    public int Id
    {
        get
        {
            return this.id;
        }
    }

    public int Index
    {
        get
        {
            return this.index;
        }
    }

    public int Level
    {
        get
        {
            return this.level;
        }
    }

    public int Output_id
    {
        get
        {
            return this.output_id;
        }
    }

    public void ParseXml(Pyramid_chestData data)
    {
        this.id = data.id;
        this.index = data.index;
        this.level = data.level;
        this.output_id = data.output_id;
    }
}
