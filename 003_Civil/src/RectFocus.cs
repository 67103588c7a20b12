using UnityEngine;

/// <summary>
/// A black cover over the screen (the UITexture beside it) with a hole that shrinks onto a point:
/// Focus starts it, the subclass draws the hole each frame. The texture is the screen at ratio scale.
/// </summary>
public class RectFocus : MonoBehaviour
{
	protected int targetX;
	protected int targetY;
	protected int width;
	protected int height;
	protected bool go;
	protected float scale;
	protected float speed = 10f;
	protected float ratio = 0.25f;
	protected Texture2D texture;
	protected Color black_color = Color.black;
	protected Color blank_color = Color.clear;
	protected OldRect old;

	void Awake()
	{
		width = (int)(Screen.width * ratio);
		height = (int)(Screen.height * ratio);
		texture = new Texture2D(width, height);
		GetComponent<UITexture>().mainTexture = texture;
	}

	public void Focus(int x, int y, int min, int max)
	{
		gameObject.SetActive(true);
		targetX = (int)(x * ratio);
		targetY = (int)(y * ratio);
		scale = max * ratio;
		old = null;
		go = true;
	}

	protected Color[] getfillRect(int w, int h, Color color)
	{
		Color[] colors = new Color[w * h];
		for (int i = 0; i < colors.Length; i++)
			colors[i] = color;
		return colors;
	}
}

/// <summary>The last frame's pixels of a focus and the size they were drawn at.</summary>
public class OldRect
{
	public int x;
	public Color[] colors;

	public void Revert(Color color)
	{
		for (int i = 0; i < colors.Length; i++)
			colors[i] = color;
	}
}
