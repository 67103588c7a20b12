// Stand-in for the Dest.Math geometry library: the 2D circle and axis-aligned box that
// DragAndDropManager uses, with their containment tests.
using UnityEngine;

namespace Dest.Math
{
	public struct Circle2
	{
		public Vector2 Center;
		public float Radius;

		// Points on the circle count as inside.
		public bool Contains(Vector2 point)
		{
			float dx = point.x - Center.x, dy = point.y - Center.y;
			return dx * dx + dy * dy <= Radius * Radius;
		}
	}

	public struct AAB2
	{
		public Vector2 Min;
		public Vector2 Max;

		public bool Contains(Vector2 point)
		{
			return point.x >= Min.x && point.x <= Max.x && point.y >= Min.y && point.y <= Max.y;
		}
	}
}

// `using DestMath;` lines need only this namespace to exist.
namespace DestMath
{
	internal static class Namespace { }
}
