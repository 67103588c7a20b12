/// <summary>
/// Guide step actions with fixed values 0 to 2: click, drag and camera move.
/// </summary>
public enum GuideActionType
{
    CLICK_OBJECT = 0,
    DRAG_OBJECT  = 1,
    MOVE_CAMERA  = 2,
}
