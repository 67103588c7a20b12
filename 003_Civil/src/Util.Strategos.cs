using UnityEngine;

namespace Util
{
	public static partial class Instance
	{
		/// <summary>Puts the commander's model (Models/Strategos/&lt;model&gt;) under the parent at the given scale.</summary>
		public static GameObject CreateStrategosPrefab(GameObject parent, int model, int scale)
		{
			GameObject go = ResourceLoader.Instantiate("Models/Strategos/" + model);
			if (go == null) return null;
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one * scale;
			return go;
		}
	}
}
