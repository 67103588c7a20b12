/// <summary>
/// Plain fields describing one output icon: id, name, icon, quality color and type.
/// </summary>
public class OutPutIconVo
{
    public int id;

    public string name;

    public string iconName;

    public string qualityColor;

    public OutputType outputType;

    public byte quality;
}
