/// <summary>
/// One attribute's value, returned by IAttribute.GetAttrValue.
/// </summary>
public class AttributeValueVo
{
	public float TotalValue;

	public void SetTotalValue(AttributeValueVo vo, float value)
	{
		vo.TotalValue = value;
	}
}
