/*
 * Sends farm requests and applies the replies to GlobalData.HouseVO. Each reply handler stops on a
 * nonzero status, showing an error tooltip except for the full farm info reply. Otherwise it
 * updates one land plot or the whole land list and broadcasts HouseEvent_netAllLandInfo so views
 * redraw. Replies that touch a single plot pass landIndex minus one to HouseVO, except the
 * planting reply.
 */
using Proto;
using Telnefen.Core.Base;

public class HouseModel
{
	private HouseModel()
	{
	}

	public static readonly HouseModel Instance = new HouseModel();

	public void Init()
	{
		NetService.Add(20471002, GC_GET_FARM_INFO);
		NetService.Add(20471004, GC_PLANT_SEED);
		NetService.Add(20471006, GC_RECEIVE_PLANT);
		NetService.Add(20471008, GC_OPEN_LAND);
		NetService.Add(20471010, GC_QUICK_FINISH);
		NetService.Add(20471012, GC_CLEAN_PLANT);
	}

	private void GC_GET_FARM_INFO(object obj)
	{
		C2047_GC_GET_FARM_INFO info = (C2047_GC_GET_FARM_INFO)obj;

		// A failed full farm info reply is dropped silently, with no tooltip and no broadcast.
		if (info.status != 0) return ;

		int openNum = info.openCount;
		// Replaces the open plot count and plant list in one call, then also refreshes the house
		// red-dot tips.
		GlobalData.HouseVO.SetLandInfo(openNum, info.plantList);

		Messenger.Broadcast("HouseEvent_netAllLandInfo");
		Messenger.Broadcast("HouseEvent_updateHouseRedTips");
	}

	private void GC_PLANT_SEED(object obj)
	{
		C2047_GC_PLANT_SEED info = (C2047_GC_PLANT_SEED)obj;

		if (info.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return ;	
		}

		// landIndex is passed unchanged here, whereas the receive, open, quick-finish and clean
		// handlers subtract one before calling HouseVO.
		GlobalData.HouseVO.SetGroundInfo(info.landIndex, info.seedId, info.endTime, info.receiveCount);

		Messenger.Broadcast("HouseEvent_netAllLandInfo");
	}

	private void GC_RECEIVE_PLANT(object obj)
	{
		C2047_GC_RECEIVE_PLANT info = (C2047_GC_RECEIVE_PLANT)obj;

		if (info.status != 0) 
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return ;
		}

		// Converts the reply's landIndex by subtracting one; e.g. landIndex 3 updates plot 2 in
		// HouseVO.
		GlobalData.HouseVO.GroundComplete(info.landIndex-1, info.receiveCount, info.rewardCount, info.endTime);

		Messenger.Broadcast("HouseEvent_netAllLandInfo");
	}

	private void GC_OPEN_LAND(object obj)
	{
		C2047_GC_OPEN_LAND info = (C2047_GC_OPEN_LAND)obj;

		if (info.status != 0) 
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return ;
		}

		GlobalData.HouseVO.OpenGround(info.landIndex - 1);

		Messenger.Broadcast("HouseEvent_netAllLandInfo");
	}

	private void GC_QUICK_FINISH(object obj)
	{
		C2047_GC_QUICK_FINISH info = (C2047_GC_QUICK_FINISH)obj;

		if (info.status != 0) 
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return ;
		}

		GlobalData.HouseVO.QuickComplete(info.landIndex - 1);

		Messenger.Broadcast("HouseEvent_netAllLandInfo");
	}

	private void GC_CLEAN_PLANT(object obj)
	{
		C2047_GC_CLEAN_PLANT info = (C2047_GC_CLEAN_PLANT)obj;

		if (info.status != 0) 
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return ;
		}

		GlobalData.HouseVO.CleanGround(info.landIndex - 1);

		Messenger.Broadcast("HouseEvent_netAllLandInfo");
	}
		
	public void CG_GET_FARM_INFO()
	{
		C2047_CG_GET_FARM_INFO_1001 info = new C2047_CG_GET_FARM_INFO_1001();
        NetService.Send(info);
	}

	/// <summary>
	/// groundId and plantId are sent as given, with no index conversion.
	/// </summary>
	public void CG_PLANT_SEED(int groundId, int plantId)
	{
		C2047_CG_PLANT_SEED_1003 info = new C2047_CG_PLANT_SEED_1003();
		info.landIndex = groundId;
		info.seedId = plantId;
		NetService.Send(info);
	}

	public void CG_CG_RECEIVE_PLANT(int groundId)
	{
		C2047_CG_RECEIVE_PLANT_1005 info = new C2047_CG_RECEIVE_PLANT_1005();
		info.landIndex = groundId;
		NetService.Send(info);
	}

	/// <summary>
	/// The open-land request carries no land index.
	/// </summary>
	public void CG_CG_OPEN_LAND()
	{
		C2047_CG_OPEN_LAND_1007 info = new C2047_CG_OPEN_LAND_1007();
		NetService.Send(info);
	}

	public void CG_CG_QUICK_FINISH(int groundId)
	{
		C2047_CG_QUICK_FINISH_1009 info = new C2047_CG_QUICK_FINISH_1009();
		info.landIndex = groundId;
		NetService.Send(info);
	}

	public void CG_CLEAN_PLANT(int groundId)
	{
		C2047_CG_CLEAN_PLANT_1011 info = new C2047_CG_CLEAN_PLANT_1011();
		info.landIndex = groundId;
		NetService.Send(info);
	}

}
