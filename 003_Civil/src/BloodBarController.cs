/*
 * Keeps one on-screen flag view per unit id and drives it from Messenger battle events, covering
 * health bars, floating numbers, status and skill text, dialogs and buff icons. The constructor
 * stores itself as the static instance and subscribes every handler, and Dispose empties both maps
 * and removes the same set of listeners, so the two lists must stay in step. AddBloodBar creates
 * and registers a view from a prefab. Each event handler looks the id up in _viewerList and
 * ignores ids that have no view. Buff managers are attached lazily to a view's GameObject and
 * dropped with the bar, and FixedUpdate re-sorts draw depth by screen position.
 */
using DestMath;
using Config;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class BloodBarController
{
    /// <summary>
    /// Last constructed controller: each construction overwrites it and Dispose sets it to null, so
    /// Instance is null after disposal.
    /// </summary>
    private static BloodBarController instance;
    /// <summary>
    /// Views keyed by unit id; added only by AddBloodBar and removed by RemoveBloodBar or
    /// ClearBloodBarList.
    /// </summary>
    public Dictionary<int, FlagManager> _viewerList;
    private int isCheckTest;

    /// <summary>
    /// The "baseSkill" table, cached on the first deactive-skill event.
    /// </summary>
    private Dictionary<int, object> baseSkillDataDic;
    /// <summary>
    /// Buff icon managers keyed by unit id, created on the first buff for a unit that already has a
    /// view.
    /// </summary>
    private Dictionary<int, BuffManager> _buffList;

    			
    public BloodBarController()
    {
        instance = this;
        _viewerList =  new Dictionary<int, FlagManager>();
        _buffList =  new Dictionary<int, BuffManager>();
        
        // Every listener added here is removed in Dispose with the same event name and signature;
        // adding one without its matching removal keeps it subscribed.
        Messenger.AddListener<int>(BattleEvent.KillBuilding.ToString(), RemoveBloodBar);      
        Messenger.AddListener(BattleEvent.BuildingHP.ToString(), UpdateBloodBar);      
        Messenger.AddListener(BattleEvent.Number.ToString(), UpdateNumber);      
        Messenger.AddListener<C2004_GC_TROOP_DIALOG>(BattleEvent.DIALOG.ToString(), OnShowTroopDialog);      
        Messenger.AddListener<int>(BattleEvent.HIDEDIALOG.ToString(), OnHideTroopDialog);      
        Messenger.AddListener(BattleEvent.attr_number.ToString(), UpdateAttrNumber);      
        Messenger.AddListener(BattleEvent.physical_number.ToString(), UpdatePhysicalNumber);      	  		
        Messenger.AddListener(BattleEvent.status.ToString(), OnShowFlowStatusText);      
        Messenger.AddListener(BattleEvent.deactive_skill.ToString(), OnShowDeactiveSkill);      
        Messenger.AddListener<int>(BattleEvent.ShowBloodBar.ToString(), OnShowBloodBar);
        Messenger.AddListener<int>(BattleEvent.HidBloodBar.ToString(), OnHidBloodBar);      
        Messenger.AddListener<BuffData>(BattleEvent.AddBuffIcon.ToString(), OnAddBuffIcon);      
        Messenger.AddListener(BattleEvent.RemoveBuffIcon.ToString(), OnRemoveBuffIcon);      
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void Dispose()
    {
        _viewerList.Clear();
        _buffList.Clear();
        instance = null;
        Messenger.RemoveListener<int>(BattleEvent.KillBuilding.ToString(), RemoveBloodBar);      
        Messenger.RemoveListener(BattleEvent.BuildingHP.ToString(), UpdateBloodBar);      
        Messenger.RemoveListener(BattleEvent.Number.ToString(), UpdateNumber);     
        Messenger.RemoveListener<C2004_GC_TROOP_DIALOG>(BattleEvent.DIALOG.ToString(), OnShowTroopDialog);      
        Messenger.RemoveListener<int>(BattleEvent.HIDEDIALOG.ToString(), OnHideTroopDialog);      
        Messenger.RemoveListener(BattleEvent.attr_number.ToString(), UpdateAttrNumber);      
        Messenger.RemoveListener(BattleEvent.physical_number.ToString(), UpdatePhysicalNumber);      	  		
        Messenger.RemoveListener(BattleEvent.status.ToString(), OnShowFlowStatusText);      
        Messenger.RemoveListener(BattleEvent.deactive_skill.ToString(), OnShowDeactiveSkill);      
        Messenger.RemoveListener<int>(BattleEvent.ShowBloodBar.ToString(), OnShowBloodBar);
        Messenger.RemoveListener<int>(BattleEvent.HidBloodBar.ToString(), OnHidBloodBar);      
        Messenger.RemoveListener<BuffData>(BattleEvent.AddBuffIcon.ToString(), OnAddBuffIcon);      
        Messenger.RemoveListener(BattleEvent.RemoveBuffIcon.ToString(), OnRemoveBuffIcon);      
    }

    private void OnShowDeactiveSkill(object id, object skillId, object showType) {
        int uid = (int)id;

        // The table is fetched once and reused; the lookups below index it directly, so a skillId
        // missing from it throws KeyNotFoundException.
        baseSkillDataDic = baseSkillDataDic ?? DATA.GetItemsByFilename("baseSkill") as Dictionary<int, object>;
        if (_viewerList.ContainsKey(uid)) {
            string skillName = ((BaseSkillData)baseSkillDataDic[(int)skillId]).name;
            int triggerType  = ((BaseSkillData)baseSkillDataDic[(int)skillId]).triggerType;

            // showType 1 always shows the name, and showType 2 shows it only when triggerType is
            // 1; for example, showType 2 with triggerType 0 shows nothing.
            if ((int)showType == 1 || ((int)showType == 2 && triggerType == 1)) {    //判断是否显示技能名称
                _viewerList[uid].ShowSkillText(skillName, (int)showType);
            }
        }
    }

    private void OnShowFlowStatusText(object id, object status) {
        int uid = (int)id;
        if (_viewerList.ContainsKey(uid)) {
            FlagManager f = _viewerList[uid];
            // The payload must be a boxed byte, because unboxing a boxed int straight to byte
            // throws.
            f.UpdateStatus((byte)status);
        }
    }

    public static BloodBarController Instance
    {
        get
        {
            return instance;
        }
    }

    //更新体力值
    private void UpdatePhysicalNumber(object id, object hp, object arg3) {
        int uid = (int)id;
        if (_viewerList.ContainsKey(uid)) {
            FlagManager f = _viewerList[uid];
            // hp must be a boxed int and arg3 a boxed byte for these casts to succeed.
            f.UpdateNumber((int)hp, (byte)arg3);
        }
    }
	    
    //更新攻防属性
    private void UpdateAttrNumber(object id, object arrtValue, object arrtType) {
        int uid = (int)id;
        if (_viewerList.ContainsKey(uid)) {
            // arrtValue must be a boxed float; the attribute type is passed on as its string form.
            _viewerList[uid].UpdateAttrNumber((float)arrtValue, arrtType.ToString());
        }
    }

    public void ClearBloodBarList() {
        _viewerList.Clear();
    }

    //添加血条
    public void AddBloodBar(Puppet puppet)
    {   
        // A duplicate id returns early, so the first view is kept and is not re-initialised.
        if (_viewerList.ContainsKey(puppet.Id) == true) {          
            return;
        }

        // Buildings get the TroopFlag prefab and all other units get TroopNewFlag.
        string path     = puppet.VO.IsBuilding ? "Prefabs/Battle/TroopFlag" : "Prefabs/Battle/TroopNewFlag";
        GameObject prefab          = ResourceLoader.Instantiate(path);
        FlagManager view           = prefab.GetComponent<FlagManager>();
         
        // The puppet's force, cast to int, is the key into the hp_res table.
        Hp_resData hp_res_data     = getHpResData((int)puppet.VO.BelongForce);           
        string[] hp_res            = formatHpRes(hp_res_data.res);
        view.InitDate(puppet, hp_res, hp_res_data.grid_hp, hp_res_data.bar_ph);
     
        _viewerList.Add(puppet.Id, view);
    }

    /// <summary>
    /// Returns null for a null or empty string, otherwise the comma-split parts; for example "a,b"
    /// gives ["a","b"].
    /// </summary>
    private string[] formatHpRes(string res) {
        if (res != null && !res.Equals(string.Empty)) {
            return res.Split(',');
        }
        return null;
    }

    private Hp_resData getHpResData(int type) {
        // The table is looked up again on every call rather than cached.
        Dictionary<int, object> hpResData = (Dictionary<int, object>)DATA.GetItemsByFilename("hp_res");
        if (hpResData != null && hpResData.ContainsKey(type)) {
            return (Hp_resData)hpResData[type];
        }

        // Fallback used when the table is missing or lacks this force: grid_hp 1000 and bar_ph
        // 10000, with res left null so formatHpRes returns null.
        return new Hp_resData() { grid_hp = 1000, bar_ph = 10000 };
    }

    //销毁血条
    private void RemoveBloodBar(int id)
    {
        if (_viewerList.ContainsKey(id) == true) {
            // The BuffManager lives on this same GameObject and is destroyed with it, so only its
            // map entry still needs removing.
            GameObject.Destroy(_viewerList[id].gameObject);
            _viewerList.Remove(id);
            _buffList.Remove(id);
        }
    }

    //血条可见
    private void OnShowBloodBar(int id)
    {
        if (_viewerList.ContainsKey(id) == true) {
            // Toggles the whole flag GameObject, so buff icons attached to it show and hide with
            // the bar.
            _viewerList[id].gameObject.SetActive(true);
        }
    }

    //血条不可见
    private void OnHidBloodBar(int id)
    {
        if (_viewerList.ContainsKey(id) == true) {
            _viewerList[id].gameObject.SetActive(false);
        }
    }

    //增加BUFF图标
    private void OnAddBuffIcon(BuffData data)
    {
        // An existing manager takes the buff directly; otherwise one is created only if the unit
        // has a view, and buffs for ids without a view are dropped.
        if (_buffList.ContainsKey(data.targetId) == true) {
            _buffList[data.targetId].AddBuff(data);
        } else if(_viewerList.ContainsKey(data.targetId)){
            FlagManager unitFlag = _viewerList[data.targetId];

            // No manager is ever created for a main building, so every later buff for it reaches
            // this check again and is dropped.
            if (unitFlag.IsMainBuilding) {                  //主建筑不添加buff显示
                return;
            }

            BuffManager view = unitFlag.gameObject.AddComponent<BuffManager>();
            _buffList.Add(data.targetId,view);
            view.AddBuff(data);
        }
    }

    //移除BUFF
    private void OnRemoveBuffIcon(object targetId, object buffId)
    {
        // Removing a buff for an id with no manager does nothing.
        if (_buffList.ContainsKey((int)targetId) == true) {
            _buffList[(int)targetId].RemoveBuff((int)buffId);
        }
    }

    //更新血带
    private void UpdateBloodBar(object id, object cur, object max)
    {
        int uid = (int)id;
        if (_viewerList.ContainsKey(uid) == true) {
            // The bar is updated before any removal, so the final value is drawn first.
            _viewerList[uid].UpdateHp((int)cur, (int)max);

            // At zero or below, the view and its buff entry are removed, and later events for that
            // id are ignored.
            if ((int)cur <= 0) {  //血量等于0时，移除（可能存在不存在）
                RemoveBloodBar(uid);
            }
        }
    }

    private void UpdateNumber(object id, object value, object stype)
    {
        int uid = (int)id;
        if (_viewerList.ContainsKey(uid) == true) {
            _viewerList[uid].UpdateNumber(value.ToString(), (int)stype);
        }
    }

    public void FixedUpdate()
    {
        // All views are sorted by ascending target X on every fixed step.
        List<FlagManager> all = _viewerList.Values.OrderBy(p => p.GetTargetX).ToList();
        int total             = all.Count;

        if (total == 0) {
            return;
        }
            
        for (int i = 0; i < total ; i++) {
            // Depth is (i - total) * 200, so with 3 views the depths are -600, -400 and -200, and
            // the view with the largest X gets the highest depth.
            all[i].UpdateDepth((i - total) * 200);
        }
    }

    private void OnShowTroopDialog(C2004_GC_TROOP_DIALOG arg1)
    {
        if (!_viewerList.ContainsKey(arg1.troopId))
        {
            return;
        }
        // Dialogs are shown and closed only for troops that have a view.
        _viewerList[arg1.troopId].ShowDialog(arg1.dialogStr);
    }

    private void OnHideTroopDialog(int id)
    {
        if (!_viewerList.ContainsKey(id))
        {
            return;
        }
        _viewerList[id].CloseDialog();
    }
}
