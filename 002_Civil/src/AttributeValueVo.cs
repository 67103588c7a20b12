/// <summary>
/// One attribute's value, returned by IAttribute.GetAttrValue.
/// </summary>
public class AttributeValueVo
{
}
