using System;
using Net.Package;
using Xunit;

// Dungeon hub, cruciata, big sail, homestead, profile and friends (issue 20).
[Collection("Engine")]
public class HubTests
{
	// Sends a request through the game's model, the stand-in server answers from the script, and
	// the frames are pumped until the reply's result shows.
	static void Run(string script, Action request, Func<bool> done)
	{
		var server = TowerTests.Start(new[] { script });
		try
		{
			request();
			TowerTests.Until(done);
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	static HouseVO.Ground Plot(int index)
	{
		return GlobalData.HouseVO.grounds[index];
	}

	static void FarmWithTwoPlots()
	{
		HouseModel.Instance.Init();
		GlobalData.HouseVO = new HouseVO();
		TowerTests.Deliver(new C2047_GC_GET_FARM_INFO { openCount = 2, plantList = new[] { new listPlant { landIndex = 2, seedId = 8, endTime = 900, receiveCount = 1 } } });
	}

	// Homestead job 14: the farm info reply fills the plots (1-based land indexes).
	[Fact]
	public void FarmInfoFillsThePlots()
	{
		HouseModel.Instance.Init();
		GlobalData.HouseVO = new HouseVO();
		Run("on 20471001 20471002 openCount=3 plantList[0].landIndex=3 plantList[0].seedId=7 plantList[0].endTime=50",
			() => HouseModel.Instance.CG_GET_FARM_INFO(), () => GlobalData.HouseVO.grounds.Count == 3);
		Assert.True(Plot(0).open);
		Assert.Equal(0, Plot(0).seedId);
		Assert.Equal(7, Plot(2).seedId);
		Assert.Equal(50, Plot(2).endTime);
	}

	// Homestead job 15: planting a seed on the first plot.
	[Fact]
	public void PlantingASeedFillsThePlot()
	{
		FarmWithTwoPlots();
		Run("on 20471003 20471004 landIndex=1 seedId=4 endTime=300 receiveCount=2",
			() => HouseModel.Instance.CG_PLANT_SEED(1, 4), () => Plot(0).seedId == 4);
		Assert.Equal(300, Plot(0).endTime);
	}

	// Homestead jobs 16-19: harvest, open land, finish at once and clean, each on its plot.
	[Fact]
	public void HarvestOpenQuickFinishAndCleanChangeTheirPlot()
	{
		FarmWithTwoPlots();
		Run("on 20471005 20471006 landIndex=2 receiveCount=2 rewardCount=5 endTime=1200",
			() => HouseModel.Instance.CG_CG_RECEIVE_PLANT(2), () => Plot(1).rewardCount == 5);
		Assert.Equal(1200, Plot(1).endTime);
		Run("on 20471009 20471010 landIndex=2", () => HouseModel.Instance.CG_CG_QUICK_FINISH(2), () => Plot(1).endTime == 0);
		Run("on 20471011 20471012 landIndex=2", () => HouseModel.Instance.CG_CLEAN_PLANT(2), () => Plot(1).seedId == 0);
		Run("on 20471007 20471008 landIndex=4", () => HouseModel.Instance.CG_CG_OPEN_LAND(), () => GlobalData.HouseVO.grounds.Count == 4);
		Assert.True(Plot(3).open);
		Assert.False(Plot(2).open);
	}

	// A refused harvest shows the server's error and leaves the plot as it was.
	[Fact]
	public void RefusedHarvestShowsTheErrorAndKeepsThePlot()
	{
		FarmWithTwoPlots();
		Run("on 20471005 20471006 status=3 landIndex=2 rewardCount=5",
			() => HouseModel.Instance.CG_CG_RECEIVE_PLANT(2), () => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == ErrorInfo.GetInfo(3));
		Assert.Equal(0, Plot(1).rewardCount);
		Assert.Equal(8, Plot(1).seedId);
	}

	// Profile job 25: an exp reply that went up a level raises the player's level; the level-info push follows.
	[Fact]
	public void ExpReplyWithUpgradeRaisesTheLevel()
	{
		LevelModel.Instance.Init();
		GlobalData.PlayerVo.Level = 4;
		bool levelInfo = false;
		Callback onLevel = () => levelInfo = true;
		Messenger.AddListener(RoleEvent.EVENT_LEVEL_CHANGE.ToString(), onLevel);
		try
		{
			Run("on 20218001 20218002", () => LevelModel.Instance.CG_LEVEL_INFO(), () => levelInfo);
			TowerTests.Deliver(new C2021_GC_LEVEL_GET_EXP { upgrade = 0 });
			Assert.Equal(4, GlobalData.PlayerVo.Level);
			TowerTests.Deliver(new C2021_GC_LEVEL_GET_EXP { upgrade = 1 });
			Assert.Equal(5, GlobalData.PlayerVo.Level);
		}
		finally
		{
			Messenger.RemoveListener(RoleEvent.EVENT_LEVEL_CHANGE.ToString(), onLevel);
		}
	}
}
