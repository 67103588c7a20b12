/*
 * Requests PVP opening info and hands the reply straight to PVPOpenInfoPanel; nothing is stored,
 * so a reply arriving while that window is closed is dropped.
 */
using Proto;
using ND.Hotfix;
using Telnefen.Core.Base;

public class PVPOpenInfoController : BaseDataModel
{
    private PVPOpenInfoController()
    {
    }

    public static readonly PVPOpenInfoController Instance = new PVPOpenInfoController();
    public void Init()
    {
        NetService.Add(20771002, GC_GET_PVP_OPEN_INFO);
    }

    /// <summary>
    /// 获得pvp开启信息
    /// </summary>
    /// <param name="obj"></param>
    private void GC_GET_PVP_OPEN_INFO(object obj)
    {
        C2077_GC_GET_PVP_OPEN_INFO msg = (C2077_GC_GET_PVP_OPEN_INFO)obj;
        // A true result from DealStatus ends the handler before the panel is touched.
        if (DealStatus(msg.status)) 
            return;

        PVPOpenInfoPanel panel = WindowStack.Instance.GetWindow(WindowResId.PVPOpenInfoPanel) as PVPOpenInfoPanel;
        if (panel != null)
            panel.SetPVPOpenInfoData(msg);
    }

    /// <summary>
    /// 获得pvp开启信息包
    /// </summary>
    public void CG_GET_PVP_OPEN_INFO()
    {
        // The request carries no fields.
        C2077_CG_GET_PVP_OPEN_INFO_1001 msg = new C2077_CG_GET_PVP_OPEN_INFO_1001();

        NetService.Send(msg);
    }
}
