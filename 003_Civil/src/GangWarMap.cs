/*
 * Renders the gang-war battle map. It builds clickable point items once from
 * GlobalData.GangDataMng.MapInfo, colours them from server point lists, places the own character,
 * pools marker objects around two mount nodes, and switches between a full-size draggable view and
 * a half-size fixed view. Clicks are checked against GangWar.BattleState, which must be WAR_START,
 * and then forwarded to GangWarCharacterMove. List index i stands for map point id i + 2, because
 * the first two map points are never built as items. GetMatchPoints uses the same offset with the
 * gang_war_point table to find points linked to ones the own side holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GangWarMap : MonoBehaviour
{
	/// <summary>
	/// Size of the marker pool built on the first SetFuhuodianCount call. Any larger count still
	/// shows at most this many markers.
	/// </summary>
	const int CharacterCount = 30;
	
    Transform whole;

    GameObject itemPref;
    GangWarCharacterMove characterMove;

    /// <summary>
    /// Filled once by InitEmpty; position i corresponds to map point id i + 2.
    /// </summary>
    List<GangWarPoint> pointList = new List<GangWarPoint>();

    int fuhuodian;
    GameObject fuhuodian1;
    GameObject fuhuodian2;

    GameObject mount1;
    GameObject mount2;

    /// <summary>
    /// A single marker pool. SetFuhuodianCount fills it on its first call and reuses it on every
    /// later call, whatever index is passed.
    /// </summary>
    List<GameObject> mountList = new List<GameObject>();
    GameObject otherCharacterPref;

    GangWar gangWar;

    UIPanel uiPanel;
    GangWarBattleMapRestrict restrict;
    BoxCollider wholeBox;
    GameObject characterObj;

    /// <summary>
    /// Sets up momentum dragging kept inside the panel, clones the Character template as the own
    /// character with its move component, and wires the two clickable nodes. The map starts in the
    /// half-size view through Suoxiao.
    /// </summary>
    void Awake()
    {
        whole = transform.Find("Whole");
        uiPanel = GetComponent<UIPanel>();
        restrict = whole.GetComponent<GangWarBattleMapRestrict>();
        wholeBox = whole.GetComponent<BoxCollider>();
        UIDragObject dragObject = whole.GetComponent<UIDragObject>();
        dragObject.dragEffect = UIDragObject.DragEffect.Momentum;
        dragObject.momentumAmount = 35f;
        dragObject.restrictWithinPanel = true;
        itemPref = transform.Find("Whole/PointItem").gameObject;
        characterObj = transform.Find("Whole/Character").gameObject;
        GameObject character = NGUITools.AddChild(whole.gameObject, characterObj);
        character.AddComponent<GangWarCharacter>();
        characterMove = character.AddComponent<GangWarCharacterMove>();
        GangMyVo gangMy = GlobalData.GangDataMng.GetGangInfo();
        characterMove.SetMap(this);

        fuhuodian1 = whole.Find("Fuhuodian2").gameObject;
        fuhuodian2 = whole.Find("Fuhuodian4").gameObject;

        mount1 = whole.Find("Mount2").gameObject;
        mount2 = whole.Find("Mount4").gameObject;
        otherCharacterPref = whole.Find("OtherCharacterPref").gameObject;

        Suoxiao();

        UIEventListener.Get(fuhuodian1).onClick = OnFuhuodain2Click;
        UIEventListener.Get(fuhuodian2).onClick = OnFuhuodain4Click;
    }

    void OnDestroy()
    {
    }

    public void SelfCharacterUpdate()
    {
        characterMove.OnUpdate();
		
    }

    /// <summary>
    /// Full-size view: scale 1, with the drag restriction and box collider enabled so the map can
    /// be dragged.
    /// </summary>
    public void FangDa()
    {
        whole.transform.localPosition = Vector3.zero;
        whole.transform.localScale = Vector3.one;
        restrict.enabled = true;
        wholeBox.enabled = true;
    }

    /// <summary>
    /// Half-size view: scale 0.5, the panel and map reset to the origin, and dragging turned off by
    /// disabling the collider and the restriction.
    /// </summary>
    public void Suoxiao()
    {
        whole.transform.localPosition = Vector3.zero;
        whole.transform.localScale = Vector3.one * 0.5f;
        uiPanel.transform.localPosition = Vector3.zero;
        wholeBox.enabled = false;
        restrict.enabled = false;
    }
    /// <summary>
    /// Index 0 uses mount1 with a start angle of -90 degrees; index 1 uses mount2 with 90. The
    /// first count markers get a random angle within a 90-degree sector from that start and a
    /// random radius below 100; the rest are hidden. Example: start -90, an angle offset of 45 and
    /// a radius of 20 give -45 degrees, with x about 14.1 and y about -14.1.
    /// </summary>
    public void SetFuhuodianCount(int index, int count)
    {
        GameObject mount = null;
        float startDegree = 0;
        var refrence = mountList;
        if (index == 0)
        {
            mount = mount1;
            startDegree = -90;
        }
        else if (index == 1)
        {
            mount = mount2;
            startDegree = 90;
        }
        if (refrence.Count == 0)
        {
			// The whole pool is parented under the mount chosen on this first call.
			for(int i = 0; i < CharacterCount; ++i)
			{
				GameObject obj = NGUITools.AddChild(mount, otherCharacterPref);
				refrence.Add(obj);
			}
        }
        float degree = 0;
        float radius = 0;
        float x = 0;
        float y = 0;
        // A new Random on each call gives fresh positions every time the count is updated.
        System.Random ran = new System.Random();

        for (int i = 0; i < refrence.Count; i++)
        {
            if (i < count)
            {
                degree = (float)ran.NextDouble() * 90;
                radius = 100 * (float)ran.NextDouble();
                degree += startDegree;
                x = Mathf.Cos(degree * Mathf.PI / 180) * radius;
                y = Mathf.Sin(degree * Mathf.PI / 180) * radius;
                refrence[i].SetActive(true);
                refrence[i].transform.localPosition = new Vector3(x, y);
            }
            else
            {
                refrence[i].SetActive(false);
            }
        }
    }
    public void SetGangWar(GangWar gangWar)
    {
        this.gangWar = gangWar;
    }
    /// <summary>
    /// WAR_END shows the localized "ended" message. Any other state except WAR_START is refused
    /// without a message.
    /// </summary>
    bool CheckState()
    {
        
        if (gangWar.BattleState == GangWarBattleState.WAR_END)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_war_YiJieShu"));
            return false;
        }
        if (gangWar.BattleState != GangWarBattleState.WAR_START)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Both node clicks check the battle state first and then pass 0 or 1 to MoveToFuhuodian.
    /// </summary>
    void OnFuhuodain2Click(GameObject obj)
    {
        if (!CheckState()) return;

        characterMove.MoveToFuhuodian(0);
    }
    void OnFuhuodain4Click(GameObject obj)
    {
        if (!CheckState()) return;

        characterMove.MoveToFuhuodian(1);
    }
    /// <summary>
    /// Activates the own character before positioning it, so SetLoc runs on an active object.
    /// </summary>
    public void SetChacterLoc()
    {
        characterMove.gameObject.SetActive(true);
        characterMove.SetLoc();
    }
    public void RefreshCharacterLoc()
    {
        characterMove.RefreshLoc();
    }

	public List<GangWarPoint> PointList
	{
		get
		{
			return pointList;
		}
	}
	
    /// <summary>
    /// Builds the point items first if needed. Each server entry is matched by its point field (1
    /// to 5) to pointList[point - 1], not by its position in the array. Only the first
    /// pointList.Count entries of the array are read, and null entries or points outside 1 to 5 are
    /// skipped.
    /// </summary>
    public void SetListData(listGangWarPoint[] gangWarPointList)
    {
        InitEmpty();
        if (gangWarPointList == null)
            return;
        for (int i = 0; i < pointList.Count && i < gangWarPointList.Length; ++i)
        {
            listGangWarPoint netdata = gangWarPointList[i];
            if (netdata == null)
                continue;
			
            int point = netdata.point;
            if(point >= 1 && point <= 5)
            {
				
				GangWarPoint uidata = pointList[point - 1];
				SetData(uidata, netdata);
            }
        }
    }
    /// <summary>
    /// Starts with the character's own fuhuodian id, then adds map id i + 2 for each point item the
    /// own gang holds. Example: fuhuodian 1 with items 0 and 2 held gives 1, 2, 4.
    /// </summary>
    List<int> GetMyTeamConquarPoints()
    {
        List<int> myPoints = new List<int>();
        myPoints.Add(GlobalData.GangDataMng.gangWarInfo.characterInfo.fuhuodian);
        for (int i = 0; i < pointList.Count; i++)
        {
            if (pointList[i].IsBelongMyGang())
            {
                myPoints.Add(i + 2);
            }
        }
        return myPoints;
    }
    /// <summary>
    /// Gathers every id that the gang_war_point table links to any own point, removes duplicates
    /// through the dictionary keys, and then keeps only ids the own side does not hold. Example:
    /// own points 1 and 3 with links "3 4" and "1 4 5" give keys 3, 4, 1, 5 and the result 4, 5. A
    /// missing table row stops the scan of the remaining own points, and linkPoints must be
    /// space-separated integers or int.Parse throws.
    /// </summary>
    List<int> GetMatchPoints()
    {
        List<int> matchPoints = new List<int>();
        List<int> myPoints = GetMyTeamConquarPoints();
        var linkPoints = new Dictionary<int, int>();
        for (int i = 0; i < myPoints.Count; i++)
        {
            var pointData = DATA.GetItemInFileById("gang_war_point", myPoints[i]) as Gang_war_pointData;
            if (pointData == null)
            {
                break;
            }
            string[] points = pointData.linkPoints.Split(' ');
            for (int j = 0; j < points.Length; j++)
            {
                if (linkPoints.ContainsKey(int.Parse(points[j])) == false)
                {   // 这里为什么用Dictionary,不是器List呢.因为下面一个原因,某据点,有可能相连的是己方自己2个据点,而出现重复据点
                    linkPoints.Add(int.Parse(points[j]), 1);
                }
            }
        }

        var e = linkPoints.GetEnumerator(); ;
        while (e.MoveNext())
        {
            int num = 0;
            for (int i = 0; i < myPoints.Count; i++)
            {
                if (e.Current.Key != myPoints[i])
                {
                    num++;
                }
            }
            // num equals the count only when the key differs from every own id.
            if (num == myPoints.Count)
            {
                matchPoints.Add(e.Current.Key);
            }
        }

        return matchPoints;

    }
    /// <summary>
    /// True when curPoint is one of the ids from GetMatchPoints, that is, linked to the own side
    /// but not held by it.
    /// </summary>
    public bool isShowAttackBtn(int curPoint)
    {
        bool isShow = false;
        List<int> matchPoints = GetMatchPoints();
        for (int i = 0; i < matchPoints.Count; i++)
        {
            if (curPoint == matchPoints[i])
            {
                isShow = true;
                break;
            }
        }
		
        return isShow;
    }
	
    /// <summary>
    /// Colour is none when gangId is 0 or below, blue for the own gang and red otherwise. The point
    /// shines when state is 1 or 2.
    /// </summary>
    private void SetData(GangWarPoint point, listGangWarPoint netdata)
    {
        if(netdata == null) return;
        if(point == null) return;
		
        if (netdata.gangId <= 0)
        {
            point.SetColor(GangWarPoint.PointColor.None);
        }
        else if (GlobalData.GangDataMng.IsMyGang(netdata.gangId))
        {
            point.SetColor(GangWarPoint.PointColor.Blue);
        }
        else
        {
            point.SetColor(GangWarPoint.PointColor.Red);
        }
        point.ChangeGangId(netdata.gangId);
        point.ShowRenshu(netdata.gangMemberCount, netdata.enemyCount);
        point.SetShining(netdata.state == 1 || netdata.state == 2 ? true : false);
        point.SetFlagColor(netdata);
    }

    /// <summary>
    /// Its body runs only while pointList is empty. The first two map entries are set to type 4,
    /// and every type 4 entry is skipped, so item names count up from 1 and loc indexes from 0 over
    /// the remaining points. The local list shadows the field, which is why the field is written
    /// through this.pointList.
    /// </summary>
    private void InitEmpty()
    {
        int index = 0;
        if (pointList.Count == 0)
        {
            List<GangWarMapInfo.Point> pointList = GlobalData.GangDataMng.MapInfo.points;
            for (int i = 0; i < pointList.Count; i++)
            {
                GangWarMapInfo.Point point = pointList[i];
                if (i <= 1)
                {
                    point.type = 4;
                }
                if (point.type == 4)
                {
                    continue;
                }
                GameObject item = NGUITools.AddChild(whole.gameObject, itemPref);
                item.name = (this.pointList.Count + 1).ToString();
                GangWarPoint pointui = item.GetComponent<GangWarPoint>();
                pointui.SetWarMap(this);
                pointui.SetLocIndex(index);
                index++;
                item.transform.localPosition = new Vector3(point.x, point.y, 0);
                pointui.SetType(point.type);
                pointui.HideTop();
                pointui.HideEffect();
                item.SetActive(true);
                this.pointList.Add(pointui);
            }
        }

    }
    /// <summary>
    /// index is the pointList position, so the map id is index + 2. Clicking another point moves
    /// the character there. Clicking the current point opens the point panel with the map type and
    /// index + 1, but only when Stop returns true.
    /// </summary>
    public void JudianClick(int index)
    {
        if (gangWar.BattleState == GangWarBattleState.WAR_END)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_war_YiJieShu"));
            return;
        }
        if (gangWar.BattleState != GangWarBattleState.WAR_START)
        {
            return;
        }
        int destPoint = index + 2;
        if (destPoint != GlobalData.GangDataMng.gangWarInfo.characterInfo.curLoc)
        {
            characterMove.SetMove(destPoint);
        }
        else
        {
            if(characterMove.Stop())
            {
                characterMove.EnterIdle();
                gangWar.OpenPointPanel(GlobalData.GangDataMng.MapInfo.points[destPoint].type, index + 1);  
            }

        }
    }

    /// <summary>
    /// Finds the item whose index equals destPoint - 1 and plays the notice effect on the first
    /// match only.
    /// </summary>
    public void PlayAlertEffect(int destPoint)
    {
        for (int i = 0; i < pointList.Count; ++i)
        {
            if (pointList[i].index == destPoint-1)
            {
                pointList[i].ShowNoticeEffect(pointList[i].gameObject);
                break;
            }
        }
    }

    /// <summary>
    /// Refreshes only the flag colour: for the item whose index equals data.point - 1, it builds a
    /// listGangWarPoint holding just gangName, point and colorId.
    /// </summary>
    public void PointChangePerson(C2062_GC_GANG_WAR_PUSH_POINT_CHANGE data)
    {
        if (data == null)
        {
            return;
        }
        for (int i = 0; i < pointList.Count; ++i)
        {
            if (pointList[i].index == data.point - 1)
            {
                listGangWarPoint gangData = new listGangWarPoint();
                gangData.gangName = data.gangName;
                gangData.point = data.point;
                gangData.colorId = data.colorId;
                pointList[i].SetFlagColor(gangData); 
                break;
            }
        }
    }
}
