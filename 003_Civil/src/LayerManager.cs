/*
 * Static helpers set render layers and camera masks, and a timer reports whether the general skill
 * is still within its active window.
 */
using UnityEngine;

public class LayerManager  {

    public const float GENERAL_SKILL_TIME = 2.0f; // 大招持续时间
    static float _useGeneraSkillTime = 0;

    /// <summary>
    /// 使用大招
    /// </summary>
    public static void UserGenraSkill()
    {
        _useGeneraSkillTime = Time.time;

    }
    /// <summary>
    /// 是否在使用大招中
    /// 需要屏蔽怪物
    /// </summary>
    public static bool IsUseGeneraSkill
    {
        get
        {
            // This stays true until 0.05 seconds before the 2 second window ends, so a skill used
            // at time 10 reports true until 11.95.
            return _useGeneraSkillTime + GENERAL_SKILL_TIME - 0.05f > Time.time;
        }
    }

    public static void UpdateObjLayer(GameObject obj, int layer)
    {
        UpdateObjLayer(obj.transform, layer);
    }

    public static void UpdateObjLayer(Transform objTra, int layer)
    {
        objTra.gameObject.layer = layer;

        // Recurses depth-first so every descendant gets the same layer.
        for (int i = 0, n = objTra.childCount; i < n; i++ )
        {
            Transform child = objTra.GetChild(i);
            UpdateObjLayer(child, layer);
        }
    }



    public static void SettingBattleFrontCamera(Camera ca)
    {
        ca.depth = 500;
        ca.clearFlags = CameraClearFlags.Nothing;
        // The front camera renders only layer 23 and draws over the image without clearing it,
        // since depth 500 makes it render after lower-depth cameras.
        ca.cullingMask = 1 << 23;
        ca.gameObject.name = "Camera_Fornt";
    }


    public static void SettingMainCamera(Camera ca)
    {
        ca.cullingMask = 4206099 ;
    }
}
