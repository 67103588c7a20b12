using UnityEngine;

/// <summary>
/// Gives a texture widget the texture at a resource path (a blank placeholder: there is no art).
/// </summary>
public class TextureProxy
{
	private UITexture texture;

	public static TextureProxy GetProxy(UITexture texture)
	{
		return new TextureProxy { texture = texture };
	}

	public static void SetProxyTexture(UITexture texture, string path)
	{
		Texture loaded = Resources.Load<Texture>(path);
		if (loaded != null)
		{
			loaded.name = path;
		}
		texture.mainTexture = loaded;
	}

	public static void SetTextureSync(UITexture texture, string path)
	{
		SetProxyTexture(texture, path);
	}

	public void SetTextureName(string path)
	{
		SetProxyTexture(texture, path);
	}
}
