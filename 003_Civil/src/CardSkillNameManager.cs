using UnityEngine;

/// <summary>
/// Shows a skill's name at a UI point for a time (the "Name" label of its object).
/// </summary>
public class CardSkillNameManager : MonoBehaviour
{
	public static CardSkillNameManager Instance;
	public string Shown;
	public float HideAt;

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this) Instance = null;
	}

	public void ShowBySkillId(Vector3 pos, int skillId, float time)
	{
		BaseSkillData data = DATA.GetItemInFileById("baseSkill", skillId) as BaseSkillData;
		Shown = data == null ? skillId.ToString() : data.name;
		HideAt = Time.time + time;
		transform.localPosition = pos;
	}
}
