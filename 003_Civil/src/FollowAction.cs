/*
 * Makes this object chase TargetTransform while following is on, turning only around the vertical
 * axis and driving the Animator's Move and Idle states. SetAimPlaySpeed with a value of zero or
 * less freezes the animator. PlayAnimation then does nothing until a positive speed is set again.
 */
using UnityEngine;
using Civil.Modules.Battle.Misc;

public class FollowAction : MonoBehaviour
{

    //速度对齐参考值
    public float BasicSpeed;

    public Transform TargetTransform;
    public Animator animator;

    private bool NeedToFollow = false; //移动状态是一直追踪目标

    private bool AnimSotp; //动画是否暂停

    public void ClearState()
    {
        TargetTransform = null;
    }

    public void Reset(Quaternion targetQuaternion)
    {
        // TargetTransform must be set before Reset is called.
        transform.position = TargetTransform.position;
        transform.rotation = targetQuaternion;
    }

    public void SetAimPlaySpeed(float speed)
    {
        AnimSotp = speed <= 0;
        animator.speed = speed;
    }

    public void PlayAnimation(AnimState state, float speed = 1)
    {
        if (AnimSotp)
            return;

        animator.speed = speed;
        animator.Play(TroopUtil.AnimName(state));
    }

    public void SetFollowAction(bool val)
    {
        NeedToFollow = val;
    }

    void OnDestroy()
    {
        ClearState();
    }

    void Start()
    {

    }

    void Update()
    {
        if (TargetTransform == null || transform == null)
            return;


        if (!NeedToFollow)
        {
            return;
        }

        float distance = Vector3.Distance(TargetTransform.position, transform.position);
        // Within 0.1 units the unit counts as arrived and plays Idle on every frame.
        if (distance <= 0.1)//已经到达目的地
        {
            SetIdleState();
        }
        else
        {
            Vector3 del = TargetTransform.position - transform.position;
            Quaternion q = Quaternion.LookRotation(del);
            Quaternion quaternion = Quaternion.Slerp(transform.rotation, q, 7 * Time.deltaTime);
            //强制转换旋转方位
            Vector3 euler = quaternion.eulerAngles;
            // Zeroing x and z keeps only the yaw, so the unit never tilts toward a target above or
            // below it.
            euler.z = 0;
            euler.x = 0;

            quaternion = Quaternion.Euler(euler);
            transform.rotation = quaternion;

            //计算位置
            float speed = distance * 8;

            transform.position = Vector3.MoveTowards(transform.position, TargetTransform.position, Time.deltaTime * speed);
            SetMoveState(speed / BasicSpeed);
        }
    }
    void SetIdleState()
    {
        PlayAnimation(AnimState.Idle);
    }

    void SetMoveState(float speed = 1)
    {
        PlayAnimation(AnimState.Move, speed);
    }
}
