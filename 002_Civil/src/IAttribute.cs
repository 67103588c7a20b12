/// <summary>
/// Looks up an attribute value by its string type key.
/// </summary>
public interface IAttribute
{
    AttributeValueVo GetAttrValue(string type);
}
