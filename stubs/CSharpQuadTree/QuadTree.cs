// Stand-in for the CSharpQuadTree library: the spatial index that SceneManager hands to its troops
// (QuadTree<IQuadObject>) and its Size. It keeps the objects in one list and answers area queries.
using System.Collections.Generic;
using UnityEngine;

namespace CSharpQuadTree
{
	public interface IQuadObject
	{
		Rect Bounds { get; }
	}

	public struct Size
	{
		public int Width;
		public int Height;

		public Size(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	public class QuadTree<T> where T : IQuadObject
	{
		readonly List<T> objects = new List<T>();

		public void Insert(T quadObject)
		{
			objects.Add(quadObject);
		}

		public bool Remove(T quadObject)
		{
			return objects.Remove(quadObject);
		}

		// The objects whose bounds overlap the area.
		public List<T> Query(Rect area)
		{
			return objects.FindAll(o => o.Bounds.Overlaps(area));
		}
	}
}
