/*
 * Resets guide state during battle recovery by clearing the current war scene's battle guide
 * panel.
 */
using Divine;
using SLua;

public class BattleGuideRecover
{
    /// <summary>
    /// 更新引导数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(C2004_GC_GET_BATTLE_INFO data)
    {
        WarInstance wi = ApplicationGlobal.gameController.GetSceneInstance() as WarInstance;
        wi.battleGuidePanel.ClearAll();
    }
}
