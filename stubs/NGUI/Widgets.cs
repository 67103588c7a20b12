// Small replacement of the NGUI toolkit, written from the game's callers: widgets and panels hold the
// values set on them (text, sprite name, colour, size, depth...); there is no renderer and no atlas art.
using System.Collections.Generic;
using UnityEngine;

public partial class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int width = 100;
	public int height = 100;
	public int depth;

	public float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}

	// Sizes the widget to w x h with its bottom-left corner at (x, y) in the parent's space.
	public void SetRect(float x, float y, float w, float h)
	{
		Vector2 f = PivotFraction(pivot);
		width = Mathf.RoundToInt(w);
		height = Mathf.RoundToInt(h);
		transform.localPosition = new Vector3(x + f.x * w, y + (1f - f.y) * h, transform.localPosition.z);
	}

	// No art to measure: the size stays as set.
	public void MakePixelPerfect() { }

	// Where the pivot sits in the rectangle: x from the left edge, y from the top edge, both 0..1.
	internal static Vector2 PivotFraction(Pivot p)
	{
		int i = (int)p;
		return new Vector2((i % 3) * 0.5f, (i / 3) * 0.5f);
	}
}

public partial class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	public Type type = Type.Simple;
	public Flip flip = Flip.Nothing;
	public float fillAmount = 1f;
	public Vector4 border;
}

// The atlas a sprite takes its art from; there is no art, so it only stands for one.
public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName = "";
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
}

public partial class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	[SerializeField] string mText = "";
	public int fontSize = 16;

	/// <summary>The label's text; null is kept as "", as NGUI does.</summary>
	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}
	public Overflow overflowMethod = Overflow.ShrinkContent;
}

public partial class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	public int depth;
	public Vector2 clipOffset;
	// Centre (x, y) and size (z, w) of the clipped area before the offset.
	public Vector4 baseClipRegion = new Vector4(0f, 0f, 300f, 200f);

	public Vector4 clipRange
	{
		get { return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); }
	}
	public float width { get { return baseClipRegion.z; } }
	public float height { get { return baseClipRegion.w; } }

	public void SetRect(float x, float y, float width, float height)
	{
		baseClipRegion = new Vector4(x, y, width, height);
	}

	// One above the highest depth of the live panels.
	public static int nextUnusedDepth
	{
		get
		{
			int max = int.MinValue;
			foreach (UIPanel p in FindObjectsOfType<UIPanel>()) max = Mathf.Max(max, p.depth);
			return max == int.MinValue ? 0 : max + 1;
		}
	}
}

public partial class UIRoot : MonoBehaviour
{
}

// Keeps the lines added to a chat box (the newest last) and writes them to its label, one a line; the label
// is the first one in its children unless one is set, as NGUI finds it.
public partial class UITextList : MonoBehaviour
{
	public UILabel textLabel;
	public List<string> lines = new List<string>();

	public void Add(string text)
	{
		lines.Add(text);
		if (lines.Count > 100) lines.RemoveAt(0);
		if (textLabel == null) textLabel = GetComponentInChildren<UILabel>();
		if (textLabel != null) textLabel.text = string.Join("\n", lines);
	}
}
