/*
 * Builds an undirected road graph of the open cities and answers route queries on it. InitMap, or
 * AddCity for a city opened later, turns each open city into an EdgeNode and each city_waypoint
 * record whose two ends are both present into a pair of Edges. The shared nodeList and edges
 * dictionary are what the queries read. FindWayStrings runs RoutePlanner, a Dijkstra search that
 * keeps per-node PassedPath state in a PlanCourse, to get the chain of city ids along the route.
 * FindWayPoints then looks up the stored Edge and its waypoint data for a leg. Marx is a separate
 * console version of the same shortest-path idea over a distance matrix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CityMapManager
{
    /// <summary>
    /// Single shared instance created eagerly; the constructor is private, so all callers share one
    /// graph.
    /// </summary>
    public static readonly CityMapManager Instance = new CityMapManager();

	/// <summary>
	/// Keyed by city id; it stops a city from being added twice and lets AddEdge find both ends of
	/// a waypoint.
	/// </summary>
	private Dictionary<int, EdgeNode> edgeNodes;
	/// <summary>
	/// Holds only the forward edge of each waypoint, under the key "from_to"; the reverse edges
	/// live solely in the nodes' EdgeList, so lookups here must try both key orders.
	/// </summary>
	private Dictionary<string, Edge> edges;
	/// <summary>
	/// Same nodes as edgeNodes, in insertion order; this is the list handed to RoutePlanner.
	/// </summary>
	private ArrayList nodeList;
    private RoutePlanner planner;
    /// <summary>
    /// Result of the latest FindWayStrings call.
    /// </summary>
    private RoutePlanResult result;
    /// <summary>
    /// The city_waypoint table, kept after InitMap so AddCity can add the edges of a city opened
    /// later.
    /// </summary>
    private Dictionary<int, object> cityData;
    private CityMapManager()
    {
        edges = new Dictionary<string, Edge>();
        edgeNodes = new Dictionary<int, EdgeNode>();
        nodeList = new ArrayList();
	}
    //初始化地图
    public void InitMap()
    {
        // Clearing all three collections first lets InitMap rebuild the graph from scratch when it
        // is called again.
        edgeNodes.Clear();
        edges.Clear();
        nodeList.Clear();
        foreach (CitySystemItemVo one in GlobalData.CitySystemVo.CityDictionary.Values)
        {
          
            // Closed cities get no node, so AddEdge skips any waypoint that touches them.
            if (one.IsOpen)
            {
                //添加节点
                EdgeNode enode = new EdgeNode(one.Id.ToString());
                nodeList.Add(enode);
                edgeNodes.Add(one.Id, enode);
            }
        }

        // All nodes must exist before edges are added, because AddEdge drops any waypoint with a
        // missing end.
        cityData = DATA.GetItemsByFilename("city_waypoint") as Dictionary<int,object>;
        foreach (City_waypointData item in cityData.Values)
        {
            //添加边
            AddEdge(item);
        }
     
    }
    /// <summary>
    /// 开启城市要添加城市信息
    /// </summary>
    /// <param name="cityid"></param>
    public void AddCity(int cityid) {
        // A city already in the graph is logged and ignored, so a second call adds no duplicate
        // node.
        if (edgeNodes.ContainsKey(cityid)) {
            Debug.LogError(" contains the city whick id is "+cityid);
            return;
        }
        EdgeNode enode = new EdgeNode(cityid.ToString());
        nodeList.Add(enode);
        edgeNodes.Add(cityid, enode);
        //添加对应的边缘
        if (cityData == null)
            return;
    
        // Before InitMap has loaded cityData, the city becomes an isolated node through the return
        // above. Otherwise each waypoint with this city at either end is offered to AddEdge, which
        // keeps only those whose other end is already open.
        foreach (City_waypointData item in cityData.Values)
        {
             int from = item.from;
             int to = item.to;
             if (from != cityid && to != cityid)
                 continue;
             Debug.LogError(cityid + "----------------  " + from + "_"+ to);
             AddEdge(item);
        }
    }
    /// <summary>
    /// 添加边
    /// </summary>
    /// <param name="city_waypoint"></param>
    private void AddEdge(City_waypointData city_waypoint){
        // Waypoints whose ends are not both in the graph are dropped; AddCity re-offers them when
        // the missing city opens.
        if (!edgeNodes.ContainsKey(city_waypoint.from) || !edgeNodes.ContainsKey(city_waypoint.to))
            return;

        EdgeNode from = edgeNodes[city_waypoint.from];
        EdgeNode to = edgeNodes[city_waypoint.to];
        // Example: a waypoint from 3 to 7 with distance 12 gives edge 3→7 (weight 12, carrying the
        // waypoint data) in node 3's list and under key "3_7". It also gives edge 7→3 (weight 12,
        // no waypoint data), which goes in node 7's list only.
        Edge edge = new Edge();
        edge.StartNodeID = from.ID;
        edge.EndNodeID = to.ID;
        edge.Weight = city_waypoint.distance;
        from.EdgeList.Add(edge);
        edge.WayPoints = city_waypoint;
        // Dictionary.Add throws if the key already exists, so two waypoint records with the same
        // from and to cannot both be loaded.
        edges.Add(from.ID + "_" + to.ID, edge);
        // The reverse edge lets RoutePlanner travel the road in both directions, but it is not
        // stored in edges.
        edge = new Edge();
        edge.StartNodeID = to.ID;
        edge.EndNodeID = from.ID;
        edge.Weight = city_waypoint.distance;
        to.EdgeList.Add(edge);
    }
    
    /// <summary>
    /// Orders the two ids so the smaller comes first, e.g. GetKey(7, 3) gives "3_7".
    /// </summary>
    private string GetKey(int start, int end)
    {
        string key = start + "_" + end;
        if (start > end)
        {
            key = end + "_" + start;
        }
        return key;
    }
    //开始寻路
    public string[] FindWayStrings(int startid,int endid)
    {
        // The planner is created on first use and reused; it holds no state between calls.
        planner = planner != null ? planner : new RoutePlanner();
        // Ids are passed as strings because EdgeNode ids are the city ids in ToString form. The
        // start city must be in nodeList or PlanCourse throws.
        result = planner.Paln(nodeList, string.Empty + startid, string.Empty + endid);
        // The array lists the start city and every intermediate city but not the destination. For
        // edges 1–2 (4), 2–3 (1) and 1–3 (7), a search from 1 to 3 returns {"1","2"}. It is empty
        // when start equals end and null when the destination is unreachable.
        return result.getPassedNodeIDs();
    }
    //开始寻路
    public Edge FindWayPoints(int start, int end, out bool isNormal)
    {
        // isNormal stays true when the stored edge runs start→end. It becomes false whenever the
        // key has to be reversed, including when no edge is found at all.
        isNormal = true;
        
        String key = start + "_" + end;
        if (!edges.ContainsKey(key))
        {
            // Example: with only "3_7" stored, FindWayPoints(7, 3) falls to this key and returns
            // the 3→7 edge with isNormal false; its waypoints run opposite to the requested
            // direction.
            key = end + "_" + start;
            isNormal = false;
        }
       
        Edge edg = null;
        if (edges.ContainsKey(key)) {
            edg = edges[key];
          
        }
       
        // Null when the two cities share no waypoint record.
        return edg;
    }
    /// <summary>
    /// 开始寻路
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <param name="isNormal">是否正序0->1 true 1->0 false</param>
    /// <returns></returns>
    public Edge FindWayPoints(string start, string end, out bool isNormal)
    {
        // Same lookup as the int overload, for ids already in string form.
        isNormal = true;

        String key = start + "_" + end;
        if (!edges.ContainsKey(key))
        {
            key = end + "_" + start;
            isNormal = false;
        }

        Edge edg = null;
        if (edges.ContainsKey(key))
        {
            edg = edges[key];

        }

        return edg;
    }

    /// <summary>
    /// 获取连接的城市
    /// </summary>
    /// <param name="start"></param>
    /// <returns></returns>
    internal List<int> GetLinkCities(int start)
    {
        // Scans every stored forward edge and takes the other end from whichever side matches,
        // which finds neighbours in both directions. A pair recorded in both directions appears
        // twice, and a city with no edges gets an empty list.
        List<int> cities = new List<int>();
        foreach (Edge item in edges.Values)
        {
            if (item.StartNodeID.Equals(start.ToString()))
            {
                // Node ids are city ids turned into strings, so int.Parse restores them.
                cities.Add(int.Parse(item.EndNodeID));
            }
            else if (item.EndNodeID.Equals(start.ToString()))
            {
                cities.Add(int.Parse(item.StartNodeID));
            }

        }
        return cities;
    }
}

/// <summary>
/// Dijkstra-style shortest paths from vertex 0 over a flattened row-major distance matrix, kept
/// apart from the city graph above; Main drives it from the console.
/// </summary>
public class Marx
        {
            /// <summary>
            /// Holds row*row entries, where entry i*row+j is the distance from i to j. During
            /// Find_way, row 0 and column 0 are overwritten with the best distances found so far.
            /// </summary>
            int[] distance;
            int row;

            /// <summary>
            /// 储存各点的路径
            /// </summary>
            ArrayList ways = new ArrayList();
            /// <summary>
            /// 构造标记各点的途径的数组，并标定中心点为自己本身
            /// </summary>
            /// <param name="n">点的个数</param>
            /// <param name="d">存储点之间距离的数组</param>
            public Marx(int n, params int[] d)
            {
                // d must hold at least n*n values; they are copied so Find_way can overwrite
                // distances without touching the caller's array.
                row = n;
                distance = new int[row * row];
                for (int i = 0; i < row * row; i++)
                    distance[i] = d[i];
                for (int i = 0; i < row; i++)
                {
                    // Every path starts with vertex 0, the centre.
                    ArrayList aL = new ArrayList();
                    int t = 0;
                    aL.Add(t);
                    ways.Add(aL);
                }
            }
            /// <summary>
            /// 求出配送中心到各点的最短路径
            /// </summary>
            public void Find_way()
            {
                ArrayList p = new ArrayList(1);          //存储当前已经找到最短路径的点
               
                ArrayList x = new ArrayList(1);          //存储剩余的点,实例数组
                int[] vertex = new int[row];            //存储各点

                for (int i = 0; i < row; i++)            //初始化各点
                {
                    vertex[i] = (int)i;
                }
                p.Add(vertex[0]);                        //初始化P
                for (int i = 0; i < row; i++)                  
                {
                    x.Add(vertex[i]);

                }            //初始化X
                x.RemoveAt(0);
                int[] s = new int[row];                 //创建一个临时存储路径的数组 
                // Runs row-1 rounds, and each round fixes the shortest distance of one more
                // vertex.
                for (int h = row - 1; h > 0; h--)               ///////////搜索次数只剩0时结束
                {
                    //获取起始点到各点的距离               
                    for (int i = 0; i < row; i++)
                    {
                        // s is refreshed from row 0 every round, and row 0 carries the distances
                        // written back at the end of the previous round.
                        s[i] = distance[i];
                    }                        //s距离
                    int min = (int)x[0];                                // min现在是x数组中起始距离点
                    //从X中选出距离最短的点min             
                    for (int i = 0; i < x.Count; i++)
                    {
                        int j = (int)x[i];                              //j代表当前循环下的x数组中的点
                        // The strict comparison keeps the earliest vertex in x when distances tie.
                        if (s[j] < s[min])          //判断该点是否小于起始点的距离  (从距离数组中筛选)
                        {
                            min = j;                                    //min存储最短路径的顶点
                        }
                    }
                    
                    p.Add(min);
                    x.Remove(min);                              //将该点从X中移除
                    ((ArrayList)ways[min]).Add(min);
                    for (int i = 0; i < x.Count; i++)
                    {
                        int j = (int)x[i];                      //j表示x中一个点的序号
                        // Offset of the distance from j to min.
                        int k = j * row + min;

                        bool t = false;
                        // Equal-length routes also take the else branch, so a tie switches j to
                        // the route through min.
                        if (s[j] < (s[min] + distance[k]))
                        {
                            s[j] = s[j];                        //求距离最小值
                        }                                                            
                        else
                        {
                            s[j] = distance[k] + s[min];
                            t = true;
                        }
                        // Writes the new distance to both row 0 and column 0, so vertex 0's
                        // distances stay symmetric and the next round's copy into s sees them.
                        distance[j] = s[j];
                        k = j * row;
                        distance[k] = s[j];                     //更新点s与v1的距离
                        if (t)
                        {
                            // j's path becomes a copy of min's path, and j itself is appended when
                            // j is later chosen as min. Example: if 0→2 costs 5 and 0→1→2 costs
                            // 2+1, ways[2] becomes [0,1] here and [0,1,2] when 2 is picked.
                            ArrayList aL1 = (ArrayList)ways[j];
                            ArrayList aL2 = (ArrayList)ways[min];
                            aL1.Clear();
                            for(int n=0,m=aL2.Count;n<m;n++)
                                aL1.Add(aL2[n]);
                        } 
                    }
                }
            }
            /// <summary>
            /// 显示计算结果
            /// </summary>
            public void Display()
            {
                Console.WriteLine("中心到各点的最短路径如下: \n\n");
                int p = 0;
                for (int i = 0; i < ways.Count; i++)
                {
                    ArrayList aL1 = (ArrayList)ways[i];
                    for (int j = 0, m = aL1.Count; j < m; j++)
                    {
                        Console.Write("V{0} -- ", (int)aL1[j] + 1);
                    }
                    // distance[p] is entry p of row 0, the final shortest distance to vertex p;
                    // vertex 0 prints only V1 with its own diagonal entry.
                    Console.WriteLine("    路径长 {0}",distance[p++]);
                }
            }
            /// <summary>
            /// 测试时才用到的类
            /// </summary>
            class MainEnterPoint
            {
                static void Main(string[] args)
                {
                    //输入总共的点数
                    Console.Write("请输入点个数（含配送中心点）: ");
                    int vertextNum;
                    // A non-numeric entry parses as 0.
                    int.TryParse(Console.ReadLine(), out vertextNum);
                    //各点的序号
                    Console.WriteLine("各点分别为: \n");
                    for (int i = 0; i < vertextNum; i++)
                        Console.Write("V{0} ", i);
                    Console.Write("  假定第一个点是配送中心");
                    //输入各点之间的距离
                    Console.WriteLine("\n\n输入各点之间的距离(无通径的用个大整数表示)\n");
                    int[] dis = new int[vertextNum * vertextNum];            //储存各点间的距离                    
                    {
                        int c;
                        // Only the upper triangle is read; the loops below mirror it and zero the
                        // diagonal.
                        for (int t = 0; t < vertextNum; t++)
                            for (int c1 = t + 1; c1 < vertextNum; c1++)
                            {
                                Console.Write("V{0} 到 V{1}的距离是:  ", t, c1);
                                int.TryParse(Console.ReadLine(), out c);
                                dis[t * vertextNum + c1] = c;
                                Console.WriteLine();
                            }
                    }
                    for (int a = 0; a < vertextNum; a++)
                        for (int b = 0; b < vertextNum; b++)
                        {
                            if (a == b)
                                dis[a * vertextNum + b] = 0;
                            // Copies entry (a,b) to (b,a). For a<b this mirrors the typed value,
                            // and for a>b it writes back a value already mirrored, so the matrix
                            // ends up symmetric.
                            dis[b * vertextNum + a] = dis[a * vertextNum + b];
                        }
                    Marx m = new Marx(vertextNum, dis);
                    Console.WriteLine();
                    m.Find_way();
                    m.Display();
                }
            }

        }


        /// <summary>已走过的路径
        /// </summary>
        public class PassedPath
        {
            /// <summary>
            /// 节点ID
            /// </summary>
            private string curNodeID = null;
            /// <summary>
            /// 是否已经完成处理
            /// </summary>
            private bool beProcessed = false;
            /// <summary>
            /// 权重(CurNode到起始点的距离)
            /// </summary>
            private double weight = double.MaxValue;
            /// <summary>
            /// 返回已经过的节点列表
            /// </summary>
            private ArrayList passedIDList = null;

            /// <summary>
            /// Search state for one node during a single RoutePlanner run. Weight stays
            /// double.MaxValue until some edge reaches the node. PassedIDList holds the nodes
            /// visited before it, starting with the origin and excluding the node itself.
            /// </summary>
            public PassedPath(String ID)
            {
                this.curNodeID = ID;
                this.passedIDList = new ArrayList();
            }
            /// <summary>
            /// Set once the node has been taken as the current minimum; processed nodes are never
            /// chosen again.
            /// </summary>
            public bool BeProcessed
            {
                get { return beProcessed; }
                set { beProcessed = value; }
            }
            public string CurNodeID
            {
                get { return curNodeID; }
            }
            public double Weight
            {
                get { return weight; }
                set { weight = value; }
            }
            public ArrayList PassedIDList
            {
                get { return this.passedIDList; }
            }
        }

        /// <summary>
        /// A graph vertex: the city id as a string plus the outgoing Edge list that RoutePlanner
        /// relaxes.
        /// </summary>
        public class EdgeNode
        {
            /// <summary>
            /// 该节点的ID
            /// </summary>
            private string iD;
            /// <summary>
            /// 相连的Edge列表
            /// </summary>
            private ArrayList edgeList = null;

            public EdgeNode(string id)
            {
                this.iD = id;
                this.edgeList = new ArrayList();
            }

            public string ID
            {
                get { return iD; }
            }
            public ArrayList EdgeList
            {
                get { return edgeList; }
            }
        }

        /// <summary>
        /// Directed edge between two node ids, with Weight as its travel cost.
        /// </summary>
        public class Edge
        {

            /// <summary>  
            /// 开始节点的ID  
            /// </summary>  
            public string StartNodeID = null;
            /// <summary>  
            /// 结束节点的ID  
            /// </summary>  
            public string EndNodeID = null;
            /// <summary>  
            /// 权重  
            /// </summary>  
            public double Weight = 0;
            /// <summary>
            /// Set only on the edges stored in CityMapManager's edges dictionary; the reverse edges
            /// built in AddEdge leave it null.
            /// </summary>
            public City_waypointData WayPoints;
        }

        /// <summary>
        /// Per-run table of PassedPath entries for every node except the origin.
        /// </summary>
        public class PlanCourse
        {
            /// <summary>  
            /// 用于计算最小路径的hash结构  
            /// </summary>  
            private Hashtable htPassedPath = new Hashtable();
            /// <summary>
            /// Duplicate node ids in nodeList would make Hashtable.Add throw; CityMapManager's
            /// edgeNodes check keeps the ids unique.
            /// </summary>
            public PlanCourse(ArrayList nodeList, string originID)
            {
                EdgeNode originNode = null;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    EdgeNode node = (EdgeNode)nodeList[i];
                    if (node.ID == originID)
                    {
                        originNode = node;
                    }
                    else
                    {
                        PassedPath pp = new PassedPath(node.ID);
                        this.htPassedPath.Add(node.ID, pp);
                    }
                }
                // Thrown when originID matches no node, before any search work is done.
                if (originNode == null) throw new Exception("The origin node is not exist !");
                
                this.InitializeWeight(originNode);
            }

            /// <summary>
            /// Returns null for ids not in the table, the origin included, and callers use that to
            /// skip edges leading back to the origin.
            /// </summary>
            public PassedPath this[string nodeID]
            {
                get { return (PassedPath)htPassedPath[nodeID]; }
            }

            private void InitializeWeight(EdgeNode originNode)
            {
                // An origin with no edges leaves every weight at double.MaxValue, so the search
                // finds nothing and the destination is reported unreachable.
                if (originNode.EdgeList == null || originNode.EdgeList.Count == 0) return;
                for (int i = 0; i < originNode.EdgeList.Count; i++)
                {
                    Edge edge = (Edge)originNode.EdgeList[i];
                    // Direct neighbours start with the edge weight and a path made of just the
                    // origin.
                    PassedPath pp = this[edge.EndNodeID];
                    if (pp == null) continue;
                    pp.PassedIDList.Add(originNode.ID);
                    pp.Weight = edge.Weight;
                }
            }
        }

        /// <summary>
        /// Output of RoutePlanner.Paln: the ids passed before the destination and the total weight.
        /// </summary>
        public class RoutePlanResult
        {
            /// <summary>  
            /// 依次经过节点  
            /// </summary>  
            private string[] passedNodeIDs;
            /// <summary>  
            /// 权重  
            /// </summary>  
            private double weight;

            public RoutePlanResult(string[] strings, double d)
            {
                this.passedNodeIDs = strings;
                this.weight = d;
            }

            public string[] getPassedNodeIDs()
            {
                return passedNodeIDs;
            }

            public void setPassedNodeIDs(string[] passedNodeIDs)
            {
                this.passedNodeIDs = passedNodeIDs;
            }

            public double getWeight()
            {
                return weight;
            }

            public void setWeight(double weight)
            {
                this.weight = weight;
            }
        }

        /// <summary>
        /// Dijkstra search over EdgeNode lists; it keeps no fields, so one instance can serve any
        /// number of Paln calls.
        /// </summary>
        public class RoutePlanner
        {
            public RoutePlanner()
            {

            }

            /// <summary>  
            /// 规划路线  
            /// description:  
            /// 1.第一步：可以将nodelist 理解为n段隧道, 从nodelist中的某个点出发到达各个节点的距离为从隧道尽头自己到达所求出的权值（initializeWeight()的作用）  
            /// 2.第二步：以最小权重点为媒介（colcha），其他节点求与该位置节点的连线权重，是否决定更换连通路线（重建权重关系）  
            /// 3.第三步：获取最小权重节点并将该节点替换原有顺序，重复以上操作，直至获取最后一个节点  
            /// </summary>  
            /// <param name="nodeList"></param>  
            /// <param name="originID"></param>  
            /// <param name="destID"></param>  
            /// <returns></returns>  
            public RoutePlanResult Paln(ArrayList nodeList, string originID, string destID)
            {
                // PlanCourse is built before the equality check, so an unknown origin throws even
                // when origin equals destination.
                PlanCourse planCourse = new PlanCourse(nodeList, originID);
                if (originID == destID)
                {
                    return new RoutePlanResult(new string[0], 0);
                }
                EdgeNode node = this.GetMinWeightRudeNode(planCourse, nodeList, originID);
                // Each round fixes the cheapest unprocessed reachable node and relaxes its edges.
                // The loop ends when GetMinWeightRudeNode finds none, so the node scans cost about
                // n² for n nodes.
                while (node != null)
                {
                    PassedPath parentPP = planCourse[node.ID];
                    for (int i = 0; i < node.EdgeList.Count; i++)
                    {
                        Edge edge = (Edge)node.EdgeList[i];
                        PassedPath toPP = planCourse[edge.EndNodeID];
                        // Edges back to the origin have no PassedPath and are skipped.
                        if (toPP == null) continue;
                        double weight = parentPP.Weight + edge.Weight;
                        if (weight < toPP.Weight)
                        {
                            toPP.Weight = weight;
                            // A shorter route replaces the whole path with the parent's path
                            // followed by the parent itself.
                            toPP.PassedIDList.Clear();
                            for (int j = 0; j < parentPP.PassedIDList.Count; j++)
                            {
                                toPP.PassedIDList.Add(parentPP.PassedIDList[j].ToString());
                            }
                            toPP.PassedIDList.Add(node.ID);
                        }
                    }
                    planCourse[node.ID].BeProcessed = true;
                    node = this.GetMinWeightRudeNode(planCourse, nodeList, originID);
                }
                return this.GetResult(planCourse, destID);
            }
            /// <summary>
            /// destID must be a node in the list; the returned ids are copied out of its PassedPath
            /// list.
            /// </summary>
            private RoutePlanResult GetResult(PlanCourse planCourse, string destID)
            {
                // A destination equal to the origin is answered in Paln before this is reached.
                PassedPath ep = planCourse[destID];
                // Unreached nodes keep double.MaxValue, so they return a null path.
                if (ep.Weight == double.MaxValue)
                {
                    RoutePlanResult null1 = new RoutePlanResult(null, int.MaxValue);
                    return null1;
                }
                string[] p = new string[ep.PassedIDList.Count];
                for (int i = 0; i < p.Length; i++)
                {
                    p[i] = ep.PassedIDList[i].ToString();
                }
                RoutePlanResult result = new RoutePlanResult(p, ep.Weight);
                return result;
            }

            /// <summary>
            /// Linear scan for the unprocessed, non-origin node with the smallest weight. The
            /// strict &lt; against double.MaxValue means unreached nodes are never returned, and a
            /// null result ends the search.
            /// </summary>
            private EdgeNode GetMinWeightRudeNode(PlanCourse planCourse, ArrayList nodeList, string originID)
            {
                double minWeight = double.MaxValue;
                EdgeNode node = null;
                for (int i = 0; i < nodeList.Count; i++)
                {
                    EdgeNode curNode = (EdgeNode)nodeList[i];
                    if (curNode.ID.Equals(originID))
                        continue;

                    PassedPath pass = planCourse[curNode.ID];

                    if (pass.BeProcessed)
                        continue;

                    if (pass.Weight < minWeight)
                    {
                        minWeight = pass.Weight;
                        node = curNode;
                    }
                }
                return node;
            }

        }
