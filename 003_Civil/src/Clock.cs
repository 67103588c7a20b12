/*
 * Countdown timer component. Once CountDown starts it, LateUpdate checks Time.time and calls the
 * handler about once a second with the whole seconds left. When the end time is reached it passes
 * 0 and raises OnFinish. PauseCount and ResumeCount shift the pending tick and the end time by the
 * paused span. StopCount, or destroying the component, ends the countdown without raising
 * OnFinish.
 */
using UnityEngine;
using System;

/// <summary>
/// 计时器,以秒为单位
/// </summary>
public class Clock : MonoBehaviour
{
    private bool isStop = false;//是否停止，如被中断、被删除
    private bool isPause = false;//是否暂停
    private float pauseStartTime;//暂停的开始时间
    private float startTime;//开始计时的时间
    private float endTime;//结束计算的时间

    private float nextClockTime;//下次计时的时间节点
    private float curTime;//当前计时的时间节点
    private long count = 0;//当前计数器(次数)

    /// <summary>
    /// 回调函数。一旦为null，计数器自动停
    /// </summary>
    private Action<long> handler;
    public Action OnFinish; //计时器的计时时间已到时

    void OnDestroy()
    {
        this.StopCount();
    }

    /// <summary>
    /// 更新检查计时
    /// </summary>
    void LateUpdate()
    {
        if (this.isStop || this.isPause)//无需记时或暂停
            return;
        checkClock();
    }


    /// <summary>
    /// 检查到达结束时间 ,或者回调函数为null
    /// </summary>
    private void checkClock()
    {
        curTime = Time.time;

        // Ticks follow frame times, not exact seconds. With endTime 15, a tick at 10.02 passes
        // (long)4.98, which truncates to 4.
        if (curTime >= nextClockTime)//到达记时轴的下一个秒点
        {
            nextClockTime = curTime + 1.0f;//设置下一个秒点

            isStop = (curTime >= endTime || handler == null);//到达记时的结束时间，或则没有再需要监控的对象了，停止
            if (handler != null)
            {
                handler(isStop ? 0 : (long)(endTime - curTime));
            }

            if (isStop)
            {
                handler = null;
                if (OnFinish != null)
                {
                    OnFinish();
                }
            }
        }
    }

    public void PauseCount()
    {
        if (isPause)
            return;

        this.isPause = true;
        pauseStartTime = Time.time;
    }

    public void ResumeCount()
    {
        if (isPause)
        {
            // Pausing from 12 to 15 moves both the next tick and the end time 3 s later, so the
            // pause does not eat into the countdown.
            float timespan = Time.time - pauseStartTime;
            nextClockTime += timespan;
            endTime += timespan;
        }

        this.isPause = false;//解除暂停状态
    }

    public void CountDown(Action<long> handler, long total)
    {
        startTime = Time.time;
        // The first tick is due at once, so the very next LateUpdate already calls the handler.
        nextClockTime = startTime;
        endTime = startTime + total;
        count = 0;

        this.isStop = false;
        this.isPause = false;
        this.handler = handler;
        // Without a handler the timer stops at once and OnFinish is never raised.
        if (handler == null)
            this.isStop = true;
    }

    /// <summary>
    /// 手动停止计时
    /// </summary>
    public void StopCount()
    {
        isStop = true;
        this.handler = null;
    }

}
