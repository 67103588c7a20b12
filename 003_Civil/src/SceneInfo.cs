using System.Collections.Generic;

/// <summary>
/// A battle map's layout (Maps/Config/&lt;map id&gt;.json): the scene to load, its cameras, the
/// camera pan limits, the walk mask (0 walkable) and the decorations placed on it.
/// </summary>
public class SceneInfo
{
	public string model;
	public List<CameraInfo> cameras = new List<CameraInfo>();
	public bool cameraMoveEnabled;
	public float c_top, c_buttom, c_left, c_right;
	public int[][] mask;
	public List<ObjInfo> objects = new List<ObjInfo>();
}

public class CameraInfo
{
	public string name;
}

public class ObjInfo
{
	public string name;
	public ObjTransform tansform = new ObjTransform();
}

public class ObjTransform
{
	public float px, py, pz, rx, ry, rz, rw = 1, sx = 1, sy = 1, sz = 1;
}
