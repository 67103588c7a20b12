/*
 * Finds single-source shortest paths over a dense adjacency matrix using Dijkstra's method, where
 * int.MaxValue means there is no edge. FindShortPath and both FindPath overloads repeat the same
 * loop, which fills a distance array and a predecessor array, lastPoint. FindShortPath then builds
 * a route for every vertex through GeneratePath, while FindPath builds one route through
 * GenerateSinglePath. Routes are rebuilt by walking lastPoint back to the start, and they list
 * only the intermediate vertices, without the start or the target.
 */
using System;
using System.Collections.Generic;
public class DijstraFind
{
    /// <summary>
    /// Square cost matrix: edges[i][j] is the cost from i to j, or int.MaxValue when there is no
    /// edge. vert_num must equal both the row count and the row length, since every loop bounds
    /// itself by it.
    /// </summary>
    public class Graphic
    {
        public int[][] edges;
        public int vert_num;
    }

    /// <summary>
    /// Per-vertex result indexed by vertex number: the distance from the start, the predecessor on
    /// the best route (-1 for the start), and each route's intermediate vertices.
    /// </summary>
    public class ShortPath
    {
        public int[] distance;
        public int[] lastPoint;
        public List<List<int>> paths;
    }

    /// <summary>
    /// Holds the same two arrays as ShortPath, but paths holds only the route to one target.
    /// </summary>
    public class PathInfo
    {
		public int[] distance;
		public int[] lastPoint;
		public List<int> paths;
    }

	static private Graphic CreateTest()
	{
		Graphic g = new Graphic();
		g.vert_num = 6;
		// Marks a missing edge; the search clamps any sum that overflows past it back to this
		// value.
		int INF = int.MaxValue;//can't arrived
		g.edges = new int[g.vert_num][];
		for(int i = 0; i < g.vert_num; i++)
			g.edges[i] = new int[g.vert_num];

		// The matrix is symmetric, so each edge works both ways, and the zero diagonal gives the
		// start vertex distance 0.
		g.edges[0] = new int[]{0, 50, 10, INF, 45, INF};
		g.edges[1] = new int[]{50, 0, 15, 20, 10, INF};
		g.edges[2] = new int[]{10, 15, 0, 15, INF, INF};
		g.edges[3] = new int[]{INF, 20, 15, 0, 35, 3};
		g.edges[4] = new int[]{45, 10, INF, 35, 0, INF};
		g.edges[5] = new int[]{INF, INF, INF, 3, INF, 0};
		return g;
	}

    /// <summary>
    /// From vertex 4 on the test graph this gives distances 35, 10, 25, 30, 0, 33. Vertex 1 is
    /// settled first at 10 and lowers 2 to 25 and 3 to 30; vertex 3 then lowers 5 to 33, so the
    /// route for 5 is 1, 3.
    /// </summary>
    static public ShortPath FindShortPath(Graphic g, int startLoc)
    {
        ShortPath ret = new ShortPath();
        ret.distance = new int[g.vert_num];
        ret.lastPoint = new int[g.vert_num];

        List<int> needFind = new List<int>();
        // Holds the unsettled vertices; one is removed per round, so the loop runs vert_num - 1
        // times.
        List<int> finded = new List<int>();

        for(int i = 0; i < g.vert_num; i++)
        {
            finded.Add(i);
        }

        // Starting distances are the direct edge costs in the start's row, copied value by value,
        // so g.edges itself is left unchanged.
        for(int i = 0; i < g.vert_num; i++)
        {
            ret.distance[i] = g.edges[startLoc][i];
        }

        finded.Remove(startLoc);
        needFind.Add(startLoc);
        ret.lastPoint[startLoc] = -1;

        // Every other vertex starts with the start as its predecessor, which stays correct
        // whenever its direct edge is never beaten.
        for(int i = 0; i < finded.Count; i++)
        {
            ret.lastPoint[finded[i]] = startLoc;
        }

        int next = 0;
        int shortPath = int.MaxValue;
        int lastPath = 0;
        int newPath = 0;
        while(finded.Count > 0)
        {
            shortPath = int.MaxValue;
            // Seeding next with the first candidate means some vertex is still settled when every
            // remaining distance is int.MaxValue. The strict comparison picks the first of several
            // equal minima.
            next = finded[0];
            for(int i = 0; i < finded.Count; i++)
            {
                if(shortPath > ret.distance[finded[i]])
                {
                    shortPath = ret.distance[finded[i]];
                    next = finded[i];
                }
            }

            needFind.Add(next);
            finded.Remove(next);
            lastPath = ret.distance[next];
            for(int i = 0; i < finded.Count; i++)
            {
                // A sum involving int.MaxValue wraps to a negative number, e.g. 10 + int.MaxValue.
                // Clamping it back keeps a missing edge from looking like a short one.
                newPath = lastPath + g.edges[next][finded[i]];
                if(newPath < 0)
                {
                    newPath = int.MaxValue;
                }

                // The comparison is strict, so on a tie the earlier predecessor is kept.
                if(ret.distance[finded[i]] > newPath)
                {
                    ret.distance[finded[i]] = newPath;
                    ret.lastPoint[finded[i]] = next;
                }
            }
        }

        GeneratePath(ret, g, startLoc);
        return ret;
    }

	/// <summary>
	/// Runs the same search but returns only the route to end. An unreachable end, or one at
	/// distance 0 such as the start itself, gives an empty list.
	/// </summary>
	static public List<int> FindPath(Graphic g, int startLoc, int end)
	{
        PathInfo ret = new PathInfo();
        ret.distance = new int[g.vert_num];
        ret.lastPoint = new int[g.vert_num];

        List<int> needFind = new List<int>();
        List<int> finded = new List<int>();

        for(int i = 0; i < g.vert_num; i++)
        {
            finded.Add(i);
        }

        for(int i = 0; i < g.vert_num; i++)
        {
            ret.distance[i] = g.edges[startLoc][i];
        }

        finded.Remove(startLoc);
        needFind.Add(startLoc);
        ret.lastPoint[startLoc] = -1;

        for(int i = 0; i < finded.Count; i++)
        {
            ret.lastPoint[finded[i]] = startLoc;
        }

        int next = 0;
        int shortPath = int.MaxValue;
        int lastPath = 0;
        int newPath = 0;
        while(finded.Count > 0)
        {
            shortPath = int.MaxValue;
            next = finded[0];
            for(int i = 0; i < finded.Count; i++)
            {
                if(shortPath > ret.distance[finded[i]])
                {
                    shortPath = ret.distance[finded[i]];
                    next = finded[i];
                }
            }

            needFind.Add(next);
            finded.Remove(next);
            lastPath = ret.distance[next];
            for(int i = 0; i < finded.Count; i++)
            {
                newPath = lastPath + g.edges[next][finded[i]];
                if(newPath < 0)
                {
                    newPath = int.MaxValue;
                }

                if(ret.distance[finded[i]] > newPath)
                {
                    ret.distance[finded[i]] = newPath;
                    ret.lastPoint[finded[i]] = next;
                }
            }
        }

        GenerateSinglePath(ret, g, startLoc, end);
        return ret.paths;
	}

    /// <summary>
    /// Runs the same search but reports reachability: false with a null pathOut when end stays at
    /// int.MaxValue, otherwise true with the route.
    /// </summary>
    static public bool FindPath(Graphic g, int startLoc, int end, out List<int> pathOut)
    {
        PathInfo ret = new PathInfo();
        ret.distance = new int[g.vert_num];
        ret.lastPoint = new int[g.vert_num];
        
        List<int> needFind = new List<int>();
        List<int> finded = new List<int>();
        
        for(int i = 0; i < g.vert_num; i++)
        {
            finded.Add(i);
        }
        
        for(int i = 0; i < g.vert_num; i++)
        {
            ret.distance[i] = g.edges[startLoc][i];
        }
        
        finded.Remove(startLoc);
        needFind.Add(startLoc);
        ret.lastPoint[startLoc] = -1;
        
        for(int i = 0; i < finded.Count; i++)
        {
            ret.lastPoint[finded[i]] = startLoc;
        }
        
        int next = 0;
        int shortPath = int.MaxValue;
        int lastPath = 0;
        int newPath = 0;
		while (finded.Count > 0)
		{

            shortPath = int.MaxValue;
            next = finded[0];
            for(int i = 0; i < finded.Count; i++)
            {
                if(shortPath > ret.distance[finded[i]])
                {
                    shortPath = ret.distance[finded[i]];
                    next = finded[i];
                }
            }

            needFind.Add(next);
            finded.Remove(next);
            lastPath = ret.distance[next];
            for(int i = 0; i < finded.Count; i++)
            {
                newPath = lastPath + g.edges[next][finded[i]];
                if(newPath < 0)
                {
                    newPath = int.MaxValue;
                }

                if(ret.distance[finded[i]] > newPath)
                {
                    ret.distance[finded[i]] = newPath;
                    ret.lastPoint[finded[i]] = next;
                }
            }
        }

        if(ret.distance[end] == int.MaxValue)
        {
            pathOut = null;
            return false;
        }

        GenerateSinglePath(ret, g, startLoc, end);
        pathOut = ret.paths;
        return true;
    }

	/// <summary>
	/// Walks lastPoint from end's predecessor until it reaches the start, then reverses the list;
	/// for end 5 in the trace above, the walk collects 3, 1 and returns 1, 3. Skipping distance 0
	/// keeps the start, whose predecessor is -1, out of the walk.
	/// </summary>
	static private void GenerateSinglePath(PathInfo shortPath, Graphic g, int startLoc, int end)
	{
		shortPath.paths = new List<int>();

		if(shortPath.distance[end] == int.MaxValue || shortPath.distance[end] == 0)
			return;

        int nodeLast = shortPath.lastPoint[end];
        while(nodeLast != startLoc)
        {
            shortPath.paths.Add(nodeLast);
            nodeLast = shortPath.lastPoint[nodeLast];
        }

        shortPath.paths.Reverse();
	}

    /// <summary>
    /// Builds one list per vertex index, each filled the same way as in GenerateSinglePath. A
    /// vertex whose predecessor is already the start, like 1 when searching from 4, gets an empty
    /// list.
    /// </summary>
    static private void GeneratePath(ShortPath shortPath, Graphic g, int startLoc)
    {
        shortPath.paths = new List<List<int>>();

        for(int i = 0; i < g.vert_num; i++)
        {
            shortPath.paths.Add(new List<int>());
        }

        for(int i = 0; i < g.vert_num; i++)
        {
            if(shortPath.distance[i] == int.MaxValue || shortPath.distance[i] == 0)
                continue;

            int nodeLast = shortPath.lastPoint[i];
            while(nodeLast != startLoc)
            {
                shortPath.paths[i].Add(nodeLast);
                nodeLast = shortPath.lastPoint[nodeLast];
            }

            shortPath.paths[i].Reverse();
        }
    }

    /// <summary>
    /// Logs each vertex's distance from vertex 4 and, when it is non-empty, its intermediate route.
    /// </summary>
    static private void TestFun()
    {
        Graphic g = CreateTest();
        ShortPath shortPath = FindShortPath(g, 4);
        int[] dis = shortPath.distance;
        for(int i = 0; i < dis.Length; i++)
        {
            string str = "point:" + i + " distance:" + dis[i] + "\n";
            List<int> paths = shortPath.paths[i];
            if(paths.Count > 0)
            {
                str += "path:";
                for(int j = 0; j < paths.Count; j++)
                {
                     str += " " + paths[j];
                }
            }
            UnityEngine.Debug.Log(str);
        }
    }

}
