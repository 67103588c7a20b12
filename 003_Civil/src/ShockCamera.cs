/*
 * Shakes the object on the shock_screen message. OnShockScreen copies the amplitudes, duration and
 * axis mask and records the start position. Update then replaces last frame's random offset with a
 * new one each frame until the end time, shrinking the amplitudes after the fade point, and
 * finally puts the object back.
 */
using UnityEngine;

/// <summary>
/// 抖动镜头
/// </summary>
public class ShockCamera : MonoBehaviour
{
	//抖动截至时间
	private float lastTime = 0f;

	//淡出时间点
	private float fadeOutTime;

	//镜头原始位置
	private Vector3 oldPos;

	//x，y，z三轴抖动幅度
	public float X_AMP = 3f, Y_AMP = 3f, Z_AMP = 3f;

	//持续时间，单位秒
	public float Duration = 2f;

	//抖动轴
	public int Mode = 1;
	/// <summary>
	/// Mode bits: 1 is x, 2 is y and 4 is z, so XY = 3 shakes x and y.
	/// </summary>
	public enum ShockMode { XY = 3 }

	//位置偏移
	private Vector3 deltaPos = Vector3.zero;



	/// <summary>
	/// 加真实感的参数
	/// </summary>
	//淡出时间系数
	public float Fade_Decay = 0.8f;

	//幅度衰减
	public float AMP_Decay = 0.8f;

    void Start()
    {
        Messenger.AddListener<ShockCameraParam>("shock_screen", OnShockScreen);
    }

    void OnDestroy()
    {
        Messenger.RemoveListener<ShockCameraParam>("shock_screen", OnShockScreen);
    }

	void Update()
	{
		// Removing last frame's offset first keeps the offsets from building up.
		if (Time.time < lastTime)
		{
			//还原位置
			transform.localPosition -= deltaPos;

			if (Time.time > fadeOutTime)
			{
				// The decay compounds every frame, for example 3, then 2.4, then 1.92, so it
				// depends on frame rate.
				X_AMP *= AMP_Decay;
				Y_AMP *= AMP_Decay;
				Z_AMP *= AMP_Decay;
			}

			deltaPos = Vector3.zero;

			if ((Mode & 0x1) == 0)
				deltaPos.x = 0;
			else
				deltaPos.x = Random.Range(-X_AMP, X_AMP);
			
			if ((Mode & 0x2) == 0)
				deltaPos.y = 0;
            else
                deltaPos.y = Random.Range(-Y_AMP, Y_AMP);

			  	
			if ((Mode & 0x04) == 0)
				deltaPos.z = 0;
			else
				deltaPos.z = Random.Range(-Z_AMP, Z_AMP);

			transform.localPosition += deltaPos;
		}
		else
		{
			if (!oldPos.Equals(Vector3.zero))
			{
				transform.localPosition = oldPos;
				oldPos = Vector3.zero;
			}
		}
    }

    public void OnShockScreen(ShockCameraParam param)
    {
        X_AMP = param.x;
        Y_AMP = param.y;
        Z_AMP = param.z;
        Duration = param.last;
        Mode = param.mode;

        //开启持续
        lastTime = Time.time + Duration;
        // With Fade_Decay 0.8 and a 2 s duration, fading starts at 1.6 s.
        fadeOutTime = Time.time + Duration * Fade_Decay;

        //记录原始的位置
        if (oldPos.Equals(Vector3.zero))
        {
            oldPos = transform.localPosition;
        }
    }
}

public class ShockCameraParam
{
    public float x = 1f, y, z;
    public float last;
    public int mode = 1;
}
