/*
 * Delayed hide-and-release for effect objects. Init starts a coroutine that waits Survival seconds
 * and then sends callback to this object and its children. The callback hides the object if asked,
 * runs the one-shot callback, and then destroys the object or pushes it back to the pool via
 * POOL_PUSH.
 */
using System;
using System.Collections;
using UnityEngine;

public class DestroyObj : MonoBehaviour
{
    public float Survival = 2;
    public bool HideAtEnd = true;
    public bool AutoMode;
    /// <summary>
    /// 引用模式直接销毁
    /// </summary>
    public bool RefGc;

    private Action callbackRef;

    void OnEnable()
    {
        // Init's default arguments apply here, so each enable in AutoMode resets HideAtEnd to true
        // and drops any earlier callback.
        if (AutoMode)
        {
            Init();
        }
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// 外部调用
    /// </summary>
    /// <param name="hide"></param>
    /// <param name="refFun"></param>
    public void Init(bool hide = true, Action refFun = null)
    {
        // A coroutine cannot start on an inactive object, so Init does nothing while the object is
        // inactive in the hierarchy.
        if (this.gameObject && this.gameObject.activeInHierarchy)
        {
            HideAtEnd = hide;
            this.callbackRef = refFun;
            StartCoroutine(delayDestroy());
        }
    }

    /// <summary>
    /// 延时处理
    /// </summary>
    void callback()
    {
        //中断协程
        this.StopCoroutine("delayDestroy");
        if (HideAtEnd)
        {
            gameObject.SetActive(false);
        }

        if (callbackRef != null)
        {
            this.callbackRef();
        }
        this.callbackRef = null;

        //有时候在播放过程中物体已经被销毁掉了
        if (RefGc)
        {
            Destroy(gameObject);
            return;
        }
        Messenger.Broadcast<string, GameObject>(GameEvent.POOL_PUSH.ToString(), this.gameObject.name, this.gameObject);
    }

    IEnumerator delayDestroy()
    {
        yield return new WaitForSeconds(Survival);
        // BroadcastMessage also reaches any other component with a callback method on this object
        // or its children, such as DestroyFlyObj.
        this.BroadcastMessage("callback");
    }
}
