using System.Collections.Generic;

/// <summary>A commander's attributes by id (CheckRoleDetailsVo.ChekStrategosAttrs).</summary>
public class AttributeVo
{
	private Dictionary<string, AttributeValueVo> attrs = new Dictionary<string, AttributeValueVo>();

	public AttributeValueVo GetAttributeValueVo(string attrId)
	{
		AttributeValueVo vo;
		if (!attrs.TryGetValue(attrId, out vo))
			attrs[attrId] = vo = new AttributeValueVo();
		return vo;
	}
}

/// <summary>One stone-matrix attribute as a description lists it: name, summed value, percent or not.</summary>
public class StoneMatrixDescription
{
	public string Name;
	public float value;
	public bool isPercent;
	public int id;
	public int attrType;
	public bool isChange;
}
