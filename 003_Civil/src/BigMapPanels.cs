using UnityEngine;

/// <summary>The fog over the big map: each city group's cloud, a child named by the group id, shows while the group is closed.</summary>
public class FogOfWarPanel : MonoBehaviour
{
	public void Init()
	{
		foreach (CitySystemGroupVo group in GlobalData.CitySystemVo.CityGroupDictionary.Values)
		{
			Transform cloud = transform.Find(group.GroupId.ToString());
			if (cloud != null)
				cloud.gameObject.SetActive(!group.IsOpen);
		}
	}
}

/// <summary>The big map's background, dragged through its camera (the city markers forward their drags to it).</summary>
public class BigMapBackgroundPanel : MonoBehaviour
{
	public UIDraggableCamera DraggableCamera
	{
		get { return GetComponentInChildren<UIDraggableCamera>(); }
	}
}

/// <summary>The big map's city-group layer; its entity holds the unlock of a newly explored group until a pass effect shows it.</summary>
public class SceneCityGroupPanel : MonoBehaviour
{
	public CityGroupEntity cityGroupEntity;
}

public class CityGroupEntity : MonoBehaviour
{
	public bool hasChangeBtn;

	public void ShowUnLockEffect()
	{
		Transform effect = transform.Find("UnLockEffect");
		if (effect != null)
			effect.gameObject.SetActive(true);
	}
}
