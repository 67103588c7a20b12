/*
 * Static helpers that map positions against a 1280x720 reference layout. Scale factors and
 * horizontal offsets are taken from the screen size once, when the class is first used, and the
 * methods apply them to positions. It also holds shared UI state: a camera mode and a list of path
 * points.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITool
{
    /// <summary>
    /// The arithmetic stays in integers until the last step. At 1080 pixels high, 1280*1080/720 is
    /// 1920, so scaledx is (1920-1280)*0.5 = 320.
    /// </summary>
    private static float scaledx = (1280 * Screen.height / 720 - 1280) * 0.5f;
    /// <summary>
    /// On a 1920x1080 screen this gives (1920-1920)*0.5 = 0.
    /// </summary>
    private static float screendx = (1280 * Screen.height / 720 - Screen.width) * 0.5f;

    public enum UiCameraState
    {
        Move,

        Select,

        Skill,

        Card,

        /// <summary>
        /// PickupCard is an alias: it shares the value 3 with Card, and Close continues from it as
        /// 4.
        /// </summary>
        PickupCard = Card,

        Close,

        NEW_ROLE,

        NEW_DRAMA_OPEN,

        NEW_DRAMA_CLOSE,

        POINT3D_TO_POINT2D,
    }

    public static bool isUiTest = false;

    public static List<Vector3> PathList = new List<Vector3>();
    public static UiCameraState CAMERA_STATE = UiCameraState.Move;
    public static float DefaultScreenX = 1280;
    public static float DefaultScreenY = 720;
    public static float ScreenScaleX = Screen.width / DefaultScreenX;
    public static float ScreenScaleY = Screen.height / DefaultScreenY;

    public static Vector3 AdaptiveScreenPos(Vector3 currentPos)
    {
        // Each axis is divided by its own scale, and z is set to 0.
        Vector3 adjustedPos = new Vector3(currentPos.x / UITool.ScreenScaleX, currentPos.y / UITool.ScreenScaleY, 0);
        return adjustedPos;
    }
    public static Vector3 AdaptivePos(Vector3 currentPos)
    {
        // Both axes are divided by the vertical scale, which keeps proportions. At 1080 pixels
        // high the scale is 1.5, so (960,540) becomes (640,360).
        Vector3 adjustedPos = new Vector3(currentPos.x / UITool.ScreenScaleY, currentPos.y / UITool.ScreenScaleY, 0);
        return adjustedPos;
    }

    public static Vector3 AjustPos(Vector3 currentPos)
    {
        currentPos.x += scaledx;
        return currentPos;
    }

    public static Vector3 AjustScreenPos(Vector3 currentPos)
    {
        currentPos.x += screendx;
        return currentPos;
    }
}
