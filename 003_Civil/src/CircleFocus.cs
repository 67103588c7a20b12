/*
 * Draws a full-screen black texture with a transparent circle that shrinks over time to focus on a
 * point. Update lowers the radius by speed each frame while go is set, and redraws through
 * fillCircle. It hides the object once the radius reaches min_radius.
 */
using UnityEngine;

public class CircleFocus : RectFocus
{
    public Camera UICamera;
    private int min_radius;

    public CircleFocus()
    {

    }

    public void Focus(GameObject obj)
    {
        Vector3 screenPos = UICamera.WorldToScreenPoint(obj.transform.position);
        // Converts the object's position to screen pixels with UICamera and focuses there,
        // starting at radius 800 and shrinking to 50.
        Focus((int)screenPos.x, (int)screenPos.y, 50, 800);
    }

    private void focus(int x, int y, int min, int max)
    {
        gameObject.SetActive(true);
        targetX = x;
        targetY = y;
        min_radius = min;
        go = true;
        scale = max;
    }

    public void Erasure(int x, int y, int radius)
    {
        // The coordinates and radius are scaled by ratio before any texture work.
        erasure((int)(x * ratio), (int)(y * ratio), (int)(radius * ratio));
    }

    private void erasure(int x, int y, int radius)
    {
        Color[] colors = getFillCircle(x, y, radius);
        texture.SetPixels(0, 0, width, height, colors);
        texture.Apply();
    }

    void Update()
    {
        // scale starts at the max radius and drops by speed per frame; for example, max 800 and
        // speed 50 draw 800, 750 and so on down to 100, then 50 fails the test and the object is
        // deactivated.
        if (go)
        {
            if (scale > min_radius)
            {
                fillCircle((int)scale);
                scale -= speed;
            }
            else
            {
                go = false;
                gameObject.SetActive(false);
            }
        }
    }

    private Color[] getFillCircle(int x, int y, int r)
    {
        Vector2 center = new Vector2(x, y);
        Vector2 point = new Vector2();
        // Starts from an all-black buffer and clears every pixel within distance r of the centre.
        Color[] colors = getfillRect(width, height, black_color);
        int index = 0;
        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                // Row-major index into the texture: with width 4, pixel (i=1, j=2) is 2*4+1 = 9.
                index = j * width + i;
                point.x = i;
                point.y = j;
                if (Vector2.Distance(center, point) <= r)
                {
                    colors[index] = blank_color;
                }
            }
        }
        return colors;
    }

    private void fillCircle(int r)
    {
        if (old != null)
        {
            // old.x holds the last drawn radius, so an unchanged radius skips the full per-pixel
            // rebuild.
            if (old.x == r)
            {
                return;
            }
            old.Revert(black_color);
            texture.SetPixels(0, 0, width, height, old.colors);
        }
        if (old == null)
        {
            old = new OldRect();
        }
        old.x = r;
        old.colors = getFillCircle(targetX, targetY, r);
        texture.SetPixels(0, 0, width, height, old.colors);
        texture.Apply();
    }
}
