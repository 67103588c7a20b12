/*
 * Runs scripted battle tutorials made of JSON steps. Show turns a guide's JSON array into a
 * per-guide queue, then a coroutine waits 0.5 s while holding the operation lock. ParseActions
 * then dequeues one step and hands it to the action component whose key matches the step's
 * "action" field. Each action calls back through OnStepFinish, which either runs the next step or,
 * once the queue is empty, calls Done. Done drops the queue and broadcasts the end events. The
 * panel also owns the shared overlay effects that actions show; each effect is created from a
 * prefab on first use and reused after that.
 */
using System.Collections;
using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

public class BattleGuidePanel : WindowLayerBase
{
    /// <summary>
    /// Keys of actionsRef; a step's "action" value must equal one of these strings to find its
    /// handler.
    /// </summary>
    private const string USE_CARD = "card";
    private const string SHOW_DIALOGUE = "dialogue";
    private const string USE_SKILL = "skill";
    private const string TIP_DIALOG = "tipDialog";
    private const string SELECT_TROOP = "selectTroop";
    private const string MOVE_TROOP = "moveTroop";

    private TrackEffect trackEffect;
    private CircleMaskEffect circleMaskEffect;
    private TipDialogGuide tipDialogGuid;
    private SelectRectEffect selectRectEffect;
    /// <summary>
    /// One handler component per step type, filled in Initialize; it must be built before Show runs
    /// any steps.
    /// </summary>
    private Dictionary<string, BasicAction> actionsRef;
    /// <summary>
    /// Nesting counter for LockeOp/UnLockeOp; HasBattleGuide stays true while it is above zero.
    /// </summary>
    private int lockeCount;
    /// <summary>
    /// Pending steps per guide id; each entry is a JsonObject taken from the guide's JSON array.
    /// </summary>
    private Dictionary<int, Queue> guideData = new Dictionary<int, Queue>();

    private delegate void GuideActionDelegate(int guideId, JsonObject jsonObject);

    public BattleGuidePanel()
    {

    }

    public override void Initialize()
    {
        trackEffect = gameObject.AddComponent<TrackEffect>();
        actionsRef = new Dictionary<string, BasicAction>();
        // AddActionComponent reuses a component already on the object, so calling Initialize again
        // does not stack duplicate handlers.
        actionsRef.Add(USE_CARD, AddActionComponent<UseCardAction>());
        actionsRef.Add(SHOW_DIALOGUE, AddActionComponent<ShowDialogAction>());
        actionsRef.Add(USE_SKILL, AddActionComponent<UseSkillAction>());
        actionsRef.Add(TIP_DIALOG, AddActionComponent<TipDiaLogGuideAction>());
        actionsRef.Add(SELECT_TROOP, AddActionComponent<SelectTroopAction>());
        actionsRef.Add(MOVE_TROOP, AddActionComponent<MoveTroopAction>());
    }

    public override void Dispose()
    {

    }

    /// <summary>
    /// Clears every action and hides the effects, but leaves guideData untouched and sends neither
    /// the recover-UI-control nor the guide_action_done events that Done sends.
    /// </summary>
    public void ClearAll()
    {
        foreach (KeyValuePair<string, BasicAction> pair in actionsRef)
        {
            pair.Value.Clear();
        }
        Messenger.Broadcast(BattleEvent.BATTLE_GUIDE_END.ToString());
        GlobalData.SceneVo.isBattleGuid = false;
        HidAllEffect();
    }

    private BasicAction AddActionComponent<T>() where T : BasicAction
    {
        // Each handler gets OnStepFinish as its callback, so all six report back to this panel to
        // advance the queue.
        BasicAction action = gameObject.GetComponent<T>();
        if (action == null)
        {
            action = gameObject.AddComponent<T>();
        }
        action.OnStepFinish = OnStepFinish;
        return action;
    }

    private void OnStepFinish(int guideId, int stepIndex)
    {
        // A missing queue means the guide was already finished and removed, so a late callback
        // does nothing; stepIndex is not used here.
        Queue queue = GetGuideDataById(guideId);
        if (queue != null)
        {
            if (queue.Count > 0)
            {
                ParseActions(guideId);
            }
            else
            {
                Done(guideId);
            }
        }
    }

    private void Done(int guideId)
    {
        // Id 0 is ignored entirely: its queue stays in guideData and no end events are sent.
        if (guideId == 0)
        {
            return;
        }
        RemoveGuideDataById(guideId);
        Messenger.Broadcast(BattleEvent.BATTLE_GUIDE_END.ToString());
        Messenger.Broadcast(GameEvent.BATTLE_GUIDE_RECOVER_UI_CONTROL.ToString());
        GlobalData.SceneVo.isBattleGuid = false;
        Messenger.Broadcast<int>("guide_action_done", guideId);
    }

    public void Show(int guideId, string guideInfoJson)
    {
        if (string.IsNullOrEmpty(guideInfoJson))
        {
            return;
        }
        // Calling Show again with the same id clears the existing queue and refills it, restarting
        // that guide from its first step.
        GlobalData.SceneVo.isBattleGuid = true;
        Queue queue = GetGuideDataById(guideId);
        if (queue == null)
        {
            queue = new Queue();
            guideData.Add(guideId, queue);
        }
        queue.Clear();
        // The JSON must be a top-level array, otherwise the cast throws; an empty array ends up in
        // ParseActions, which calls Done straight away.
        JsonArray jsonArray = (JsonArray)SimpleJson.SimpleJson.DeserializeObject(guideInfoJson);
        for (int i = 0; i < jsonArray.Count; i++)
        {
            queue.Enqueue(jsonArray[i]);
        }
        StartCoroutine(ParseActions(0.5f, guideId));
    }

    public void LockeOp()
    {
        lockeCount++;
        GlobalData.SceneVo.HasBattleGuide = true;
    }

    public void UnLockeOp()
    {
        lockeCount--;
        // Clamped so extra unlocks cannot go negative, e.g. one unlock at count 0 gives -1, then
        // 0, and HasBattleGuide becomes false.
        lockeCount = lockeCount < 0 ? 0 : lockeCount;
        GlobalData.SceneVo.HasBattleGuide = lockeCount > 0;
    }

    private Queue GetGuideDataById(int guideId)
    {
        if (guideData.ContainsKey(guideId))
        {
            return guideData[guideId];
        }
        return null;
    }

    private void RemoveGuideDataById(int guideId)
    {
        guideData.Remove(guideId);
    }

    private IEnumerator ParseActions(float waitTime, int guideId)
    {
        // The lock is held across the wait, so HasBattleGuide is true during the delay before the
        // first step runs.
        LockeOp();
        yield return new WaitForSeconds(waitTime);
        UnLockeOp();
        ParseActions(guideId);
    }

    private void ParseActions(int guideId)
    {
        Queue queue = GetGuideDataById(guideId);
        if (queue != null && queue.Count > 0)
        {
            JsonObject actionData = (JsonObject)queue.Dequeue();
            string actionName = actionData["action"].ToString();
            // The indexer throws for a name that is not one of the keys registered in Initialize.
            BasicAction action = actionsRef[actionName];
            if (action != null)
            {
                RunGuidAction(actionName, action, guideId, actionData);
            }
        }
        else
        {
            Done(guideId);
        }
    }

    private void RunGuidAction(string actionName, BasicAction action, int guideId, JsonObject actionData)
    {
        Messenger.Broadcast(BattleEvent.BATTLE_GUIDE_START.ToString());
        action.Run(guideId, actionData);
    }

    /// <summary>
    /// Linear scan of the scene's puppet list that returns the first puppet whose BaseId matches,
    /// or null.
    /// </summary>
    public static Puppet GetPlayer(int TroopBaseId)
    {
        List<Puppet> puppets = SceneManager.Instance.DO;
        for (int i = 0; i < puppets.Count; i++)
        {
            Puppet puppet = puppets[i];
            if (puppet.VO.BaseId == TroopBaseId)
            {
                return puppet;
            }
        }
        return null;
    }

    public void ShowTrackEffect(Vector3 start, Vector3 end, Vector2 size, bool loop = true)
    {
        trackEffect.Play(start, end, size, loop);
    }

    public void HidAllEffect()
    {
        // Each effect is created lazily, so any of them may still be null here.
        if (trackEffect != null)
        {
            trackEffect.Stop();
        }
        if (circleMaskEffect != null)
        {
            circleMaskEffect.Hide();
        }
        if (tipDialogGuid != null)
        {
            tipDialogGuid.Hide();
        }
        if (selectRectEffect != null)
        {
            selectRectEffect.Hid();
        }
    }

    public CircleMaskEffect ShowCircleMaskEffect(Vector2 pos1, Vector2 size1, Vector2 pos2, Vector2 size2)
    {
        if (circleMaskEffect == null)
        {
            GameObject go = LoadAddGuideLayer("Prefabs/BattleGuid/BattleGuidMask");
            go.transform.parent = transform;
            circleMaskEffect = go.AddComponent<CircleMaskEffect>();
        }
        // The mask has two slots; actions that need one hole pass a zero position and size for the
        // second.
        circleMaskEffect.Show(1, pos1, size1);
        circleMaskEffect.Show(2, pos2, size2);
        return circleMaskEffect;
    }

    public SelectRectEffect ShowSelectRectEffect(Vector3 pos, Vector2 size, string talkStr, bool isLeft)
    {
        if (selectRectEffect == null)
        {
            GameObject go = LoadAddGuideLayer("Prefabs/BattleGuid/BattleGuidSelected");
            selectRectEffect = go.AddComponent<SelectRectEffect>();
        }
        selectRectEffect.Show(pos, size, talkStr, isLeft);
        return selectRectEffect;
    }

    public TipDialogGuide ShowTipDialogGuide(Vector2 pos, string content, bool isLeft)
    {
        if (tipDialogGuid == null)
        {
            GameObject go = LoadAddGuideLayer("Prefabs/BattleGuid/BattleGuidDailog");
            tipDialogGuid = go.AddComponent<TipDialogGuide>();
        }
        tipDialogGuid.Show(pos, content, isLeft);
        return tipDialogGuid;
    }

    private GameObject LoadAddGuideLayer(string path)
    {
        // Instantiates the prefab under this panel and resets its local position and scale, so
        // effects are placed relative to the panel.
        GameObject go = ResourceLoader.Instantiate(path);
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }
}
