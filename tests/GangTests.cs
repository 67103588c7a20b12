using System.Collections.Generic;
using Xunit;

[Collection("Engine")]
public class GangTests
{
	// Job 1's link: the controller broadcasts its reply under GC_GET_GANG, GangPanel listens under
	// GangEvent_0; a dismissal (GC_CHANGE_TIME) reaches the panel's GangEvent_11 the same way.
	[Fact]
	public void ControllerEventsReachThePanelListeners()
	{
		var heard = new List<string>();
		Callback info = () => heard.Add("info");
		Callback dismiss = () => heard.Add("dismiss");
		Messenger.AddListener(GangEvent.GangEvent_0.ToString(), info);
		Messenger.AddListener(GangEvent.GangEvent_11.ToString(), dismiss);
		try
		{
			Messenger.Broadcast(GangEvent.GC_GET_GANG.ToString());
			Messenger.Broadcast(GangEvent.GC_CHANGE_TIME.ToString());
		}
		finally
		{
			Messenger.RemoveListener(GangEvent.GangEvent_0.ToString(), info);
			Messenger.RemoveListener(GangEvent.GangEvent_11.ToString(), dismiss);
		}
		Assert.Equal(new[] { "info", "dismiss" }, heard);
	}

	static listMember Member(long id, byte job) => new listMember { playerId = id, name = "m" + id, job = job };

	[Fact]
	public void MemberListFollowsServerCountsPushesAndKicks()
	{
		var gang = new GangMyVo();
		gang.SetMembers(new C2035_GC_GET_MEMBERS { gangNum = 9, gangMaxNum = 20, memberList = new[] { Member(1, 10), Member(2, 0) } });
		Assert.Equal(2, gang.Members.Count);
		Assert.Equal(9, gang.CurrentNum);

		gang.AddGangMember(new C2035_GC_PUSH_NEW_MEMBER { playerId = 2, name = "again" });
		Assert.Equal(2, gang.CurrentNum);
		Assert.Equal("m2", gang.Members[1].MemberName);

		gang.UpdateMemberInfo(new C2035_GC_PUSH_MEMBER_NAME { playerId = 1, name = "boss" });
		Assert.Equal("boss", gang.ChairmanName);

		gang.DelGangMember(new C2035_GC_PUSH_KICK { playerId = 7 });
		Assert.Equal(2, gang.CurrentNum);
		gang.DelGangMember(new C2035_GC_PUSH_KICK { playerId = 2 });
		Assert.Single(gang.Members);
		Assert.Equal(1, gang.CurrentNum);

		gang.SetMembers(new C2035_GC_GET_MEMBERS { memberList = new listMember[0] });
		Assert.Empty(gang.Members);
	}
}
