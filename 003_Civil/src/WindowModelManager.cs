using UnityEngine;

/// <summary>
/// A 3D model shown in a UI texture. There is no renderer here: the model's view is loaded under modeHolder
/// and CallbackModelResourceComplete runs when it is in place.
/// </summary>
public class ReplaceWindowModel : MonoBehaviour
{
	public GameObject modeHolder;
	protected int textureSize = 512;

	public virtual void Initialize()
	{
		if (modeHolder != null) return;
		modeHolder = NGUITools.AddChild(gameObject);
		// The camera that draws the model into its texture (never the screen, so it stays disabled).
		NGUITools.AddChild(gameObject).AddComponent<Camera>().enabled = false;
	}

	public virtual void Dispose() { }

	public void SetTextureSize(int size)
	{
		textureSize = size;
	}

	public void SetReplaceModelPath(string path)
	{
		foreach (Transform child in modeHolder.transform) Destroy(child.gameObject);
		CallbackModelResourceComplete(ResourceLoader.Instantiate(path, modeHolder));
	}

	protected virtual void CallbackModelResourceComplete(Object model) { }
}

/// <summary>Makes the models of UI textures, each on its own object under the target; rendering shows it.</summary>
public class WindowModelManager
{
	private static readonly WindowModelManager instance = new WindowModelManager();

	public static WindowModelManager GetInstance() { return instance; }

	public T AddModel<T>(UITexture target, int width, int height, int depth) where T : ReplaceWindowModel
	{
		return AddModel<T>(target.gameObject, width, height, depth);
	}

	public T AddModel<T>(GameObject target, int width, int height, int depth) where T : ReplaceWindowModel
	{
		GameObject go = NGUITools.AddChild(target);
		go.name = typeof(T).Name;
		T model = go.AddComponent<T>();
		model.Initialize();
		return model;
	}

	public void StartRenderer(ReplaceWindowModel model)
	{
		model.gameObject.SetActive(true);
	}

	public void StopRenderer(ReplaceWindowModel model)
	{
		model.gameObject.SetActive(false);
	}

	public void RemoveModel(ReplaceWindowModel model)
	{
		if (model == null) return;
		model.Dispose();
		Object.Destroy(model.gameObject);
	}
}
