using System;
using UnityEngine;

/// <summary>
/// The message box of an alert panel: a title, a message, OK and Cancel. A button hides the box, then runs its
/// callback.
/// </summary>
public class TipMessageAlert : WindowControl
{
	private UILabel title;
	private UILabel message;
	private GameObject okButton;
	private GameObject cancelButton;
	private Action onOk;
	private Action onCancel;

	public override void Initialize()
	{
		title = Find("Label_Title") as UILabel;
		message = Find("Label_Msg") as UILabel;
		okButton = Find("Button_Ok") as GameObject;
		cancelButton = Find("Button_Cancel") as GameObject;
		UIEventListener.Get(okButton).onClick = go => Answer(onOk);
		UIEventListener.Get(cancelButton).onClick = go => Answer(onCancel);
		gameObject.SetActive(false);
	}

	public void ShowTwoButtonWin(string msg, Action ok, string titleText)
	{
		ShowTwoButtonWin(msg, ok, null, titleText);
	}

	public void ShowTwoButtonWin(string msg, Action ok, Action cancel, string titleText)
	{
		Open(titleText, msg, ok, cancel, true);
	}

	public void ShowSingleButtonWin(string titleText, string msg, Action ok = null, bool system = false)
	{
		Open(titleText, msg, ok, null, false);
	}

	private void Open(string titleText, string msg, Action ok, Action cancel, bool twoButtons)
	{
		title.text = titleText;
		message.text = msg;
		onOk = ok;
		onCancel = cancel;
		cancelButton.SetActive(twoButtons);
		gameObject.SetActive(true);
	}

	private void Answer(Action callback)
	{
		gameObject.SetActive(false);
		if (callback != null) callback();
	}
}

/// <summary>The layer panel that holds the game's message box (Alert).</summary>
public class AlertPanel : WindowLayerBase
{
	private TipMessageAlert alert;

	public TipMessageAlert Alert
	{
		get { return alert; }
	}

	public override void Initialize()
	{
		alert = (Find("TipMessageAlert") as GameObject).AddComponent<TipMessageAlert>();
		alert.Initialize();
	}

	public void CloseAllAlertPanel()
	{
		alert.gameObject.SetActive(false);
	}
}

/// <summary>The message box of the loading screen, used before the main alert panel exists.</summary>
public class LoadingAlertPanel : AlertPanel
{
}

/// <summary>The dialog shown while the connection to the server is being restored.</summary>
public class ReConnectDialog : WindowLayerBase
{
}
