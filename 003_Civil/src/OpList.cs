/*
 * Battle screen input for troop control. Pressing one of our own troops selects it and shows a
 * route line and a target ring. LateUpdate then keeps the ring on the walkable map point under the
 * pointer, or snaps it to a nearby enemy. On release the troop is sent to attack that enemy or to
 * walk to that point. OpLockControll can restrict input to one scripted step, set through the
 * static SetNextPuppetAttack or SetNextPuppetMove. A matching release runs its one-shot handler
 * and clears the lock.
 */
using Civil.Modules.Battle.VO;
using UnityEngine;
using System.Collections.Generic;
using System;

public interface IBatteleScreenOperate
{
	bool OnScreenSlideMove(Vector2 mouseAxis);
	bool OnClick(BatteleScreenOperateType op, GameObject go, Vector3 pos);
	bool OnMouseUp(BatteleScreenOperateType op, GameObject go, Vector3 pos);
	bool OnMouseDown(BatteleScreenOperateType op, GameObject go, Vector3 pos);
}
/// <summary>
/// The default handlers ignore every event and return false, so subclasses override only the events
/// they use.
/// </summary>
public class MonoBattleOperteBase : MonoBehaviour, IBatteleScreenOperate
{
	public virtual bool OnClick(BatteleScreenOperateType op, GameObject go, Vector3 pos) { return false; }
	public virtual bool OnMouseDown(BatteleScreenOperateType op, GameObject go, Vector3 pos) { return false; }
	public virtual bool OnMouseUp(BatteleScreenOperateType op, GameObject go, Vector3 pos) { return false; }
	public virtual bool OnScreenSlideMove(Vector2 mouseAxis) { return false; }
}
public class OpController : MonoBattleOperteBase
{
	/// <summary>
	/// Set in Awake; the static lock setters do nothing until an OpController has woken.
	/// </summary>
	private static OpController instance;

	/// <summary>
	/// Last walkable map point under the pointer. Only x and z are updated, y stays 0.5, and
	/// releases on the map use this point instead of the event position.
	/// </summary>
	private Vector3 mouseMoveMapPosition = new Vector3(0f, 0.5f, 0f);

	private Vector3 lastClickedPos = Vector3.zero;
	/// <summary>
	/// Throttles path requests: a new path is issued only when more than 0.3 seconds have passed
	/// since the previous one.
	/// </summary>
	private float lastClickedTime = 0;

	public Puppet selectedPlayer = null;
	Puppet enemyPlayer = null;
	Civil.Modules.Battle.Mng.FocusManager foucusMng;
	RouteLine routeController;
	RouteColorEffect areaRouteColorEffect;
	GameObject selectEnemyEffect;
	LayerMask MapLayerMask;
	/// <summary>
	/// Snap radius: an enemy is picked when it lies within this distance plus its body radius. A
	/// locked move accepts a release within this distance of the required spot.
	/// </summary>
	float areaRoadius = 1.5f;
    OpLockControll opLockControll = new OpLockControll();
    public static void SetNextPuppetAttack(Puppet puppet,Puppet target, Action<Puppet, Puppet> onceHandler)
    {
        if (instance != null)
        {
            instance.opLockControll.SetNextPuppetAttack(puppet, target,onceHandler);
        }
    }
    public static void SetNextPuppetMove(Puppet puppet, Vector3 to, Action<Puppet, Vector3> onceHandler)
    {
        if (instance != null)
        {
            instance.opLockControll.SetNextPuppetMove(puppet, to, onceHandler);
        }
    }
    bool CanSelectPuppet(Puppet pupet)
    {
        return opLockControll.CanSelectPuppet(pupet);
    }
    bool CanMoveToOnClickPos()
    {
        return opLockControll.CanMoveToOnClickPos();
    }
	void Awake()
	{
        instance = this;
		foucusMng = new Civil.Modules.Battle.Mng.FocusManager();
		MapLayerMask = LayerMask.GetMask("Map");

		// The route line is built once and hidden here; OnMouseDownTroop shows it only for our own
		// troops.
		GameObject routeObj = new GameObject("RouteLine");
		routeObj.transform.parent = EffectManager.GetBattleEffectRoot();
		routeController = routeObj.AddComponent<RouteLine>();
		routeController.obj = ResourceLoader.Instantiate(ResPath.EffectsPath + "line_zhong");
		routeController.obj.transform.parent = routeObj.transform;
		routeController.obj.SetActive(false);
		routeController.SetInfo(40, 3, 1.5f);
		routeController.Reset();
		routeController.SetShowDis(15f);
		routeController.gameObject.SetActive(false);

		GameObject areaRouteObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "line_zhun");
		areaRouteColorEffect = areaRouteObj.AddMissingComponent<RouteColorEffect>();
		GameObjectUtility.AddGameObject(EffectManager.GetBattleEffectRoot().gameObject, areaRouteObj);
		areaRouteColorEffect.Hide();

		selectEnemyEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "line_xiao");
		GameObjectUtility.AddGameObject(EffectManager.GetBattleEffectRoot().gameObject, selectEnemyEffect);
		selectEnemyEffect.SetActive(false);
    }

	void LateUpdate()
	{
		// Tracking runs only while the selected puppet may be selected and belongs to our side. If
		// a lock stops the current selection from being allowed, the selection is cancelled
		// instead.
		if (CanSelectPuppet(selectedPlayer)&&isMineTroop(selectedPlayer.VO))
		{
			/// update mouse move map position.
			Vector3 pos = Input.mousePosition;
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(pos.x, pos.y, 0));
			bool isCollider = Physics.Raycast(ray, out hit, Camera.main.farClipPlane, MapLayerMask);

			// A hit on ground that is not walkable keeps the previous point, so the ring stays at
			// the last valid spot.
			if (isCollider && IsWalkable(hit.point))
			{
				mouseMoveMapPosition = new Vector3(hit.point.x, mouseMoveMapPosition.y, hit.point.z);
			}
			/// update enemyPlayer.
			CheckEnemy(mouseMoveMapPosition, areaRoadius);
			bool hasEnemy = enemyPlayer != null;
			if (hasEnemy)
			{
				areaRouteColorEffect.transform.position = enemyPlayer.Trans.position;
			}
			else
			{
				areaRouteColorEffect.transform.position = mouseMoveMapPosition;
			}
			areaRouteColorEffect.SelectColor(hasEnemy);
			routeController.SelectColor(hasEnemy);
			/// update route effect
			routeController.transform.position = selectedPlayer.Trans.position;
			float showColorDistance = Vector3.Distance(routeController.transform.localPosition, areaRouteColorEffect.transform.localPosition);
			// The shown length is reduced by the snap radius so the line stops at the ring's edge.
			// Example: a troop 10 units from the ring gets a shown length of 8.5.
			routeController.SetShowDis(showColorDistance - areaRoadius);
			// Points the line from the troop toward the ring.
			routeController.transform.localRotation = Quaternion.LookRotation(areaRouteColorEffect.transform.localPosition - routeController.transform.localPosition);
		}
		else if (selectedPlayer != null && !CanSelectPuppet(selectedPlayer))  Cancel();
	}
	bool IsWalkable(Vector3 pos)
	{
		// With no path finder every point counts as walkable; the map check takes z before x.
		return PathFinder2D.Instance == null || PathFinder2D.Instance.isMapWalkable(pos.z, pos.x);
	}
	void OnDestroy()
	{
		Dispose();
	}

	/// <summary>
	/// 销毁
	/// </summary>
	public void Dispose()
	{
		if (foucusMng != null)
		{
			foucusMng.Dispose(false);
		}
		foucusMng = null;
	}

	/// <summary>
	/// 鼠标/手指 单点
	/// </summary>
	/// <returns></returns>
	public override bool OnClick(BatteleScreenOperateType op, GameObject go, Vector3 pos)
	{
        if (op == BatteleScreenOperateType.Troop)
        {
            return OnClickSkillBuff(go, pos);
        }
		return false;
	}
	/// <summary>
	/// 鼠标/手指 按下
	/// </summary>
	/// <returns></returns>
	public override bool OnMouseDown(BatteleScreenOperateType op, GameObject go, Vector3 pos)
	{
		if (op == BatteleScreenOperateType.Troop)
		{
			return OnMouseDownTroop(go, pos);
		}
		return OnClickOther(go, pos);
	}

	/// <summary>
	/// 鼠标/手指 松开
	/// </summary>
	/// <returns></returns>
	public override bool OnMouseUp(BatteleScreenOperateType op, GameObject go, Vector3 pos)
	{
        bool result = false;
        // A live snapped enemy overrides the event target, so a release anywhere while snapped
        // targets that enemy.
        if (enemyPlayer != null&&enemyPlayer.IsLive)
        {
            result = OnMouseUpTroop(enemyPlayer.Viewer, enemyPlayer.Position);
        }
        else if (op == BatteleScreenOperateType.Troop)
        {
            result = OnMouseUpTroop(go, pos);
        }
        else if (op == BatteleScreenOperateType.Map)
        {
            // Map and All releases use the tracked pointer point, not pos.
            result = OnMouseUpFloor(go, mouseMoveMapPosition);
        }
        else if (op == BatteleScreenOperateType.All)
        {
            result = OnMouseUpFloor(go, mouseMoveMapPosition);
        }

        // The selection is cleared after every release, whether or not it was handled.
        Cancel();
		return result;
	}
    private bool OnClickSkillBuff(GameObject go, Vector3 pos)
    {
        // Only objects tagged DropSkillBuff count as handled; a tagged object without the
        // component still returns true.
        if (!go.tag.Equals("DropSkillBuff"))
        {
            return false;
        }
        DropSkillBuff dropBuff = go.GetComponent<DropSkillBuff>();
        if(dropBuff!=null)dropBuff.Use();
        return true;
    }

	bool OnMouseDownTroop(GameObject go, Vector3 pos)
	{
		if (!go.tag.Equals("Player"))
		{
			return false;
		}
		Puppet p = SceneUtil.FindPlayerByViewer(go);
        // Enemy troops can be selected and focused too, but only our own show the route effects. A
        // press on a Player-tagged object returns true even when the lock refuses the selection.
        if (CanSelectPuppet(p))
        {
            if (isMineTroop(p.VO))
            {
                lastClickedPos = Vector3.zero;
                areaRouteColorEffect.Show();
                routeController.gameObject.SetActive(true);
            }
            selectedPlayer = p;
            foucusMng.SetFocus(p, true);
        }
		return true;
	}

	bool OnMouseUpTroop(GameObject go, Vector3 pos)
	{
		if (!CanSelectPuppet(selectedPlayer) || !isMineTroop(selectedPlayer.VO)) return false;
		Puppet p = null;
		p = SceneUtil.FindPlayerByViewer(go);

        // With no lock both checks pass. Under a lock, the first check clears the lock when the
        // selected puppet and release target match it, and the second check then passes.
        if (!opLockControll.CanMouseUpTroop(selectedPlayer,p) || !opLockControll.CanMouseUpFloor(selectedPlayer, pos, areaRoadius))
        {
            return false;
        }
		// Releasing on an enemy paths toward that puppet; anything else walks to the position.
		if (p != null && isEnemyTroop(p.VO))
		{
			NavToPos(p);
		}
        else
        {
            NavToPos(pos);
        }
		routeController.gameObject.SetActive(false);
		return true;
	}

	bool OnMouseUpFloor(GameObject go, Vector3 pos)
	{
        if (!CanSelectPuppet(selectedPlayer) || !isMineTroop(selectedPlayer.VO)) return false;
        if (!opLockControll.CanMouseUpFloor(selectedPlayer, pos, areaRoadius)) {
            return false;
        }
        NavToPos(pos);
		return true;
	}
	bool OnClickOther(GameObject go, Vector3 pos)
	{
		Cancel();
		return false;
	}

	void Cancel()
	{
		if (selectedPlayer != null) foucusMng.RemoveFocus(selectedPlayer);
		enemyPlayer = null;
		selectedPlayer = null;
		GlobalData.SceneVo.selectNum = 0;
		lastClickedPos = Vector3.zero;
		areaRouteColorEffect.Hide();
		selectEnemyEffect.SetActive(false);
		routeController.gameObject.SetActive(false);
	}

	void NavToPos(Puppet target)
	{
        float now = Time.time;
		Vector3 pos = new Vector3(target.Position.z, target.Position.x);
		EffectManager.Instance.ShowTargetEffect(target, "jiaozhanbiaozhi");
		// Example: a release 0.2 s after the last path request only shows the marker effect.
		// Buildings never receive a path.
		if (Mathf.Abs(now - lastClickedTime) > 0.3f && !selectedPlayer.IsBuilding)
		{
			lastClickedPos = pos;
			lastClickedTime = now;
			selectedPlayer.Do_FindPath(target);
		}
	}
    void NavToPos(Vector3 pos)
    {
        // A plain move is refused while a living lock puppet is set.
        if (!CanMoveToOnClickPos()) return;
        float now = Time.time;
        EffectManager.Instance.ShowScenePosEffect(pos, "100000_xunlu");
        if (Mathf.Abs(now - lastClickedTime) > 0.3f && !selectedPlayer.IsBuilding)
        {
            lastClickedPos = pos;
            lastClickedTime = now;
            // The path target is given as (z, x), the same order IsWalkable uses for the map
            // check.
            selectedPlayer.Do_FindPath(new Vector2(pos.z,pos.x));
        }
    }

	/// <summary>
	/// 是否是友军
	/// </summary>
	bool isMineTroop(EntityVO vo)
	{
		return vo.BelongForce == Civil.Const.Force.Mine;
	}
	/// <summary>
	/// 是否是敌军
	/// </summary>
	bool isEnemyTroop(EntityVO vo)
	{
		return vo.BelongForce == Civil.Const.Force.Enemy;
	}
	void CheckEnemy(Vector3 pos, float roadius)
	{
		/// 判定该敌人是否已死亡或者已不在可攻击范围
		bool hasEnemy = false;
		// The current enemy is kept while it is alive and within radius plus its body radius of
		// the point, so a nearer enemy does not replace it.
		if (enemyPlayer != null && enemyPlayer.IsLive) hasEnemy = enemyPlayer.IsInRadius(enemyPlayer.Position, pos, roadius + enemyPlayer.BodyRadius());
		/// find the enemy in roadius range
		if (!hasEnemy) enemyPlayer = FindInRoadiusNearEnemy(pos, roadius);
		/// update select ray effect
		if (enemyPlayer != null)
		{
			selectEnemyEffect.SetActive(true);
			selectEnemyEffect.transform.position = enemyPlayer.Trans.position;
		}
		else { selectEnemyEffect.SetActive(false); }
	}

	Puppet FindInRoadiusNearEnemy(Vector3 pos, float roadius)
	{
		Puppet findPuppet = null;
		if (SceneUtil.Avatar == null) return findPuppet;
		List<Puppet> puppets = SceneUtil.Avatar;
		// The null check below makes the first enemy in range win regardless of this start value;
		// later enemies replace it only if strictly closer. Example: with radius 1.5, an enemy 2.0
		// away with body radius 1 is in range because 2.0 < 2.5.
		float findDistance = 100 + roadius;
		for (int i = 0; i < puppets.Count; ++i)
		{
			Puppet p = puppets[i];
			if (!p.IsLive || !isEnemyTroop(p.VO)) continue;
			float distance = Vector3.Distance(p.Position, pos);
			if (distance < roadius + p.BodyRadius())
			{
				if (findPuppet == null || distance < findDistance)
				{
					findPuppet = p;
					findDistance = distance;
				}
			}
		}
		return findPuppet;
	}
}

public class OpLockControll
{
    /// <summary>
    /// A zero limitedPos means the lock has no move target, and the marker is hidden for it.
    /// </summary>
    Vector3 limitedPos = Vector3.zero;
    Puppet nextOnClickPuppet = null;
    Puppet nextOnMouseUpTarget = null;
    Action<Puppet, Vector3> onPuppetMoveOnceHandler = null;
    Action<Puppet, Puppet> onPuppetAttackOnceHandler = null;

    GameObject posEffect = null;
    string posEffectName = "jiantou_01";

    public void SetNextPuppetAttack(Puppet puppet, Puppet target, Action<Puppet, Puppet> onceHandler)
    {
        SetNextOpInfo(puppet, target, Vector3.zero);
        onPuppetAttackOnceHandler = onceHandler;
    }
    public void SetNextPuppetMove(Puppet puppet, Vector3 to, Action<Puppet, Vector3> onceHandler)
    {
        SetNextOpInfo(puppet, null, to);
        onPuppetMoveOnceHandler = onceHandler;
    }
    void SetNextOpInfo(Puppet puppet, Puppet target, Vector3 to)
    {
        nextOnClickPuppet = puppet;
        nextOnMouseUpTarget = target;
        limitedPos = to;

        // The marker effect is loaded once and reused; it is shown only for a non-zero target
        // position.
        if (posEffect == null) posEffect = EffectManager.LoadEffect(posEffectName);
        posEffect.transform.position = to;
          posEffect.SetActive(to != Vector3.zero);        
    }


    public bool CanMouseUpTroop(Puppet select, Puppet target)
    {
        // Without a lock any release is allowed. Otherwise both the selected puppet and the
        // released target must match exactly.
        if (nextOnClickPuppet == null) return true;
        if (nextOnClickPuppet != select || nextOnMouseUpTarget!= target)
        {
            return false;
        }
        if(onPuppetAttackOnceHandler!=null)
        {
            onPuppetAttackOnceHandler(select, target);
            onPuppetAttackOnceHandler = null;
        }
        SetNextOpInfo(null, null, Vector3.zero);
        return true;
    }
    public bool CanMouseUpFloor(Puppet select, Vector3 targetPosition, float areaRoadius)
    {
        if (nextOnClickPuppet == null) return true;
        // Example: with a limit of (5,0,5) and a radius of 1.5, a release at (6,0,5) is 1.0 away
        // and passes; one at (7,0,5) is 2.0 away and is refused.
        if (nextOnClickPuppet != select || (Vector3.Distance(limitedPos, targetPosition) > areaRoadius))
        {
            return false;
        }
        // Plays a three-second marker at the required spot before the handler runs.
        EffectManager.GetEffect(posEffectName, true, 3f, true).transform.position = limitedPos;
        if (onPuppetMoveOnceHandler != null)
        {
            onPuppetMoveOnceHandler(select, targetPosition);
            onPuppetMoveOnceHandler = null;
        }
        SetNextOpInfo(null, null, Vector3.zero);
        return true;
    }

    public bool CanSelectPuppet(Puppet pupet)
    {
        if (nextOnClickPuppet != null)
        {
            // A lock puppet that has died is dropped here, and selection falls back to allowing
            // any live puppet.
            if(!nextOnClickPuppet.IsLive)
            {
                nextOnClickPuppet = null;
                return pupet!=null&&pupet.IsLive;
            }
            return nextOnClickPuppet == pupet ;
        }
        return pupet!=null&&pupet.IsLive;
    }

    public bool CanMoveToOnClickPos()
    {
        // Free moves are allowed when there is no lock puppet or when it has died.
        return nextOnClickPuppet==null||!nextOnClickPuppet.IsLive;
    }
}
