/*
 * A help window whose title and body come from localized strings; its back button stops the gang
 * shop audio before closing.
 */
using UnityEngine;

public class GangShengYanHelpPanel : JallavanDialogBase
{
    UIButton backBtn;
    UILabel titleLabel;
    UILabel contentLabel;

    protected override void Initialize()
    {
        base.Initialize();
        backBtn = Find("Button_Back") as UIButton;
        titleLabel = Find("Label_Title") as UILabel;
        contentLabel = Find("Label_Content") as UILabel;

        titleLabel.text = LS.Str("gang_sy_help_title");
        contentLabel.text = LS.Str("gang_sy_help_content");

        UIEventListener.Get(backBtn.gameObject).onClick = ClosePanel;
    }
    private void ClosePanel(GameObject go)
    {
        AudioManager.Stop(AudioEnum.Audio_Open_GangShop);
        base.Close();
    }
}
