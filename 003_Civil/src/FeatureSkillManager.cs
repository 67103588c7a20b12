/*
 * Shows the general-skill banner on the UI camera when the player's or the enemy's general uses a
 * skill, and can run a temporary effect that moves battle puppets to layer 23. A used banner is
 * hidden after 3 seconds and queued for its side; a new one is instantiated only when that side's
 * queue is empty. The layer effect, gated by a static flag that starts false, turns fog off, shows
 * the front camera and moves eligible live puppets. Two seconds later, if LayerManager no longer
 * reports general-skill mode, it restores layers, HP bars and fog, then hides the camera after
 * three more seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

class FeatureSkillManager:MonoBehaviour
{
    /// <summary>
    /// Vertical offset of the player's banner; the enemy banner uses -80 instead.
    /// </summary>
    private const float SKILL_DY = -450f;
    /// <summary>
    /// Every object created through CreateAndAddParent, so ClearEffect can destroy them all at
    /// once.
    /// </summary>
    List<GameObject> objList = new List<GameObject>();
    List<GameObject> mineGeneralSkillList = new List<GameObject>();
    List<GameObject> enemyGeneralSkillList = new List<GameObject>();
    Transform uiRoot;
    GameObject uiGuide;
    bool fogSeting;
    static bool OPEN_FEATURE_EFFECT = false;
    // Use this for initialization
    void Awake()
    {
        // Fog state captured at start and restored after the layer effect.
        fogSeting = RenderSettings.fog;
        InitEventListener();
    }


    Transform GetUiRoot() {
        // Caches the transform found at 'UI Root/Camera'. While that object is absent, null is
        // returned and the lookup is tried again on the next call.
        if (uiRoot == null)
        {
            GameObject uiRootObj = GameObject.Find("UI Root/Camera");
            if (uiRootObj != null) uiRoot = uiRootObj.transform;
        }
        return uiRoot;
    }

    void InitEventListener()
    {
        Messenger.AddListener<Civil.Const.GeneralSkillDataVO>(SkillEvent.Use_General_Skill.ToString(), UseGeneralSkill);
        Messenger.AddListener<Puppet>(BattleEvent.Push_New_Puppet.ToString(), AddNewPuppet);
        Messenger.AddListener<int>(BattleEvent.Puppet_Dead.ToString(), DiePuppet);
        Messenger.AddListener(BattleEvent.EnemyGeneralSkill.ToString(), UseEnemySkill);
    }

    void OnDestroy()
    {
        Messenger.RemoveListener<Civil.Const.GeneralSkillDataVO>(SkillEvent.Use_General_Skill.ToString(), UseGeneralSkill);
        Messenger.RemoveListener<Puppet>(BattleEvent.Push_New_Puppet.ToString(), AddNewPuppet);
        Messenger.RemoveListener<int>(BattleEvent.Puppet_Dead.ToString(), DiePuppet);
        Messenger.RemoveListener(BattleEvent.EnemyGeneralSkill.ToString(), UseEnemySkill);
        ClearEffect();

    }
    GameObject CreateAndAddParent(string path, Transform parent)
    {
        GameObject prefab = ResourceLoader.Instantiate(path);
        // The copy is parented with zero local position and unit scale, then recorded for
        // ClearEffect.
        prefab.transform.parent = parent;
        prefab.transform.localPosition = Vector3.zero;
        prefab.transform.localScale = Vector3.one;
        objList.Add(prefab);
        return prefab;
    }

    void AddNewPuppet(Puppet puppet)
    {
        if (!LayerManager.IsUseGeneraSkill) { return; }
        // Puppets in battle types rejected by CanUpdateLayer keep their layer but have their HP
        // bar hidden.
        if (!CanUpdateLayer(puppet))
        {
            puppet.HidHp();
            return;
        }
        SetPuppetLayer(puppet, 23);
    }

    void DiePuppet(int id)
    {
        if (!LayerManager.IsUseGeneraSkill) { return; }

        // Every dead puppet is returned to its own Layer, not only the one with this id.
        List<Puppet> objs = SceneManager.Instance.DO;
        for (int i = 0; i < objs.Count; ++i)
        {
            Puppet obj = objs[i];
            if (!obj.IsLive)
            {
                SetPuppetLayer(obj, obj.Layer);
            }
        }
    }

    void SetPuppetLayer(Puppet puppet, int layer)
    {
        if (puppet == null || puppet.Viewer == null) { return; }
        LayerManager.UpdateObjLayer(puppet.Viewer, layer);
        AnimationController mAC = puppet.Viewer.GetComponent<AnimationController>();
        // Each troop transform listed by the controller follows the viewer onto the same layer.
        if (mAC.TroopList != null)
        {
            for (int i = 0; i < mAC.TroopList.Count; ++i)
            {
                Transform t = mAC.TroopList[i];
                LayerManager.UpdateObjLayer(t, layer);
            }
        }
    }

    void UseGeneralSkill(Civil.Const.GeneralSkillDataVO skillVo)
    {
        if (skillVo != null)
        {
            ShowEffect(skillVo.SkillName);
        }
    }

    void UseEnemySkill()
    {
        if (GlobalData.SceneVo.EnemyGaneralIdSkill == null || GlobalData.SceneVo.EnemyGaneralIdSkill.Count < 1) { return; }
        // Each broadcast consumes one queued enemy action, so events and queued actions pair up in
        // order.
        EnemyActionVO action = GlobalData.SceneVo.EnemyGaneralIdSkill.Dequeue();
        if (action != null)
        {
            ShowEffect(action.skillVO.SkillName,true);
        }
    }
    void ShowEffect(string name, bool isEnemy = false)
    {
        List<GameObject> skillList = isEnemy ? enemyGeneralSkillList : mineGeneralSkillList;
        GameObject skill = null;
        if (skillList != null && skillList.Count > 0)
        {
            // Reuses the oldest hidden banner for this side when one is waiting.
            skill = skillList[0];
            skillList.RemoveAt(0);
            skill.SetActive(true);
        }
        else
        {
            skill = CreateAndAddParent("Prefabs/Battle/UiGeneralSkill", GetUiRoot());
            Transform modelT = skill.transform.Find("Sprite/GeneralModel");
            // A new banner gets the model of the enemy's or the player's general, and that model
            // is put on layer 8.
            StrategosData vo = (StrategosData)DATA.GetItemInFileById("strategos", isEnemy ? GlobalData.SceneVo.EnemyGaneralId : GlobalData.PlayerVo.GeneralId);
            if (vo != null) Util.Instance.CreateStrategosPrefab(skill.transform.Find("Sprite/GeneralModel").gameObject, vo.model, 200);

            LayerManager.UpdateObjLayer(modelT.gameObject, 8);
        }
        if (isEnemy)
        {
            // The enemy banner is mirrored on x and sits higher. Its label is flipped back so the
            // text reads normally.
            skill.transform.localPosition = new Vector3(0, -80, -2000);
            skill.transform.localScale = new Vector3(-1, 1, 1);
            //NGUIText文本换方向后,计算对齐会有问题
            skill.transform.Find("SkillName").localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            skill.transform.localPosition = new Vector3(0, SKILL_DY, -2000);
        }
        skill.transform.Find("SkillName").GetComponent<UILabel>().text = name;

        StartCoroutine(cacheGeneralSkill(skill, isEnemy));

        if (OPEN_FEATURE_EFFECT)
        {
            FeatureEffect();

        }
    }

    IEnumerator cacheGeneralSkill(GameObject skill, bool isEnemy)
    {
        // After 3 seconds the banner goes back to its side's list and is hidden.
        yield return new WaitForSeconds(3);
        if (isEnemy) enemyGeneralSkillList.Add(skill);
        else mineGeneralSkillList.Add(skill);
        skill.SetActive(false);
        yield return null;
    }

    void FeatureEffect()
    {

        if (uiGuide == null)
        {
            uiGuide = CreateAndAddParent("Prefabs/Battle/UiGuide", GetUiRoot());
        }
        uiGuide.SetActive(true);
        //特效相关设置
        RenderSettings.fog = false;
        if (SceneManager.Instance != null)
        {
            if (SceneManager.Instance.BattleFrontCamera != null)
            {
                SceneManager.Instance.BattleFrontCamera.gameObject.SetActive(true);
            }
            List<Puppet> objs = SceneManager.Instance.DO;
            for (int i = 0; i < objs.Count; ++i)
            {
                Puppet obj = objs[i];
                if (obj.IsLive && CanUpdateLayer(obj))
                {
                    SetPuppetLayer(obj, 23);
                }
            }
        }
        // Switches LayerManager into general-skill mode; ResetPuppetLayer and
        // RestBattleFrontCamera do nothing while that mode is still on.
        LayerManager.UserGenraSkill();

        // The restore step is scheduled by method name, so the string must match the method.
        Invoke("ResetPuppetLayer", 2f);
    }

    void ResetPuppetLayer()
    {
        if (LayerManager.IsUseGeneraSkill) { return; }
        List<Puppet> objs = SceneManager.Instance.DO;
        for (int i = 0; i < objs.Count; ++i)
        {
            Puppet obj = objs[i];
            if (obj.IsLive)
            {
                // HP bars come back for every live puppet, including those excluded from layer
                // changes.
                obj.ShowHp();
            }
            if (CanUpdateLayer(obj))
            {
                SetPuppetLayer(obj, obj.Layer);
            }
        }
        // Destroys every tracked object and forgets uiGuide, so the next effect recreates the
        // guide.
        ClearEffect();
        //结束特效设置
        RenderSettings.fog = fogSeting;
        Invoke("RestBattleFrontCamera", 3f);
    }

    void RestBattleFrontCamera()
    {
        if (LayerManager.IsUseGeneraSkill) { return; }
        if (SceneManager.Instance != null && SceneManager.Instance.BattleFrontCamera != null)
        {
            SceneManager.Instance.BattleFrontCamera.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 清除特效
    /// </summary>
    void ClearEffect()
    {
        // Destroys the objects in reverse order, then empties the list.
        for (int i = objList.Count - 1; i >= 0; --i)
        {
            GameObject obj = objList[i];
            Destroy(obj);
        }
        objList.Clear();
        uiGuide = null;
    }

    bool CanUpdateLayer(Puppet puppet)
    {
        // Auto-retreat, instant city fight and PVP rob battles are excluded; every other type
        // allows layer changes.
        switch (puppet.VO.BType)
        {
            case Civil.Const.BForce.AutoRetreatSection:
            case Civil.Const.BForce.InstantCityFight:
            case Civil.Const.BForce.PVPRob: return false;
            default: return true;
        }
    }
}
