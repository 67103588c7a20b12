using System.Collections;
using UnityEngine;

/// <summary>Whose role walks the big map (the number CITY_CHANGE carries): the player's own or a shop walker.</summary>
public enum RoleControlType
{
	MAIN_ROLE,
	FOOTSTORE_ROLE
}

/// <summary>
/// A role on the big map. SetPath walks it along the shortest road (CityMapManager) from city to city at
/// a steady speed; at each city reached it broadcasts CITY_CHANGE (city id, RoleId, RoleType). A city
/// that no road reaches leaves it where it is.
/// </summary>
public class CityRoleControl : MonoBehaviour
{
	public RoleControlType RoleType;
	public int RoleId;
	public float speed = 300f;

	public bool IsMoving { get; private set; }
	public int End { get; private set; }

	public void SetPath(int start, int end)
	{
		string[] passed = CityMapManager.Instance.FindWayStrings(start, end);
		if (passed == null || passed.Length == 0)
			return;
		StopAllCoroutines();
		End = end;
		IsMoving = true;
		StartCoroutine(Walk(passed, end));
	}

	private IEnumerator Walk(string[] passed, int end)
	{
		for (int i = 1; i <= passed.Length; i++)
		{
			int city = i < passed.Length ? int.Parse(passed[i]) : end;
			Vector3 target = BigMapCoordinate.Map[GlobalData.CitySystemVo.CityDictionary[city].BaseData.coordinate_id];
			while (transform.localPosition != target)
			{
				Vector3 way = target - transform.localPosition;
				float step = speed * Time.deltaTime;
				transform.localPosition = way.magnitude <= step ? target : transform.localPosition + way.normalized * step;
				yield return null;
			}
			IsMoving = i < passed.Length;
			Messenger.Broadcast<object, object, object>(CitySystemModuleEvent.CITY_CHANGE.ToString(), city, RoleId, (int)RoleType);
		}
	}
}
