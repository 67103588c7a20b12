/// <summary>
/// The recharge shop's request and reply (module 2018): the reply fills GlobalData.ShopData and fires ShopEvent.SHOP_DATA.
/// The VIP messages (module 2024): the upgrade push updates GlobalData.VipMng and fires RoleEvent.VIP_UPGRADE; the
/// gift list and a claimed gift keep VipMng's claimable levels and fire their RoleEvent.
/// </summary>
public class ShopModel
{
	/// <summary>
	/// The single instance whose Init wires the handlers; the class keeps no state of its own, and
	/// every result goes to GlobalData.
	/// </summary>
	public static readonly ShopModel Instance = new ShopModel();

	/// <summary>
	/// Binds each reply's cmd key to its handler; it needs to run before the CG_ requests below are
	/// sent, since these handlers are the only path by which their replies reach GlobalData.
	/// </summary>
	public void Init()
	{
		NetService.Add(C2018_GC_GET_GOODS.CmdKey, GC_GET_GOODS);
		NetService.Add(C2024_GC_VIP_UPGRADE_PUSH.CmdKey, GC_VIP_UPGRADE_PUSH);
		NetService.Add(C2024_GC_VIP_GOODS_LIST.CmdKey, GC_VIP_GOODS_LIST);
		NetService.Add(C2024_GC_VIP_RECEIVE_GOODS.CmdKey, GC_VIP_RECEIVE_GOODS);
		NetService.Add(C2063_GC_VIP_SHOP_INFO.CmdKey, GC_VIP_SHOP_INFO);
		NetService.Add(C2063_GC_VIP_SHOP_BUY.CmdKey, GC_VIP_SHOP_BUY);
	}

	public void CG_SHOP_JOIN()
	{
		NetService.Send(new C2018_CG_GET_GOODS_1001());
	}

	public void CG_VIP_GOODS_LIST()
	{
		NetService.Send(new C2024_CG_VIP_GOODS_LIST_8007());
	}

	public void CG_VIP_RECEIVE_GOODS(int vipLevel)
	{
		// GC_VIP_RECEIVE_GOODS takes the level from the reply's vipLevel, not from this argument.
		NetService.Send(new C2024_CG_VIP_RECEIVE_GOODS_8009 { vipLevel = vipLevel });
	}

	public void CG_VIP_SHOP_INFO()
	{
		NetService.Send(new C2063_CG_VIP_SHOP_INFO_1001());
	}

	public void CG_VIP_SHOP_BUY(int index)
	{
		NetService.Send(new C2063_CG_VIP_SHOP_BUY_1003 { index = index });
	}

	void GC_GET_GOODS(object obj)
	{
		C2018_GC_GET_GOODS data = (C2018_GC_GET_GOODS)obj;
		// A refused status stops here, leaving ShopData as it was and broadcasting nothing.
		if (ErrorInfo.Refused(data.status))
			return;
		GlobalData.ShopData.SetGoods(data);
		Messenger.Broadcast(ShopEvent.SHOP_DATA.ToString());
	}

	void GC_VIP_UPGRADE_PUSH(object obj)
	{
		C2024_GC_VIP_UPGRADE_PUSH data = (C2024_GC_VIP_UPGRADE_PUSH)obj;
		// Unlike the other replies, this push is tested against 0 directly rather than through
		// ErrorInfo.Refused, so any non-zero status is ignored here.
		if (data.status != 0)
			return;
		GlobalData.VipMng.UpdateVip(data);
		Messenger.Broadcast(RoleEvent.VIP_UPGRADE.ToString());
	}

	void GC_VIP_GOODS_LIST(object obj)
	{
		C2024_GC_VIP_GOODS_LIST data = (C2024_GC_VIP_GOODS_LIST)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		GlobalData.VipMng.SetCanGetRewardVips(data);
		Messenger.Broadcast(RoleEvent.GC_VIP_GOODS_LIST.ToString());
	}

	void GC_VIP_RECEIVE_GOODS(object obj)
	{
		C2024_GC_VIP_RECEIVE_GOODS data = (C2024_GC_VIP_RECEIVE_GOODS)obj;
		if (ErrorInfo.Refused(data.status))
			return;
		// Only the claimed level leaves VipMng's claimable levels; the others stay as the last
		// gift list set them.
		GlobalData.VipMng.CancelCanGetReward(data.vipLevel);
		Messenger.Broadcast(RoleEvent.GC_VIP_RECEIVE_GOODS.ToString());
	}

	void GC_VIP_SHOP_INFO(object obj)
	{
		C2063_GC_VIP_SHOP_INFO data = (C2063_GC_VIP_SHOP_INFO)obj;
		// The two C2063 VIP-shop replies update VipShopMng but broadcast no event, so no listener
		// is told of the change.
		if (!ErrorInfo.Refused(data.status))
			GlobalData.VipShopMng.SetVipShopInfo(data);
	}

	void GC_VIP_SHOP_BUY(object obj)
	{
		C2063_GC_VIP_SHOP_BUY data = (C2063_GC_VIP_SHOP_BUY)obj;
		if (!ErrorInfo.Refused(data.status))
			GlobalData.VipShopMng.SetVipShopBuy(data);
	}
}
