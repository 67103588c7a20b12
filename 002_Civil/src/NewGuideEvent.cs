/// <summary>
/// New-guide events 0 to 7 with aliases; OpenWindow and OPEN_VIEW both equal newguide_open_view, 7.
/// </summary>
public enum NewGuideEvent
{
    GC_NEWGUID_REQUEST,         //请求战斗
    newguide_bigmap_move_camera_end,
    newguide_bigmap_move_camera_to,
    newguide_unlock,
    newguide_finish_newguide,
    newfuid_jumpto_card,
    play_next_step,
    newguide_open_view,
    NEWGUID_REQUEST = GC_NEWGUID_REQUEST,
    MOVE_CAMERA_END = newguide_bigmap_move_camera_end,
    OPEN_VIEW = newguide_open_view,
    /// <summary>
    /// Starting at 9 leaves 8 unused, so these members run from 9 to 13.
    /// </summary>
    ShowNewGuide = 9, NEW_CAMERA_ARRIVE, NEW_INITIATIVE_TRIGGERED, GUIDE_CURSTEP_END, GUIDE_CHECK_LOCK,
    OpenWindow = newguide_open_view,
}
