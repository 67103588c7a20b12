/*
 * Draws a tracked path with two LineRenderers: a body along the points and a short header segment
 * at the end. DrawTrack skips drawing when always is false and ShowPath is off. With four points
 * or fewer both lines are cleared. Non-standard input is remapped so source x and y become world z
 * and x at height 0.2.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathTrackUtility : MonoBehaviour
{
    private LineRenderer body;
    private LineRenderer header;
    public bool ShowPath = false;

    private void Awake()
    {
        header = transform.Find("header").GetComponent<LineRenderer>();
        body = transform.Find("body").GetComponent<LineRenderer>();
    }

    /// <summary>
    /// Empties both lines by setting their vertex counts to zero.
    /// </summary>
    public void Clear()
    {
        header.SetVertexCount(0);
        body.SetVertexCount(0);
    }

    /// <summary>
    /// The case depends on the final segment length d. If d &gt; 0.3, the body keeps every point,
    /// but its last vertex is pulled back to 0.2 short of the end; for d = 1 it lies 0.8 past the
    /// second-to-last point. If d &lt; 0.2, the body ends near the last point farther than 0.2 from
    /// the end. Between 0.2 and 0.3 the body drops only the last point.
    /// </summary>
    private void draw(List<Vector3> source,bool standard=true)
    {
        var count = source.Count;
        if (count > 4)
        {
            var path = source;
            if (!standard)
            {
                path = new List<Vector3>();
                for (var i = 0; i < source.Count; i++)
                {
                    // Swaps source x and y into the XZ plane at a fixed height of 0.2.
                    path.Add(new Vector3(source[i].y, 0.2f, source[i].x));
                }
            }

            var end = path[count - 1];
            var distanceOffset = Vector3.Distance(end, path[count - 2]);
            if (distanceOffset > 0.3f)
            {
                body.SetVertexCount(count);
                int len = count - 1, m = 0, j = 0;
                while (m < len)
                {
                    body.SetPosition(j, path[m]);
                    m++;
                    j++;
                }
                var mid = Vector3.MoveTowards(path[len - 1], path[len], distanceOffset - 0.2f);
                body.SetPosition(len, mid);
            }
            else if (distanceOffset < 0.2f)
            {
                // len is the index of the last point more than 0.2 from the end, or 0 if there is
                // none; if that gap exceeds 0.3 the body stops 0.2 short of the end, otherwise it
                // runs to path[len].
                int len = this.findHeaderPos(path, 0.2f), m = 0, j = 0;

                distanceOffset = Vector3.Distance(path[len], end);
                if (distanceOffset > 0.3f)
                {
                    body.SetVertexCount(len + 1);
                    while (m < len)
                    {
                        body.SetPosition(j, path[m]);
                        m++;
                        j++;
                    }
                    var mid = Vector3.MoveTowards(path[len], end, distanceOffset - 0.2f);
                    body.SetPosition(len, mid);
                }
                else
                {
                    drawLine(path, body, 0, len + 1);
                }
            }
            else
            {
                drawLine(path, body, 0, count - 1);
            }
            // The header runs from the last point more than 0.5 from the end to the end itself.
            var headLen = findHeaderPos(path, 0.5f);
            var headList = new List<Vector3>();
            headList.Add(path[headLen]);
            headList.Add(end);
            drawLine(headList, header);
        }
        else
        {
            header.SetVertexCount(0);
            body.SetVertexCount(0);
        }
    }

    /// <summary>
    /// always defaults to true, so callers must pass false for ShowPath to have any effect.
    /// </summary>
    public void DrawTrack(List<Vector3> source,bool standard=true, bool always = true)
    {
        if (!always && !ShowPath) return;
        draw(source,standard);
    }

    /// <summary>
    /// lineRender Point Count
    /// </summary>
    private void drawLine(List<Vector3> path, LineRenderer line, int s = 0, int e = 0)
    {
        // e = 0 means the whole list; otherwise indices s to e-1 are drawn, so s = 0 and e = 5
        // draws five points.
        var len = e == 0 ? path.Count : e - s;
        var end = e == 0 ? path.Count : e;

        line.SetVertexCount(len);
        int k = s, m = 0;
        while (k < end)
        {
            line.SetPosition(m, path[k]);
            k++;
            m++;
        }
    }

    /// <summary>
    /// 检查是否大于header
    /// </summary>
    /// <returns></returns>
    private int findHeaderPos(List<Vector3> path, float dis)
    {
        // Scans back from the second-to-last point and returns the first index farther than dis
        // from the last point, or 0 if none is.
        for (var n = path.Count - 2; n >= 0; n--)
        {
            if (Vector3.Distance(path[path.Count - 1], path[n]) > dis)
            {
                return n;
            }
        }
        return 0;
    }
}
