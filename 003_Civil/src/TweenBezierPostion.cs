/*
 * Moves the object along a four-point Bezier curve. The duration is the straight distance between
 * the end points divided by speed. Awake clones the point prefab four times as handles, setting
 * isMove starts a tween through their positions, and Init can also be called directly. The
 * coroutine raises t from 0 until it passes 1, then sends the callback message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


class TweenBezierPostion : MonoBehaviour
{
    public float speed = 10;
    public GameObject point;
    public bool isMove = false;

    List<GameObject> list = new List<GameObject>();
    Bezier bezier;
    bool move = true;
    float curDistance;
    float duration;
    float t = 0;

    void Awake()
    {
        for (int i = 0; i < 4; i++)
        {
            var tmp = GameObject.Instantiate(point) as GameObject;
            tmp.name = "p" + i;
            list.Add(tmp);
        }
    }

    void Update()
    {
        if (isMove)
        {
            move = true;
            isMove = false;
            Init(list[0].transform.localPosition, list[1].transform.localPosition, list[2].transform.localPosition, list[3].transform.localPosition, speed);
        }
    }

    public void Init(Vector3 to1,Vector3 to2,Vector3 to3,Vector3 to4, float speed)
    {
        if (speed == 0)
        {
            return;
        }

        // A negative speed is used as its absolute value; zero returns earlier without moving.
        speed = speed > 0 ? speed : -speed;

        if (bezier == null)
        {
            // The constructor's points are replaced by the four assignments that follow.
            bezier = new Bezier(this.transform.localPosition, to1, to2, to3);
        }
        bezier.p0 = to1;
        bezier.p1 = to2;
        bezier.p2 = to3;
        bezier.p3 = to4;

        curDistance = Vector3.Distance(bezier.p0, bezier.p3);
        // Example: end points 20 apart at speed 10 give 2 s, so t grows by deltaTime / 2. Because
        // the chord is used rather than the curve's length, a bent curve is travelled faster.
        duration = curDistance / speed;
        t = 0;
        move = true;


        StartCoroutine(Shoot());
    }

    IEnumerator Shoot()
    {
        while (move)
        {
            t += Time.deltaTime / duration;
            // t is held at 1 here, so the last frame lands exactly on p3 before the loop ends.
            this.transform.localPosition = bezier.GetPointAtTime(t > 1 ? 1 : t);


            if (t > 1)
            {
                move = false;
                this.BroadcastMessage("callback");
                yield break;
            }

            yield return null;
        }
    }

    /// <summary>
    /// Sets move to false when the tween ends; each Init call sets it again before starting.
    /// </summary>
    void callback()
    {
        move = false;
    }
}
