using Xunit;
[Collection("Engine")]
public class PvpTests
{
	// Job 15: the colosseum's state request; the reply fills the arena counters and tells the panel.
	[Fact]
	public void ColosseumStateReachesTheManagerAndThePanelEvent()
	{
		int updated = 0;
		Callback update = () => updated++;
		Messenger.AddListener(ColosseumEvent.OnUpdateReward.ToString(), update);
		try
		{
			GameSession.Run(new[] { "on 20601001 20601002 status=1", "on 20601001 20601002 times=2 freeTimes=5 cdTime=30000 tips=88" }, () =>
			{
				ColosseumModel.Instance.CG_COLOSSEUM_SYSTEM();
				GameSession.TickUntil(() => updated == 1);
			});
		}
		finally
		{
			Messenger.RemoveListener(ColosseumEvent.OnUpdateReward.ToString(), update);
		}
		// The refused reply (status 1) came first and changed nothing; only the second counted.
		Assert.Equal(1, updated);
		Assert.Equal(3, GlobalData.ColosseumManager.FreeTimes - GlobalData.ColosseumManager.Times);
		Assert.Equal(30000, GlobalData.ColosseumManager.CdTimes);
		Assert.Equal(88, GlobalData.ColosseumManager.OutPutId);
	}

	// Job 10's save: the lineup is sent as exactly the grid's slots, empty ones as card 0.
	[Fact]
	public void FairPlayLineupFillsEveryGridSlot()
	{
		var mng = new FairPlayingManager();
		mng.Initialize();
		var deck = new FairPlayEmbattleInfoVo { lineupGridCount = 3 };
		deck.curCardList.Add(new Civil.Data.Card.CardVO { FightCardId = 5 });
		deck.curCardList.Add(null);
		mng.embattleDic.Add(0, deck);
		Assert.Equal(new[] { 5, 0, 0 }, System.Linq.Enumerable.Select(mng.GetCurLineupRealCard(), c => c.fairPlayCardId));
		mng.CurLevel = 1;
		Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => mng.GetCurEmbattle());
	}
}
