// A stand-in game server (the game's real server is not rebuilt here). It listens on this
// machine, reads the client's frames with NetService's codec, answers the login request and the
// heartbeat, and sends the messages that a script names.
//
// Script lines ('#' starts a comment):
//   on <requestKey> <messageKey> [field=value ...]   on that request, send that message
//   push <messageKey> [field=value ...]              send after the login reply
// A key is module*10000+command. A field path may name array items: gangList[0].gangName=Foo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Net.Package;

public class GameServer
{
	public const int AuthRequest = 20010200, AuthReply = 20010201, HeartRequest = 20010131, HeartReply = 20010132;

	readonly TcpListener listener;
	readonly List<KeyValuePair<int, string[]>> replies = new List<KeyValuePair<int, string[]>>();
	readonly List<string[]> pushes = new List<string[]>();

	/// <summary>Each request frame as it arrives, on the connection's thread.</summary>
	public event Action<byte[]> Received;

	public GameServer(int port, IEnumerable<string> script)
	{
		foreach (var raw in script)
		{
			var words = raw.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "on")
				replies.Add(new KeyValuePair<int, string[]>(int.Parse(words[1]), words.Skip(2).ToArray()));
			else if (words[0] == "push")
				pushes.Add(words.Skip(1).ToArray());
			else
				throw new FormatException("unknown script line: " + raw);
		}
		listener = new TcpListener(IPAddress.Loopback, port);
	}

	public int Port
	{
		get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
	}

	public void Start()
	{
		listener.Start();
		new Thread(AcceptLoop) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		listener.Stop();
	}

	void AcceptLoop()
	{
		try
		{
			while (true)
			{
				var client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}
		catch (SocketException) { }
		catch (ObjectDisposedException) { }
		catch (InvalidOperationException) { }
	}

	void Serve(TcpClient client)
	{
		using (client)
		{
			var s = client.GetStream();
			try
			{
				byte[] frame;
				while ((frame = NetService.ReadFrame(s)) != null)
				{
					Received?.Invoke(frame);
					Answer(s, frame);
				}
			}
			catch (IOException) { }
		}
	}

	void Answer(Stream s, byte[] frame)
	{
		int key = BitConverter.ToInt16(frame, 0) * 10000 + BitConverter.ToInt16(frame, 2);
		bool scripted = false;
		foreach (var reply in replies.Where(r => r.Key == key))
		{
			NetService.WriteFrame(s, Make(reply.Value));
			scripted = true;
		}
		if (key == AuthRequest)
		{
			if (!scripted)
				NetService.WriteFrame(s, Make(new[] { AuthReply.ToString(), "sessionKey=1" }));
			foreach (var push in pushes)
				NetService.WriteFrame(s, Make(push));
		}
		else if (key == HeartRequest && !scripted)
		{
			var heart = new C2001_CG_CONN_HEART_131();
			heart.Read(new ReadNetPacket(frame));
			NetService.WriteFrame(s, Make(new[] { HeartReply.ToString(), "clientTime=" + heart.delayTime,
				"serverTime=" + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() }));
		}
		else if (!scripted)
			Console.WriteLine("GameServer: no reply scripted for " + key);
	}

	/// <summary>A message of the key in words[0], with the field values that the other words set.</summary>
	public static ProtocolBase Make(string[] words)
	{
		var msg = ProtocolFactory.CreateProtocol(int.Parse(words[0]));
		if (msg == null)
			throw new ArgumentException("no message has the key " + words[0]);
		foreach (var assignment in words.Skip(1))
		{
			int eq = assignment.IndexOf('=');
			Set(msg, assignment.Substring(0, eq).Split('.'), 0, assignment.Substring(eq + 1));
		}
		return msg;
	}

	static void Set(object target, string[] path, int at, string value)
	{
		string name = path[at];
		int index = -1;
		int bracket = name.IndexOf('[');
		if (bracket >= 0)
		{
			index = int.Parse(name.Substring(bracket + 1, name.Length - bracket - 2));
			name = name.Substring(0, bracket);
		}
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
		var field = target.GetType().GetField(name, flags);
		var property = target.GetType().GetProperty(name, flags);
		if (field == null && property == null)
			throw new ArgumentException(target.GetType().Name + " has no member " + name);
		Type type = field != null ? field.FieldType : property.PropertyType;
		Func<object> get = () => field != null ? field.GetValue(target) : property.GetValue(target);
		Action<object> set = v => { if (field != null) field.SetValue(target, v); else property.SetValue(target, v); };
		if (index < 0)
		{
			set(Convert.ChangeType(value, type));
			return;
		}
		var array = (Array)get();
		if (array == null || array.Length <= index)
		{
			var grown = Array.CreateInstance(type.GetElementType(), index + 1);
			if (array != null)
				array.CopyTo(grown, 0);
			for (int i = array == null ? 0 : array.Length; i <= index; i++)
				grown.SetValue(Activator.CreateInstance(type.GetElementType()), i);
			array = grown;
			set(array);
		}
		if (at + 1 < path.Length)
			Set(array.GetValue(index), path, at + 1, value);
		else
			array.SetValue(Convert.ChangeType(value, type.GetElementType()), index);
	}
}
