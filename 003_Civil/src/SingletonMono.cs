using UnityEngine;

/// <summary>
/// A component of which one instance lives: the first Instance (or GetInstance) creates a GameObject named
/// after T, adds T to it, keeps it across scene loads and calls Initialize once.
/// </summary>
public class SingletonMono<T> : MonoBehaviour where T : SingletonMono<T>
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				instance = go.AddComponent<T>();
				instance.Initialize();
			}
			return instance;
		}
	}

	public static T GetInstance()
	{
		return Instance;
	}

	public virtual void Initialize()
	{
	}
}
