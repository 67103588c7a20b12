namespace Assets.Scripts.UIModule.Bag.DataModel
{
	/// <summary>
	/// The bag's use and sell requests (module 2023); an accepted reply tells the bag's screens, a refused
	/// one shows its error.
	/// </summary>
	public class BagDataModel : BaseDataModel
	{
		public static readonly BagDataModel Instance = new BagDataModel();

		public void Init()
		{
			NetService.Add(C2023_GC_USE.CmdKey, obj => Reply(((C2023_GC_USE)obj).status, BagEvent.USE_ITEM_SUCCESSED));
			NetService.Add(C2023_GC_SELL.CmdKey, obj => Reply(((C2023_GC_SELL)obj).status, BagEvent.SELL_ITEM_SUCCESSED));
		}

		public void CG_USE(long itemId, int num)
		{
			NetService.Send(new C2023_CG_USE_1010 { itemId = itemId, num = num });
		}

		public void CG_SELL(long itemId, int num)
		{
			NetService.Send(new C2023_CG_SELL_1008 { itemId = itemId, num = num });
		}

		void Reply(short status, BagEvent success)
		{
			if (!DealStatus(status, true))
				Messenger.Broadcast(success.ToString());
		}
	}
}
