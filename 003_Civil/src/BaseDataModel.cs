/// <summary>Base of the data models that keep a system's state and handle its messages.</summary>
public class BaseDataModel
{
	/// <summary>True when a reply was refused (status other than 0); showTip puts up its errorCode tip.</summary>
	protected bool DealStatus(int status, bool showTip = false)
	{
		if (status == 0)
			return false;
		if (showTip)
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(status));
		return true;
	}
}
