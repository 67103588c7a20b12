using UnityEngine;

/// <summary>
/// The golden touch (its file is not in the first commit): asks for its state when shown and shows the uses left
/// today, the diamonds a use costs and the gold it gives. The use button sends a use; with none left the VIP tip names
/// the level that allows more, short of diamonds the recharge is offered. A use's reply shows the gold got (with its
/// crit) and asks the state again; a refused use shows its error.
/// </summary>
public class GoldenTouchPanel : JallavanDialogBase
{
	private UILabel labelLeft;
	private UILabel labelDiamond;
	private UILabel labelGold;
	private UILabel labelResult;

	protected override void Initialize()
	{
		base.Initialize();
		labelLeft = Find("LabelLeft") as UILabel;
		labelDiamond = Find("LabelDiamond") as UILabel;
		labelGold = Find("LabelGold") as UILabel;
		labelResult = Find("LabelResult") as UILabel;
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Button_Use") as UIButton).gameObject).onClick = OnUse;
		Messenger.AddListener(GoldenTouchEvent.GoldenTouch_Init.ToString(), OnInit);
		Messenger.AddListener(GoldenTouchEvent.GoldenTouch_Use.ToString(), OnUsed);
		Messenger.AddListener<short>(GoldenTouchEvent.GoldenTouch_UseFail.ToString(), OnUseFail);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListener(GoldenTouchEvent.GoldenTouch_Init.ToString(), OnInit);
		Messenger.RemoveListener(GoldenTouchEvent.GoldenTouch_Use.ToString(), OnUsed);
		Messenger.RemoveListener<short>(GoldenTouchEvent.GoldenTouch_UseFail.ToString(), OnUseFail);
	}

	protected override void Show()
	{
		base.Show();
		GoldenTouchModel.Instance.CG_GOLDENTOUCH_MAIN();
	}

	private void OnInit()
	{
		C2034_GC_GOLDENTOUCH_MAIN info = GlobalData.GoldenTouchMng.MainInfo;
		labelLeft.text = info.leftCount.ToString();
		labelDiamond.text = info.diamond.ToString();
		labelGold.text = info.gold.ToString();
	}

	private void OnUse(GameObject go)
	{
		C2034_GC_GOLDENTOUCH_MAIN info = GlobalData.GoldenTouchMng.MainInfo;
		if (info == null)
			return;
		if (info.leftCount <= 0)
		{
			VipBuyTips.ShowVipBuyTips(VipBuyType.Gold);
			return;
		}
		if (ConsumeUtil.CheckDiamondAndTipRecharge(info.diamond))
			GoldenTouchModel.Instance.CG_GOLDENTOUCH_USE(1);
	}

	private void OnUsed()
	{
		string result = string.Empty;
		foreach (listGoldenTouch touch in GlobalData.GoldenTouchMng.UseInfo.goldenTouchList)
			result += "+" + touch.gold + (touch.crit > 1 ? " x" + touch.crit : string.Empty) + "\n";
		labelResult.text = result.TrimEnd('\n');
		GoldenTouchModel.Instance.CG_GOLDENTOUCH_MAIN();
	}

	private void OnUseFail(short status)
	{
		ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(status));
	}
}
