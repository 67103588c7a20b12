/*
 * Drives a RouteLine from inspector flags and an optional target. Reset reapplies distance, speed
 * and spacing and refills the line, and Show applies ShowDistance; each flag clears itself after
 * it is handled.
 */
using UnityEngine;

public class RouteLineM : MonoBehaviour
{
    public bool Reset = false;
    public bool Show = false;

    public GameObject to;
    public RouteLine RL;

    public float MoveSpeed = 3;
    public float IntervalDistance = 1;
    public float Distance = 10;

    public float ShowDistance = 10;

    void Update()
    {
        if (Reset)
        {
            if (RL != null)
            {
                RL.SetInfo(Distance, MoveSpeed, IntervalDistance);
                RL.Reset();
            }

            Reset = false;
        }

        if (Show)
        {
            if (RL != null)
            {
                RL.SetShowDis(ShowDistance);
            }

            Show = false;
        }

        if (to != null && RL != null)
        {
            RL.transform.localRotation = Quaternion.LookRotation(to.transform.localPosition - RL.transform.localPosition);

            // With a target set, this runs after the Show step and overrides ShowDistance in the
            // same frame.
            RL.SetShowDis( Vector3.Distance( RL.transform.localPosition,to.transform.localPosition));
        }
    }
}
