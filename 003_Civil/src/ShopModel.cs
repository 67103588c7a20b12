/// <summary>The recharge shop's request and reply (module 2018): the reply fills GlobalData.ShopData and fires ShopEvent.SHOP_DATA.</summary>
public class ShopModel
{
	public static readonly ShopModel Instance = new ShopModel();

	public void Init()
	{
		NetService.Add(C2018_GC_GET_GOODS.CmdKey, GC_GET_GOODS);
	}

	public void CG_SHOP_JOIN()
	{
		NetService.Send(new C2018_CG_GET_GOODS_1001());
	}

	void GC_GET_GOODS(object obj)
	{
		C2018_GC_GET_GOODS data = (C2018_GC_GET_GOODS)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		GlobalData.ShopData.SetGoods(data);
		Messenger.Broadcast(ShopEvent.SHOP_DATA.ToString());
	}
}
