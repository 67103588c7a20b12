/*
 * Shows a fireworks effect for about 15 seconds when the message chat_bigmap_yanhua arrives with a
 * positive count. The static handler sets a shared countdown and asks the current panel instance
 * to show the effect. A coroutine counts down once per second and hides the effect at zero, and
 * isReadSecond stops a second coroutine from starting. Initialize registers the listener and then
 * broadcasts 0 straight away.
 */
using UnityEngine;
using System.Collections;

public class YanHuaPanel : WindowLayerBase 
{
    public static YanHuaPanel yanhuaPanel = null;
    public BigMapInstance instance;

    public GameObject yanhuaGo;
    private bool isReadSecond = false;
    private static int second;

    public override void Initialize()
    {
        yanhuaPanel = this;
        yanhuaGo = Find("Effect_ui_yanhua") as GameObject;
        yanhuaGo.SetActive(false);
        Messenger.AddListener<int>("chat_bigmap_yanhua", ReceiveYanHua);
        Messenger.Broadcast<int>("chat_bigmap_yanhua",0);
    }

    public override void Dispose()
    {
        yanhuaPanel = null;
    }

    private static void ReceiveYanHua(int times)
    {
        if (times > 0)
        {
            // A new message during the countdown resets it to 15, so the effect stays up about 15
            // seconds after the latest message.
            second = 15;
        }
        if (yanhuaPanel != null)
        {
            yanhuaPanel.ShowYanHua();
        }
    }

    private void ShowYanHua()
    {
        if (!isReadSecond)
        {
            yanhuaPanel.yanhuaGo.SetActive(true);
            yanhuaPanel.StartCoroutine(ShowYanHuaCoroutine());
        }
    }

    IEnumerator ShowYanHuaCoroutine()
    {
        isReadSecond = true;
        // If second is already 0, the loop body never runs, so the effect is hidden again at once.
        while (second > 0)
        {
            yield return new WaitForSeconds(1);
            second--;
        }
        yanhuaGo.SetActive(false);
        isReadSecond = false;
       
    }
}
