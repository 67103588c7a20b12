using System;
using UnityEngine;

/// <summary>
/// One loaded resource, counted by its users.
/// </summary>
public class Asset
{
	public UnityEngine.Object mainObject;
	public int RefCount;

	public void AddRef()
	{
		RefCount++;
	}

	public void ReleaseRef()
	{
		RefCount--;
	}
}

/// <summary>
/// Loads resources by path; an async load answers on the spot, as the resources are local.
/// </summary>
public class AssetLoader : SingletonMono<AssetLoader>
{
	public Asset SyncLoad(string path)
	{
		return new Asset { mainObject = Resources.Load(path) };
	}

	public void AsyncLoad(string path, Action<Asset> onLoaded)
	{
		onLoaded(SyncLoad(path));
	}
}
