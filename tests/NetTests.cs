/*
 * Tests NetService against a scripted GameServer or a raw TcpListener, and tests Messenger's
 * listener table. Replies reach handlers only through Dispatch, which the test thread calls;
 * DispatchUntil calls it every 5 ms for up to 5 s, then asserts the condition. Each socket test
 * disconnects and stops its server in finally, so the next test in the "Net" collection starts
 * with no connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Net.Package;
using Xunit;

[Collection("Net")]
public class NetTests
{
	static void DispatchUntil(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 5000)
		{
			NetService.Dispatch();
			System.Threading.Thread.Sleep(5);
		}
		Assert.True(done());
	}

	[Fact]
	public void RequestReachesServerAndScriptedReplyReachesHandlerThenListeners()
	{
		// The script line's second number is the one the handler and the listener below are
		// registered under, and the reply puts bossId 9 at list index 1.
		var server = new GameServer(0, new[] { "on 20781007 20781002 leftCount=3 gangBossList[1].bossId=9 # reply" });
		byte[] request = null;
		// Keeps the raw request frame, so the test can decode what was sent.
		server.Received += frame => request = frame;
		server.Start();
		var heard = new List<string>();
		NetService.Add(20781002, msg => heard.Add("handler " + ((C2078_GC_GET_GANG_BOSS_INFO)msg).leftCount));
		ProtocolAction listener = msg => heard.Add("listener " + ((C2078_GC_GET_GANG_BOSS_INFO)msg).gangBossList[1].bossId);
		Messenger.AddListenerProtocol("20781002", listener);
		try
		{
			NetService.Server = "localhost:" + server.Port;
			NetService.Connect();
			NetService.Send(new C2078_CG_ATTACK_GANG_BOSS_1007 { bossId = 7 });
			DispatchUntil(() => heard.Count == 2);
			var sent = new C2078_CG_ATTACK_GANG_BOSS_1007();
			// Reading the frame back into an empty request checks that bossId 7 went over the
			// wire.
			sent.Read(new ReadNetPacket(request));
			Assert.Equal(7, sent.bossId);
			// The handler registered through NetService.Add runs before the Messenger listener.
			Assert.Equal(new[] { "handler 3", "listener 9" }, heard);
		}
		finally
		{
			Messenger.RemoveListenerProtocol("20781002", listener);
			GameSession.Disconnect();
			server.Stop();
		}
	}

	[Fact]
	public void UnknownFrameIsSkippedAndTheNextIsDelivered()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		object received = null;
		NetService.Add(20010100, msg => received = msg);
		try
		{
			NetService.Server = "localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port;
			NetService.Connect();
			using (var peer = listener.AcceptTcpClient())
			{
				var s = peer.GetStream();
				// These bytes are written ahead of a real frame, and the client must skip them and
				// still deliver the frame that follows.
				s.Write(new byte[] { 8, 0, 0, 0, 1, 0, 2, 0, 9, 9, 9, 9 });
				// A whole heartbeat frame written after the bytes must reach the handler
				// registered for 20010100 with serverTime 42.
				NetService.WriteFrame(s, new C2001_GC_HEART { serverTime = 42 });
				DispatchUntil(() => received != null);
			}
			Assert.Equal(42, ((C2001_GC_HEART)received).serverTime);
		}
		finally
		{
			GameSession.Disconnect();
			listener.Stop();
		}
	}

	[Fact]
	public void MessengerDeliversToEveryListenerUntilRemoved()
	{
		var heard = new List<string>();
		Callback<int> first = n => heard.Add("first " + n);
		Callback<int> second = n => heard.Add("second " + n);
		Action<int, string> pair = (n, s) => heard.Add(s + n);
		Messenger.AddListener("test_event", first);
		Messenger.AddListener("test_event", second);
		Messenger.AddListener("test_pair", pair);
		Messenger.Broadcast("test_event", 1);
		Messenger.Broadcast("test_pair", 2, "pair ");
		Messenger.RemoveListener("test_event", first);
		Messenger.Broadcast("test_event", 3);
		Messenger.RemoveListener("test_event", second);
		// Nothing is heard for 4 or for a name with no listeners, and broadcasting them raises no
		// error.
		Messenger.Broadcast("test_event", 4);
		Messenger.Broadcast("nobody_listens");
		Assert.Equal(new[] { "first 1", "second 1", "pair 2", "second 3" }, heard);
		// Removing the last listener drops the name from eventTable.
		Assert.False(Messenger.eventTable.ContainsKey("test_event"));
	}

	// One name heard in two forms (the bag's UPDATE_ITEM: plain by the bag, with the item's id by the guide):
	// both listen at once, each broadcast reaches its own form, and either form can go first or stay alone.
	[Fact]
	public void MessengerKeepsOneNamesFormsApart()
	{
		var heard = new List<string>();
		Callback plain = () => heard.Add("plain");
		Callback<int> withId = n => heard.Add("id " + n);
		Messenger.AddListener("test_forms", withId);
		Messenger.AddListener("test_forms", plain);
		// Each broadcast reaches only the listener whose form matches its arguments.
		Messenger.Broadcast("test_forms");
		Messenger.Broadcast("test_forms", 7);
		Messenger.RemoveListener("test_forms", withId);
		// With only the plain form left, a broadcast with an id reaches nobody, so 8 is not heard.
		Messenger.Broadcast("test_forms", 8);
		Messenger.AddListener("test_forms", withId);
		Messenger.Broadcast("test_forms", 9);
		Messenger.RemoveListener("test_forms", plain);
		Messenger.Broadcast("test_forms");
		Messenger.Broadcast("test_forms", 10);
		Messenger.RemoveListener("test_forms", withId);
		Messenger.Broadcast("test_forms", 11);
		Assert.Equal(new[] { "plain", "id 7", "id 9", "id 10" }, heard);
		// Once both forms are removed, the name is gone from the table.
		Assert.False(Messenger.eventTable.ContainsKey("test_forms"));
	}
}
