/*
 * When shown, opens the city inner window with the item staged in the static field, then clears it
 * so it's passed only once.
 */
using UnityEngine;

public class CityInnerCallBackPanel : JallavanDialogBase
{
    public static CitySystemItemVo citySystemItemVo;

    protected override void Show()
    {
        base.Show();
        if (citySystemItemVo == null)
            return;
        var cityInnerPanel = WindowStack.Instance.OpenWindow(WindowResId.CityInnerPanel) as CityInnerPanel;
        cityInnerPanel.SetCityInnerData(citySystemItemVo);
        citySystemItemVo = null;
    }
}
