using UnityEngine;

/// <summary>
/// main UI panel. this panel is stand-alone from both the 
/// window stack and the scene stack.
/// 
/// it's used to manage all main UI, such as player avatar, chat box, 
/// function button panel, etc.
/// </summary>
public class MainUIPanel : WindowLayerBase
{
    public BigMapInstance		instance;
    public MainUIProperty		mainUIProperty;
    public MainUIButton 		mainUIButton;
    public MainUILeftTipButton	mainUIButtonLeftTip;
    public MainUITooltip		mainUITooltip;
	public FunctionOpen			mainUIFunctionOpen;
	
    public MainUIWindowListener	windowListener;
    
    /// <summary>
    /// Each child part is wrapped and then initialized in turn, and a part is initialized only
    /// after its wrapper is assigned.
    /// </summary>
    public override void Initialize()
    {
        // initialize window listener.
        this.windowListener = new MainUIWindowListener();
        // add window listener to window stack.
        WindowStack.Instance.AddListener(this.windowListener);
        
        // initialize main UI property.
        this.mainUIProperty = ScriptManager.Instance.WrapperScriptBehaviour<MainUIProperty> (this.Find("MainUIProperty") as GameObject, string.Empty);
        this.mainUIProperty.Initialize();
        
        // initialize main UI button.
        this.mainUIButton = ScriptManager.Instance.WrapperScriptBehaviour<MainUIButton> (this.Find("MainUIButton") as GameObject, string.Empty);
        this.mainUIButton.Initialize();
        
        // initialize main UI left tip button.
        this.mainUIButtonLeftTip = ScriptManager.Instance.WrapperScriptBehaviour<MainUILeftTipButton> (this.Find("MainUILeftTipButton") as GameObject, string.Empty);
        this.mainUIButtonLeftTip.Initialize();
        
        // initialize tooltip UI.
        this.mainUITooltip = ScriptManager.Instance.WrapperScriptBehaviour<MainUITooltip> (this.Find("MainUITooltip") as GameObject, string.Empty);
        this.mainUITooltip.Initialize();

        this.mainUIFunctionOpen = ScriptManager.Instance.WrapperScriptBehaviour<FunctionOpen> (this.Find("MainUIFunctionOpen") as GameObject, string.Empty);
        this.mainUIFunctionOpen.Initialize();


    }

    public override void Dispose()
    {
        // The listener must be removed here because the window stack outlives this panel and would
        // otherwise keep calling it.
        WindowStack.Instance.RemoveListener(this.windowListener);
        // BigmapModels is static, so it survives this panel and has to be cleared here; it may be
        // null if no big map was ever loaded.
        if(MainUIWindowListener.BigmapModels != null)
         MainUIWindowListener.BigmapModels.Clear();
    }
}
