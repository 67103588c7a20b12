using System;

/// <summary>
/// An item of a list: the list sets data (which runs CommitData) and eventHandler (item events, by name).
/// </summary>
public class UIItemRenderer : WindowControl
{
	protected object mData;
	public Action<string, object> eventHandler;

	public object data
	{
		get { return mData; }
		set
		{
			mData = value;
			CommitData();
		}
	}

	protected virtual void CommitData() { }
}
