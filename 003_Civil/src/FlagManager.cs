using UnityEngine;

/// <summary>
/// The bar over one unit: hp in grid steps, flowing numbers, status and skill texts and a
/// dialog bubble. Holds what it shows; the "Hp", "Text" and "Dialog" labels show it.
/// </summary>
public class FlagManager : MonoBehaviour
{
	public Puppet Target;
	public string[] Res;
	public int GridHp, BarPh, Hp, MaxHp, Depth;
	public string Number, SkillText, Dialog;
	public byte Status;

	public bool IsMainBuilding { get { return Target != null && Target.VO.IsMainBuilding; } }
	public float GetTargetX { get { return Target == null ? 0 : Target.Position.x; } }

	public void InitDate(Puppet target, string[] res, int gridHp, int barPh)
	{
		Target = target;
		Res = res;
		GridHp = gridHp;
		BarPh = barPh;
		UpdateHp(target.VO.CurHP, target.VO.MaxHp);
	}

	public void UpdateHp(int cur, int max)
	{
		Hp = cur;
		MaxHp = max;
		SetLabel("Hp", cur + "/" + max);
	}

	public void UpdateNumber(int value, byte type)
	{
		UpdateNumber(value.ToString(), type);
	}

	public void UpdateNumber(string value, int type)
	{
		Number = value;
	}

	public void UpdateAttrNumber(float value, string type)
	{
		Number = type + value;
	}

	public void UpdateStatus(byte status)
	{
		Status = status;
	}

	public void ShowSkillText(string text, int type)
	{
		SkillText = text;
		SetLabel("Text", text);
	}

	public void ShowDialog(string text)
	{
		Dialog = text;
		SetLabel("Dialog", text);
	}

	public void CloseDialog()
	{
		ShowDialog(null);
	}

	public void UpdateDepth(int depth)
	{
		Depth = depth;
	}

	void SetLabel(string name, string text)
	{
		Transform t = transform.Find(name);
		if (t != null && t.GetComponent<UILabel>() != null) t.GetComponent<UILabel>().text = text;
	}
}
