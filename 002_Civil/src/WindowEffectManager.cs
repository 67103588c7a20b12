/*
 * Provides window open and close effects as components that report back to WindowStack.
 * WindowEffectManager is a single shared instance that maps a UIEffectType to an effect component
 * on the window's GameObject, fetched through GetIfNotAdd. It sets the component's Window and
 * returns it. Callers then run Execute; the open effects call Complete at once, which calls
 * WindowStack.OnOpenWindow.
 */
using UnityEngine;
using UIWidgets;

public class WindowEffect : MonoBehaviour
{
    public WindowBase Window
    {
        get;
        set;
    }

    public virtual void Initialize()
    {

    }

    /// <summary>
    /// In the base class these hooks do nothing, so the default effect never notifies WindowStack.
    /// </summary>
    public virtual void Execute()
    {

    }

    public virtual void Complete()
    {

    }
}

public class WindowCloseNullEffect : WindowEffect
{
    public override void Execute()
    {
        base.Execute();
        // Closing is reported directly from Execute, and Complete adds nothing further.
        WindowStack.Instance.OnCloseWindow(Window);
    }

    public override void Complete()
    {
        base.Complete();
    }
}

public class WindowOpenNullEffect : WindowEffect
{
    public override void Execute()
    {
        base.Execute();
        Complete();
    }

    public override void Complete()
    {
        base.Complete();
        WindowStack.Instance.OnOpenWindow(Window);
    }
}

public class WindowOpenScaleEffect : WindowEffect
{
    public float duration = .3f;

    public override void Execute()
    {
        base.Execute();
        Complete();
    }

    public override void Complete()
    {
        base.Complete();
        WindowStack.Instance.OnOpenWindow(Window);
    }
}

public class WindowOpenSecondScaleEffect : WindowEffect
{
    public Vector3 originalPosition;
    private Vector3 upVector3 = new Vector3(0, 200);

    public override void Initialize()
    {
        base.Initialize();
    }

    public override void Execute()
    {
        base.Execute();
        // The popup sound plays before the window is reported open.
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        Complete();
    }

    public override void Complete()
    {
        base.Complete();
        WindowStack.Instance.OnOpenWindow(Window);
    }
}

public class WindowEffectManager
{
    private WindowEffectManager()
    {
        
    }

    public static readonly WindowEffectManager Instance = new WindowEffectManager ();

    public WindowEffect GetWindowEffect(WindowBase windowBase, UIEffectType effectType)
    {
        GameObject go = windowBase.gameObject;
        WindowEffect windowEffect;
        switch (effectType)
        {
            case UIEffectType.uetOpen:
                // Several effect types can leave different effect components on the same
                // GameObject.
                windowEffect = GameObjectUtility.GetIfNotAdd<WindowOpenScaleEffect>(go);
                break;
            case UIEffectType.uetOpenNull:
                windowEffect = GameObjectUtility.GetIfNotAdd<WindowOpenNullEffect>(go);
                break;
            case UIEffectType.uetOpenSecond:
                windowEffect = GameObjectUtility.GetIfNotAdd<WindowOpenSecondScaleEffect>(go);
                break;
            case UIEffectType.uetCloseNull:
                windowEffect = GameObjectUtility.GetIfNotAdd<WindowCloseNullEffect>(go);
                break;
            default:
                windowEffect = GameObjectUtility.GetIfNotAdd<WindowEffect>(go);
                break;
        }

        // Window is reassigned on every call, so a reused component always points at the latest
        // window.
        windowEffect.Window = windowBase;
        return windowEffect;
    }
}
