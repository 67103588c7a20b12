using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

/// <summary>
/// Reads files off the main thread for scripts. AddAsyncLoadInfo queues a path with its callback;
/// StartLoad reads up to that many queued files on a worker thread; GetLoadInfo hands one finished
/// load to its callback on the caller's thread and returns its path.
/// </summary>
public class AsyncThreadLoader
{
	public static readonly AsyncThreadLoader Instance = new AsyncThreadLoader();

	class LoadInfo
	{
		public string path;
		public Action<byte[]> callback;
		public byte[] bytes;
	}

	readonly Queue<LoadInfo> waiting = new Queue<LoadInfo>();
	readonly Queue<LoadInfo> loaded = new Queue<LoadInfo>();

	public void AddAsyncLoadInfo(string path, Action<byte[]> callback)
	{
		lock (waiting)
			waiting.Enqueue(new LoadInfo { path = path, callback = callback });
	}

	public void StartLoad(int count)
	{
		var batch = new List<LoadInfo>();
		lock (waiting)
			while (batch.Count < count && waiting.Count > 0)
				batch.Add(waiting.Dequeue());
		new Thread(() =>
		{
			foreach (var info in batch)
			{
				info.bytes = File.Exists(info.path) ? File.ReadAllBytes(info.path) : null;
				lock (loaded)
					loaded.Enqueue(info);
			}
		}) { IsBackground = true }.Start();
	}

	public bool HasLoadInfo()
	{
		lock (loaded)
			return loaded.Count > 0;
	}

	public string GetLoadInfo()
	{
		LoadInfo info;
		lock (loaded)
		{
			if (loaded.Count == 0)
				return null;
			info = loaded.Dequeue();
		}
		if (info.callback != null)
			info.callback(info.bytes);
		return info.path;
	}
}
