/*
 * A one-button window: pressing it stops the gang shop audio and asks the server to receive the
 * feast, and GangPanel closes this window when the reply arrives.
 */
using UnityEngine;

public class GangShengYanOpenPanel : JallavanDialogBase
{
    private UIButton huoYanBtn;
    protected override void    Initialize()
    {
        base.Initialize();
        huoYanBtn = Find("Button_HuoYan") as UIButton;
        UIEventListener.Get(huoYanBtn.gameObject).onClick = Open;
    }

    private void Open(GameObject go)
    {
        AudioManager.Stop(AudioEnum.Audio_Open_GangShop);
        GangController.Instance.CG_GANG_RECEIVE_FEAST();
    }
}
