using UnityEngine;

/// <summary>
/// A capture point on the war map: its owner colour and flag, the crowd counts of both sides, the
/// fighting and alert effects. A click hands its index to GangWarMap.JudianClick.
/// </summary>
public class GangWarPoint : MonoBehaviour
{
	public enum PointColor
	{
		None,
		Blue,
		Red,
	}

	public int index;
	long gangId;
	GangWarMap warMap;

	T Child<T>(string path) where T : Component
	{
		return transform.Find(path).GetComponent<T>();
	}

	void Start()
	{
		UIEventListener.Get(gameObject).onClick = go => warMap.JudianClick(index);
	}

	public void SetWarMap(GangWarMap map)
	{
		warMap = map;
	}

	public void SetLocIndex(int i)
	{
		index = i;
	}

	public void SetType(int type)
	{
		Child<UISprite>("Sprite_Point").spriteName = "gang_war_point_" + type;
	}

	public void SetColor(PointColor color)
	{
		Child<UISprite>("Sprite_Point").color = color == PointColor.Blue ? Color.blue : color == PointColor.Red ? Color.red : Color.white;
	}

	public void ChangeGangId(long id)
	{
		gangId = id;
	}

	public bool IsBelongMyGang()
	{
		return GlobalData.GangDataMng.IsMyGang(gangId);
	}

	public void ShowRenshu(int myCount, int enemyCount)
	{
		transform.Find("Top").gameObject.SetActive(true);
		Child<UILabel>("Top/Label_My").text = myCount.ToString();
		Child<UILabel>("Top/Label_Enemy").text = enemyCount.ToString();
	}

	public void HideTop()
	{
		transform.Find("Top").gameObject.SetActive(false);
	}

	/// <summary>
	/// The owner's name on the flag, in the owner's banner colour (colorId); no owner, no flag.
	/// </summary>
	public void SetFlagColor(listGangWarPoint data)
	{
		UILabel flag = Child<UILabel>("Label_Flag");
		flag.gameObject.SetActive(!string.IsNullOrEmpty(data.gangName));
		flag.text = data.gangName;
		Child<UISprite>("Sprite_Flag").spriteName = "gang_flag_" + data.colorId;
	}

	public void SetShining(bool shining)
	{
		transform.Find("Effect").gameObject.SetActive(shining);
	}

	public void HideEffect()
	{
		transform.Find("Effect").gameObject.SetActive(false);
		transform.Find("NoticeEffect").gameObject.SetActive(false);
	}

	public void ShowNoticeEffect(GameObject go)
	{
		go.transform.Find("NoticeEffect").gameObject.SetActive(true);
	}
}
