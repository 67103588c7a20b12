/*
 * Init has to run before the server's bag messages arrive, because it registers the handlers. All
 * handlers edit the shared item list in place and then broadcast, so screens read the list after
 * an event. CG_USE and CG_SELL only send requests, and their outcome comes back through Reply.
 */
using System.Collections.Generic;

namespace Assets.Scripts.UIModule.Bag.DataModel
{
	/// <summary>
	/// The bag (module 2023): the server's container, added, changed and removed items fill
	/// GlobalData.ItemDataMng.items and tell the bag's screens (and the guide) by their BagEvents; the use and
	/// sell requests' accepted replies tell the screens, a refused one shows its error.
	/// </summary>
	public class BagDataModel : BaseDataModel
	{
		public static readonly BagDataModel Instance = new BagDataModel();

		public void Init()
		{
			NetService.Add(C2023_GC_USE.CmdKey, obj => Reply(((C2023_GC_USE)obj).status, BagEvent.USE_ITEM_SUCCESSED));
			NetService.Add(C2023_GC_SELL.CmdKey, obj => Reply(((C2023_GC_SELL)obj).status, BagEvent.SELL_ITEM_SUCCESSED));
			NetService.Add(C2023_GC_CONTAINER.CmdKey, GC_CONTAINER);
			NetService.Add(C2023_GC_ADD_ITEM.CmdKey, GC_ADD_ITEM);
			NetService.Add(C2023_GC_UPDATE_ITEM_NUMB.CmdKey, GC_UPDATE_ITEM_NUMB);
			NetService.Add(C2023_GC_REMOVE_ITEM.CmdKey, GC_REMOVE_ITEM);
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
			// DealStatus is given the status. The success event is broadcast only when it returns
			// false.
			if (!DealStatus(status, true))
				Messenger.Broadcast(success.ToString());
		}

		static ItemVo ToItem(listBackpack row)
		{
			// The table entry for the model id is taken first, then this row's id and count are
			// written onto it.
			ItemVo item = GlobalData.ItemDataMng.GetItemData(row.itemModelId);
			item.itemId = row.itemId;
			item.numb = row.numb;
			return item;
		}

		void GC_CONTAINER(object obj)
		{
			List<ItemVo> items = GlobalData.ItemDataMng.items;
			// A container message replaces the whole list. One UPDATE_ITEM event follows, carrying
			// no item.
			items.Clear();
			foreach (listBackpack row in ((C2023_GC_CONTAINER)obj).backpackList)
				items.Add(ToItem(row));
			Messenger.Broadcast(BagEvent.UPDATE_ITEM.ToString());
		}

		void GC_ADD_ITEM(object obj)
		{
			foreach (listBackpack row in ((C2023_GC_ADD_ITEM)obj).backpackList)
			{
				ItemVo item = ToItem(row);
				GlobalData.ItemDataMng.items.Add(item);
				// Two events are sent for every added item, and both carry the item.
				Messenger.Broadcast(BagEvent.ITEM_ADD.ToString(), item);
				Messenger.Broadcast(BagEvent.ADD_ITEM.ToString(), item);
			}
		}

		void GC_UPDATE_ITEM_NUMB(object obj)
		{
			C2023_GC_UPDATE_ITEM_NUMB update = (C2023_GC_UPDATE_ITEM_NUMB)obj;
			ItemVo item = GlobalData.ItemDataMng.items.Find(i => i.itemId == update.itemId);
			// An id not in the bag is ignored, and no event is sent.
			if (item == null)
				return;
			item.numb = update.numb;
			Messenger.Broadcast(BagEvent.UPDATE_ITEM_COUNT.ToString(), update.itemId);
			Messenger.Broadcast(BagEvent.UPDATE_ITEM.ToString(), update.itemId);
		}

		void GC_REMOVE_ITEM(object obj)
		{
			int itemId = ((C2023_GC_REMOVE_ITEM)obj).itemId;
			// Every entry with this id is removed. The event that follows carries no item and is
			// sent even if nothing matched.
			GlobalData.ItemDataMng.items.RemoveAll(i => i.itemId == itemId);
			Messenger.Broadcast(BagEvent.Sell_ITEM_SUCCESSED.ToString());
		}
	}
}
