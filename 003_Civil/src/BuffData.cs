/// <summary>
/// Buff event payload: target unit id, buff id, name and cd value.
/// </summary>
public class BuffData
{
    public int targetId;
    public int buffId;
    public string buffName;
    public float cd;
}
