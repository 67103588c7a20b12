using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Net.Package;
using UnityEngine;

/// <summary>
/// The client side of the wire. Each frame on the socket is an int length, then the bytes that a
/// message's Write produced (short module, short command, body). Frames read on the socket's
/// thread wait in a queue until Dispatch hands them to the game on the frame loop: first the
/// handler added for the key, then the Messenger protocol listeners of that key.
/// </summary>
public static class NetService
{
	/// <summary>The game server as "host:port"; the setting CIVIL_GAME_SERVER overrides it.</summary>
	public static string Server = Environment.GetEnvironmentVariable("CIVIL_GAME_SERVER") ?? "localhost:9300";

	static Dictionary<int, ProtocolAction> handlers = new Dictionary<int, ProtocolAction>();
	static ConcurrentQueue<byte[]> received = new ConcurrentQueue<byte[]>();
	static TcpClient client;
	static NetworkStream stream;
	static volatile bool disconnected;

	public static bool Connected
	{
		get { return client != null && client.Connected; }
	}

	public static void Add(int cmdKey, ProtocolAction handler)
	{
		handlers[cmdKey] = handler;
	}

	public static void Connect()
	{
		Close();
		int colon = Server.LastIndexOf(':');
		client = new TcpClient(Server.Substring(0, colon), int.Parse(Server.Substring(colon + 1)));
		client.NoDelay = true;
		stream = client.GetStream();
		var reading = stream;
		new Thread(() => ReadLoop(reading)) { IsBackground = true }.Start();
	}

	public static void Close()
	{
		if (client == null)
			return;
		client.Close();
		client = null;
		stream = null;
	}

	public static void Send(ProtocolBase msg)
	{
		if (stream == null)
		{
			Debug.LogWarning("NetService: not connected, dropped " + msg.GetType().Name);
			return;
		}
		WriteFrame(stream, msg);
	}

	static void ReadLoop(NetworkStream s)
	{
		try
		{
			byte[] frame;
			while ((frame = ReadFrame(s)) != null)
				received.Enqueue(frame);
		}
		catch (IOException) { }
		catch (ObjectDisposedException) { }
		// A connection closed before its first read (a quick reconnect) no longer reads.
		catch (InvalidOperationException) { }
		disconnected = true;
	}

	/// <summary>Hands the frames received so far to the game; the frame loop calls it.</summary>
	public static void Dispatch()
	{
		byte[] frame;
		while (received.TryDequeue(out frame))
			Deliver(frame);
		if (disconnected)
		{
			disconnected = false;
			Messenger.Broadcast("NetEvent_CommunicationDisconnect");
		}
	}

	/// <summary>Reads one frame's message and hands it on; a key the factory doesn't know is skipped.</summary>
	public static void Deliver(byte[] frame)
	{
		int key = BitConverter.ToInt16(frame, 0) * 10000 + BitConverter.ToInt16(frame, 2);
		ProtocolBase msg = ProtocolFactory.CreateProtocol(key);
		if (msg == null)
		{
			Debug.LogWarning("NetService: skipped unknown message " + key);
			return;
		}
		msg.Read(new ReadNetPacket(frame));
		ProtocolAction handler;
		if (handlers.TryGetValue(key, out handler))
			handler(msg);
		Messenger.BroadcastProtocol(key.ToString(), msg);
	}

	public static void WriteFrame(Stream s, ProtocolBase msg)
	{
		var wnp = new WriteNetPacket();
		msg.Write(wnp);
		byte[] body = wnp.GetData();
		byte[] frame = new byte[4 + body.Length];
		BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
		body.CopyTo(frame, 4);
		lock (s)
			s.Write(frame, 0, frame.Length);
	}

	/// <summary>Reads one frame's bytes, or null at the end of the stream.</summary>
	public static byte[] ReadFrame(Stream s)
	{
		byte[] length = ReadExactly(s, 4);
		return length == null ? null : ReadExactly(s, BitConverter.ToInt32(length, 0));
	}

	static byte[] ReadExactly(Stream s, int count)
	{
		byte[] bytes = new byte[count];
		for (int read = 0; read < count; )
		{
			int n = s.Read(bytes, read, count - read);
			if (n == 0)
				return null;
			read += n;
		}
		return bytes;
	}
}

/// <summary>Another name that callers use for sending.</summary>
public static class NetClient
{
	public static void SendData(ProtocolBase msg)
	{
		NetService.Send(msg);
	}
}
