/*
 * Runs A* over nodes built from GridData. LoadGridData must run after GridData is set, because
 * until the nodes exist every lookup returns null and every search returns an empty path. FindPath
 * runs at once, while InsertInQueue defers a search and its callback to the next Update. Results
 * are world cell centres and do not include the start cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A* on the battle map's walk grid. Grid x runs along world z, grid y along world x; a cell is
/// Tilesize wide and GridData[y][x] == 0 means walkable. LoadGridData builds the nodes and tells
/// "path_finder_ok"; a queued search answers with world waypoints on the next frame.
/// </summary>
public class PathFinder2D : MonoBehaviour
{
	public static PathFinder2D Instance;
	public float Tilesize = 1f;
	public bool MoveDiagonal;
	public Vector2 MapStartPosition;
	public int[][] GridData;
	private Node[,] nodes;
	private readonly Queue<Action> queue = new Queue<Action>();

	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if (Instance == this) Instance = null;
	}

	public void LoadGridData()
	{
		// Rows are GridData[y], so h counts rows and w is the first row's length. A shorter row
		// would throw when it is read.
		int h = GridData == null ? 0 : GridData.Length, w = h == 0 ? 0 : GridData[0].Length;
		nodes = new Node[w, h];
		for (int x = 0; x < w; x++)
			for (int y = 0; y < h; y++)
				nodes[x, y] = new Node { x = x, y = y, walkable = GridData[y][x] == 0 };
		Messenger.Broadcast("path_finder_ok");
	}

	public Node GetNodeByXY(float x, float y)
	{
		// The int cast truncates toward zero. With MapStartPosition.x 1 and Tilesize 1, x 3.7
		// gives cell 2, and x 0.5 gives cell 0, not -1.
		int gx = (int)((x - MapStartPosition.x) / Tilesize), gy = (int)((y - MapStartPosition.y) / Tilesize);
		if (nodes == null || gx < 0 || gy < 0 || gx >= nodes.GetLength(0) || gy >= nodes.GetLength(1)) return null;
		return nodes[gx, gy];
	}

	public bool isMapWalkable(float x, float y)
	{
		Node node = GetNodeByXY(x, y);
		return node != null && node.walkable;
	}

	public void InsertInQueue(Vector3 start, Vector3 end, BetterList<Rect> blocks, Action<List<Vector3>> callback)
	{
		// The blocks list is read when the search runs, not when it is queued.
		queue.Enqueue(() => callback(FindPath(start, end, blocks)));
	}

	/// <summary>
	/// Runs every queued search this frame, including any that a callback queues during the loop.
	/// </summary>
	void Update()
	{
		while (queue.Count > 0) queue.Dequeue()();
	}

	/// <summary>Grid-space start/end; cells inside a block rect count as walls. Empty when unreachable.</summary>
	public List<Vector3> FindPath(Vector3 start, Vector3 end, BetterList<Rect> blocks)
	{
		List<Vector3> path = new List<Vector3>();
		Node from = GetNodeByXY(start.x, start.y), to = GetNodeByXY(end.x, end.y);
		if (from == null || to == null || !to.walkable) return path;
		Dictionary<Node, Node> came = new Dictionary<Node, Node>();
		Dictionary<Node, float> cost = new Dictionary<Node, float> { { from, 0 } };
		List<Node> open = new List<Node> { from };
		while (open.Count > 0)
		{
			Node cur = open[0];
			for (int i = 1; i < open.Count; i++)
				if (cost[open[i]] + Dist(open[i], to) < cost[cur] + Dist(cur, to)) cur = open[i];
			if (cur == to) break;
			open.Remove(cur);
			for (int dx = -1; dx <= 1; dx++)
				for (int dy = -1; dy <= 1; dy++)
				{
					if ((dx == 0 && dy == 0) || (!MoveDiagonal && dx != 0 && dy != 0)) continue;
					int nx = cur.x + dx, ny = cur.y + dy;
					if (nx < 0 || ny < 0 || nx >= nodes.GetLength(0) || ny >= nodes.GetLength(1)) continue;
					Node next = nodes[nx, ny];
					// The goal is exempt from block rects, so a goal inside one is still
					// reachable.
					if (!next.walkable || (next != to && Blocked(next, blocks))) continue;
					float c = cost[cur] + Dist(cur, next);
					float old;
					if (cost.TryGetValue(next, out old) && old <= c) continue;
					cost[next] = c;
					came[next] = cur;
					if (!open.Contains(next)) open.Add(next);
				}
		}
		// A start equal to the goal yields an empty path, since the loop below adds nothing.
		if (!came.ContainsKey(to) && to != from) return path;
		// Walks back from the goal. Each cell's centre takes world x from grid y and world z from
		// grid x, so with MapStartPosition (0,0), Tilesize 2 and cell (3,1) the point is (3, 0,
		// 7).
		for (Node n = to; n != from; n = came[n])
			path.Insert(0, new Vector3(MapStartPosition.y + (n.y + 0.5f) * Tilesize, 0, MapStartPosition.x + (n.x + 0.5f) * Tilesize));
		return path;
	}

	static float Dist(Node a, Node b)
	{
		// Euclidean distance, so a diagonal step costs about 1.414 and a straight step costs 1.
		return Mathf.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
	}

	/// <summary>
	/// Cells are tested by their integer indices, so rects are in cell units. For example,
	/// Rect(2,2,3,1) blocks x 2 to 4 at y 2 only.
	/// </summary>
	static bool Blocked(Node n, BetterList<Rect> blocks)
	{
		if (blocks == null) return false;
		for (int i = 0; i < blocks.size; i++)
			if (blocks[i].Contains(new Vector2(n.x, n.y))) return true;
		return false;
	}
}
