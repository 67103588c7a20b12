using UnityEngine;

/// <summary>
/// The battle guide's pointers. Each holds what it shows and is active while it shows it.
/// </summary>
public class TrackEffect : MonoBehaviour
{
	public Vector3 Start, End;
	public Vector2 Size;
	public bool Loop, Playing;

	public void Play(Vector3 start, Vector3 end, Vector2 size, bool loop)
	{
		Start = start;
		End = end;
		Size = size;
		Loop = loop;
		Playing = true;
	}

	public void Stop()
	{
		Playing = false;
	}
}

/// <summary>Darkens the screen but for two holes (index 1 and 2).</summary>
public class CircleMaskEffect : MonoBehaviour
{
	public readonly Vector2[] Pos = new Vector2[3], Size = new Vector2[3];

	public void Show(int index, Vector2 pos, Vector2 size)
	{
		Pos[index] = pos;
		Size[index] = size;
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}

/// <summary>A tip bubble at a screen point, its tail left or right.</summary>
public class TipDialogGuide : MonoBehaviour
{
	public Vector2 Pos;
	public string Content;
	public bool IsLeft;

	public void Show(Vector2 pos, string content, bool isLeft)
	{
		Pos = pos;
		Content = content;
		IsLeft = isLeft;
		transform.Find("Label").GetComponent<UILabel>().text = content;
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}

/// <summary>A frame round a spot with a talk bubble beside it.</summary>
public class SelectRectEffect : MonoBehaviour
{
	public Vector3 Pos;
	public Vector2 Size;
	public string Talk;
	public bool IsLeft;

	public void Show(Vector3 pos, Vector2 size, string talk, bool isLeft)
	{
		Pos = pos;
		Size = size;
		Talk = talk;
		IsLeft = isLeft;
		transform.Find("Label").GetComponent<UILabel>().text = talk;
		gameObject.SetActive(true);
	}

	public void Hid()
	{
		gameObject.SetActive(false);
	}
}
