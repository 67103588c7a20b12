/*
 * Spawns roles that walk between linked cities on the big map, one per cycle. StartAutoWork begins
 * a cycle whose Play coroutine spawns a role at a random step. When the role reports back through
 * RoleArrived, it is pooled and hidden. Update starts the next cycle once the role has arrived and
 * the cycle's steps are done.
 */
using UnityEngine;


using System.Collections;
using System.Collections.Generic;

public class StoreRoleManager : MonoBehaviour
{
    private int times;
    private float ratio = 0.3f;
    /// <summary>
    /// Each Play step waits distantTime*ratio = 30*0.3 = 9 seconds.
    /// </summary>
    private int distantTime = 30;
    private int random;

    /// <summary>
    /// 索引
    /// </summary>
    private int index;
    /// <summary>
    /// 控制角色摩西可以到达终点调用下一个角色
    /// </summary>
    private bool canPlay;

    /// <summary>
    ///已经到达,控制角色
    ///  摩西可以到达终点调用下一个角色
    /// </summary>
    private bool isArrived;

    /// <summary>
    /// 父物体控制点
    /// </summary>
    private Transform roleTransform;

    /// <summary>
    /// 角色池
    /// </summary>
    private List<CityRoleControl> PoolRoles;

    private Dictionary<int, CityRoleControl> roleDic;

    void Awake()
    {
        PoolRoles = new List<CityRoleControl>();
        ///角色控制点
        roleTransform = transform.FindChild("BigMapClip/BigMap/Container_Role");
        roleTransform.gameObject.AddComponent<BoxCollider>();

        //最接近的控制在1s内完成
        times = Mathf.FloorToInt(1/ratio);

        roleDic = new Dictionary<int, CityRoleControl>();
    }

    public void StartAutoWork()
    {

        
        isArrived = false;
        canPlay = false;

        // The int form of Random.Range excludes its maximum, so the spawn step is 0, 1 or 2. The
        // role then appears at once, after 9 s or after 18 s, and the cycle ends after 27 s.
        random = Random.Range(0, times);
        

       
        StartCoroutine(Play());
        
    }


    private IEnumerator Play()
    {
        for (int i = 0; i < times; i++)
        {
            if (random == i)
            {
                StopCoroutine(Play());
                AddAutoRole();
            }
            yield return new WaitForSeconds(distantTime * ratio);
        }
        canPlay = true;
    }
    
    /// <summary>
    /// 角色自动行走
    /// </summary>
    public void AddAutoRole()
    {
        // Needs a latest city id above 1, because the start city is drawn from 1 up to that id,
        // exclusive.
        if (GlobalData.CitySystemVo.LastestCity.Id <= 1)
        {
            return;
        }
        int random = Random.Range(1, GlobalData.CitySystemVo.LastestCity.Id);
            List<int> cities =  CityMapManager.Instance.GetLinkCities(random);
            // The destination is a random city linked to the start by a stored waypoint.
            int from = Random.Range(0, cities.Count);
           from=cities[from];
        CityRoleControl role;
        if (PoolRoles.Count <= 0)
        {
            // With the pool empty, the Container_Role object is cloned under its parent and given
            // the next id, 101 for the first clone; pooled roles keep the ids they were registered
            // under.
            GameObject role1 = NGUITools.AddChild(roleTransform.parent.gameObject, roleTransform.gameObject);
            //脚本角色控制

            role = role1.GetComponent<CityRoleControl>();
            role.RoleType = RoleControlType.FOOTSTORE_ROLE;
            index++;
            role.RoleId = 100 + index;
            roleDic.Add(role.RoleId, role);

        }
        else
        {
            role = PoolRoles[0];
            PoolRoles.Remove(role);
        }
        CitySystemItemVo cityItem = GlobalData.CitySystemVo.CityDictionary[random];
        role.transform.localPosition = BigMapCoordinate.Map[cityItem.BaseData.coordinate_id];
        role.gameObject.SetActive(true);
        role.SetPath(random, from);
    }

    public void RoleArrived(int roleid)
    {
        // roleid must be one issued by AddAutoRole. The role is pooled first, hidden 0.2 s later,
        // and isArrived is set after another 0.2 s.
        CityRoleControl control = roleDic[roleid];
        PoolRoles.Add(control);
        StartCoroutine(StartNextWork(control));
    }

    private IEnumerator StartNextWork(CityRoleControl control)
    {
        yield return new WaitForSeconds(0.2f);
        control.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        isArrived = true;
    }

    private void Update()
    {
        if (isArrived && canPlay)
        {
            // StartAutoWork clears both flags, so this fires once per cycle.
            StartAutoWork();
        }
    }
}
