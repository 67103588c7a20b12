// Starts the stand-in game server: GameServer [script file] [port]. The port defaults to the one
// in the client's setting CIVIL_GAME_SERVER (localhost:9300).
using System;
using System.IO;

static class Program
{
	static void Main(string[] args)
	{
		string server = NetService.Server;
		int port = args.Length > 1 ? int.Parse(args[1]) : int.Parse(server.Substring(server.LastIndexOf(':') + 1));
		var gameServer = new GameServer(port, args.Length > 0 ? File.ReadAllLines(args[0]) : new string[0]);
		gameServer.Received += frame => Console.WriteLine("GameServer: request " + (BitConverter.ToInt16(frame, 0) * 10000 + BitConverter.ToInt16(frame, 2)));
		gameServer.Start();
		Console.WriteLine("GameServer: listening on port " + gameServer.Port + "; Ctrl+C stops it");
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}
}
