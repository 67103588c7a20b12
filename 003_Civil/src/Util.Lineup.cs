/*
 * Lets callers clear a Transform's children by passing the Transform directly.
 */
using UnityEngine;

namespace Util
{
	public static partial class Instance
	{
		public static void DeleteAllChildren(Transform parent)
		{
			DeleteAllChildren(parent.gameObject);
		}
	}
}
