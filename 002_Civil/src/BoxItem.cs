/// <summary>
/// Mutable state of one pyramid chest, keyed by its index in PyramidDataManager.
/// </summary>
public class BoxItem
{
    public BoxItem()
    {
    }

    public int modelId { get; set; }

    public int index { get; set; }

    public byte state { get; set; }
}
