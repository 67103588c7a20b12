using UnityEngine;

/// <summary>
/// One stone slot (prefab UI/StoneMatrix/StoneMatrixStoneEntity): in the formation State is 0 locked,
/// 1 open and empty, 2 holding a stone; in the compose screen Has tells whether the slot holds a stone.
/// </summary>
public class StoneMatrixEntity : MonoBehaviour
{
	public int State { get; private set; }
	public bool Has { get; private set; }
	public int ItemModelId { get; private set; }
	public int Level { get; private set; }
	public int StoneType { get; private set; }

	public void SetMount(Transform mount)
	{
		transform.parent = mount;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
	}

	public void Lock(int type)
	{
		State = 0;
		Show(0);
		Part("Sprite_Lock").SetActive(true);
	}

	public void UnLock()
	{
		State = 1;
		Show(0);
	}

	public void ZhenfaGetIn(int modelId)
	{
		State = 2;
		Show(modelId);
	}

	public void ZhenfaGetOut()
	{
		if (State == 2) State = 1;
		Show(0);
	}

	public void HechengGetIn(int modelId)
	{
		Has = true;
		gameObject.SetActive(true);
		Show(modelId);
	}

	public void HeChengGetOut()
	{
		Has = false;
		Show(0);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the stone's icon and symbol (as the bag rows draw them), or nothing for 0.
	/// </summary>
	private void Show(int modelId)
	{
		ItemModelId = modelId;
		Law_stone_attrData data = modelId == 0 ? null : GlobalData.StoneDataMng.GetData(modelId);
		Level = data == null ? 0 : data.level;
		StoneType = data == null ? 0 : data.runeType;
		Part("Sprite_Lock").SetActive(false);
		Part("Sprite_Icon").SetActive(data != null);
		if (data != null)
		{
			string bg, icon;
			StoneMatrixBagItem.GetMatrixStoneSprite(data, out bg, out icon);
			Part("Sprite_Icon").GetComponent<UISprite>().spriteName = bg;
			Part("Sprite_Icon/Sprite_IconFuHao").GetComponent<UISprite>().spriteName = icon;
		}
	}

	private GameObject Part(string path)
	{
		return transform.Find(path).gameObject;
	}
}

/// <summary>
/// The booster powder button of the compose screen: a short press adds one, a long one adds for the time held.
/// </summary>
public class StoneMatrixFenClick : MonoBehaviour
{
	protected StoneMatrixHecheng hecheng;
	private float pressTime;

	public void SetMatrixHecheng(StoneMatrixHecheng matrixHecheng)
	{
		hecheng = matrixHecheng;
	}

	void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			pressTime = Time.time;
			return;
		}
		float held = Time.time - pressTime;
		if (held < 0.5f) Click(); else Press(held);
	}

	protected virtual void Click() { hecheng.ClickZhenshifenCao(); }
	protected virtual void Press(float time) { hecheng.PressZhenshifenCao(time); }
}

/// <summary>
/// The take-off button of the booster powder: the same presses, taking powder away.
/// </summary>
public class StoneMatrixFenMinusClick : StoneMatrixFenClick
{
	protected override void Click() { hecheng.ClickMinusZhenshifen(); }
	protected override void Press(float time) { hecheng.PressMinusZhenshiFen(time); }
}

/// <summary>
/// One row of the formation's attribute list: the summed attribute's name and value.
/// </summary>
public class StoneMatrixzhenfaItem : MonoBehaviour
{
	private StoneMatrixDescription description;

	public GameObject effectGo { get { return transform.Find("Effect").gameObject; } }

	public StoneMatrixDescription data
	{
		get { return description; }
		set
		{
			description = value;
			transform.Find("Label_Name").GetComponent<UILabel>().text = value.Name;
			transform.Find("Label_Value").GetComponent<UILabel>().text = value.isPercent ? "+" + System.Math.Round(value.value * 100, 2) + "%" : "+" + value.value;
		}
	}

	public void PlayEffect()
	{
		effectGo.SetActive(false);
		effectGo.SetActive(true);
	}
}
