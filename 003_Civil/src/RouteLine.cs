/*
 * RouteLine draws a route as a stream of markers moving from its origin along local forward for
 * Distance units. Each marker is a RouteColorEffect that shows either a red or a green child.
 * Every LateUpdate the line moves each marker by its own elapsed time and hides those past
 * ShowTime. Markers whose time reaches LifeTime go to a pool of at most three, and extras are
 * destroyed. A new marker is launched whenever the youngest one is at least one interval old.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RouteColorEffect:MonoBehaviour
{
    public float MoveSpeed = 1;
    bool isRed = true;
    public float time = 0;

    Transform redTrs;
    Transform greedTrs;

    void Awake()
    {
        // Both children are looked up by direct name; if either is missing, SelectColor never
        // changes anything.
        redTrs = transform.FindChild("hong");
        greedTrs = transform.FindChild("lu");

        // isRed starts true, so passing false gets past the equality check and every marker starts
        // green.
        SelectColor(!isRed);
    }

    public void Set(Vector3 from, Vector3 to)
    {
        // Each call both advances the marker's clock and places it, so it must run once per frame.
        // Example: speed 3 and time 2 put it 6 units along, capped at to.
        time += Time.deltaTime;
        Vector3 pos = Vector3.MoveTowards(from, to, time * MoveSpeed);
        transform.localPosition = pos;
    }

    public void SelectColor(bool red)
    {
        if (isRed == red|| redTrs == null|| greedTrs == null)
        {
            return;
        }

        isRed = red;
        redTrs.gameObject.SetActive(red);
        greedTrs.gameObject.SetActive(!red);
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
    public void Show()
    {
        this.gameObject.SetActive(true);
    }
}

public class RouteLine:MonoBehaviour
{
    public float MoveSpeed = 3;
    public float LaunchIntervalTime = 0.1f;
    public float Distance = 10;
    public GameObject obj;

    /// <summary>
    /// 在有效时间后，不显示
    /// </summary>
    float LifeTime;
    /// <summary>
    /// 达到此时间后，不再显示
    /// </summary>
    float ShowTime;

    /// <summary>
    /// 是否为第一阵容
    /// </summary>
    bool red = false;

    Vector3 from = Vector3.zero;
    Vector3 to = Vector3.forward;
    List<RouteColorEffect> showList = new List<RouteColorEffect>();
    List<RouteColorEffect> hiddList = new List<RouteColorEffect>();
    public void SetInfo(float  dis,float speed, float intervalDis)
    {
        Distance = dis;
        MoveSpeed = speed;
        // Example: dis 10, speed 3 and interval 1 give a launch every 0.333 s, a LifeTime of 3.333
        // s and an end point of (0, 0, 10).
        LaunchIntervalTime = intervalDis / speed;

        LifeTime = dis / speed;
        to = Vector3.forward * dis;
    }

    public void SetShowDis(float dis)
    {
        // ShowTime is when a marker reaches dis, and markers older than that are hidden.
        ShowTime = dis  / MoveSpeed;
    }

    public void SelectColor(bool isRed)
    {
        red = isRed;
    }

    void LateUpdate()
    {
        RouteColorEffect v = null;
     
        float maxTime = -1;

        // The loop runs backwards so that RemoveAt does not skip the next item.
        for (int i = showList.Count - 1; i >= 0; i--)
        {
            v = showList[i];
            if (v.time >= LifeTime)
            {
                showList.RemoveAt(i);
                AddHid(v);
                continue;
            }else
            {
                // Despite its name, maxTime ends up holding the smallest time, which is the
                // youngest marker's age.
                if (maxTime == -1 || v.time < maxTime)
                {
                    maxTime = v.time;
                }

                if (v.time >= ShowTime)
                {
                    v.Hide();
                }else
                {
                    v.Show();
                }

            
              
                v.Set(this.from, this.to);
                v.SelectColor(red);
            }
        }

        // Example: interval 0.1 and youngest age 0.25 launch markers at 0.15 and 0.05. With no
        // markers maxTime stays -1, so nothing launches until Reset seeds the list.
        while (maxTime >= LaunchIntervalTime)
        {
            maxTime -= LaunchIntervalTime;
            v = GetRouteInfo(maxTime);
            v.Set(this.from, this.to);
            v.SelectColor(red);

            showList.Add(v);
        }

    }

    public void Reset()
    {
        // This is the number of markers that fit along the route at the launch spacing, for
        // example 10 / (3 × 0.333) ≈ 10.
        int count = (int)(Distance / (MoveSpeed * LaunchIntervalTime));
        int start = 0;
        RouteColorEffect v = null;
        start = showList.Count;
        for (int i = 0; i < start; i++)
        {
            v = showList[i];
            // Existing markers are respaced at 0, one interval, two intervals and so on; new ones
            // carry the sequence on.
            v.time = LaunchIntervalTime*i;
        }

        for (; start < count; start++)
        {
            v = GetRouteInfo(start * LaunchIntervalTime);
            showList.Add(v);
        }

    }

    void AddHid(RouteColorEffect routeColorEffect)
    {
        routeColorEffect.Hide();
        // Only three hidden markers are kept for reuse.
        if (hiddList.Count >= 3)
        {
            UnityEngine.Object.Destroy(routeColorEffect.gameObject);
        }else
        {
            hiddList.Add(routeColorEffect);
        }
    }

    RouteColorEffect GetRouteInfo(float time)
    {
        RouteColorEffect v = null;
        if (hiddList.Count > 0)
        {
            v = hiddList[0];
            hiddList.RemoveAt(0);
        }
        else
        {
            // A new marker is parented under the line with identity rotation and unit scale; Set
            // gives it a position later.
            var go = UnityEngine.Object.Instantiate(obj);
            v = NGUITools.AddMissingComponent<RouteColorEffect>(go);
            v.transform.parent = this.transform;
            v.transform.localRotation = Quaternion.identity;
            v.transform.localScale = Vector3.one;
        }

        v.MoveSpeed = MoveSpeed;
        v.time = time;
        v.Show();

        return v;
    }
}
