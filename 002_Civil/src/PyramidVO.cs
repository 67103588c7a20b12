/// <summary>
/// Server-sent state of one finished pyramid, keyed by position in PyramidDataManager.
/// </summary>
public class PyramidVO
{
    public PyramidVO()
    {
    }

    public int modelId { get; set; }

    public byte state { get; set; }
}
