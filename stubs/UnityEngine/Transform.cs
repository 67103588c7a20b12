// Stand-in for UnityEngine.Transform (Unity is not rebuilt here): the hierarchy, paths and local/world placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		/// <summary>
		/// A plain stored flag: nothing in this stub sets it when position, rotation, scale or
		/// parent change, unlike Unity, which sets it to true on such changes.
		/// </summary>
		public bool hasChanged { get; set; }

		public Transform parent { get { return parentField; } set { SetParent(value, true); } }
		public Transform root { get { var t = this; while (t.parentField != null) t = t.parentField; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentField) return;
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			SetParentRaw(p);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				var ps = parentField != null ? parentField.lossyScale : Vector3.one;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			EngineLoop.Refresh(gameObject);
		}
		static float Div(float a, float b) { return b == 0f ? a : a / b; }
		internal void SetParentRaw(Transform p)
		{
			if (parentField != null) parentField.children.Remove(this);
			parentField = p;
			if (p != null) p.children.Add(this);
		}

		/// <summary>
		/// A transform with no parent gives 0 here, and SetSiblingIndex ignores it, unlike Unity,
		/// which orders root objects within their scene.
		/// </summary>
		public int GetSiblingIndex() { return parentField != null ? parentField.children.IndexOf(this) : 0; }
		public void SetSiblingIndex(int index)
		{
			if (parentField == null) return;
			var list = parentField.children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
		public void DetachChildren() { foreach (var c in children.ToArray()) c.SetParent(null, true); }
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentField) if (t == p) return true; return false; }

		// Finds a descendant by a path of child names "a/b/c" (inactive children included).
		public Transform Find(string path)
		{
			var t = this;
			foreach (var part in path.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform found = null;
				foreach (var c in t.children) if (c.name == part && !c.destroyed) { found = c; break; }
				if (found == null) return null;
				t = found;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }

		public Vector3 position
		{
			get { return parentField != null ? parentField.TransformPoint(localPosition) : localPosition; }
			set { localPosition = parentField != null ? parentField.InverseTransformPoint(value) : value; }
		}
		public Quaternion rotation
		{
			get { return parentField != null ? parentField.rotation * localRotation : localRotation; }
			set { localRotation = parentField != null ? Quaternion.Inverse(parentField.rotation) * value : value; }
		}
		public Vector3 lossyScale
		{
			get { return parentField != null ? Vector3.Scale(parentField.lossyScale, localScale) : localScale; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		/// <summary>
		/// World placement is built from rotation and a component-wise lossyScale alone. The shear
		/// that Unity's full matrices keep, when a rotated child sits under a non-uniformly scaled
		/// parent, is lost here.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			var s = lossyScale;
			var v = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 TransformVector(Vector3 v) { return rotation * Vector3.Scale(lossyScale, v); }

		public void Translate(Vector3 t, Space relativeTo = Space.Self)
		{
			position += relativeTo == Space.Self ? rotation * t : t;
		}
		public void Translate(float x, float y, float z, Space relativeTo = Space.Self) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
		{
			var q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) { Rotate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
		{
			var q = Quaternion.AngleAxis(angle, relativeTo == Space.Self ? TransformDirection(axis) : axis);
			rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			var d = worldPosition - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, worldUp);
		}
	}
}
