/*
 * A dialog whose disposal runs the base teardown first and then detaches the exchange panel's
 * event listeners.
 */
using UnityEngine;
using Civil.Sound;
using CustomLitJson;
using Config;






public class BananaExchangePanel : JallavanDialogBase
{

    ExchangePanel exchangePanel;

    GameObject bananaExpanelObj;


    protected override void Dispose()
    {
        base.Dispose();
        exchangePanel.RemoveEventListener();
    }

}
