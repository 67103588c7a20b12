/*
 * Guides the player to order one troop to attack another. It finds both puppets by id and camp,
 * registers an attack callback with OpController, and draws a track from attacker to target
 * together with a highlight box, a text and audio. The step advances only when the callback
 * reports that exact pair.
 */
using SimpleJson;
using UnityEngine;

public class SelectTroopAction : BasicAction
{
    private int troopId;
    private int targetId;
    private SelectRectEffect selectEffect;
    public SelectTroopAction()
    {

    }
    protected override void RunCurAction()
    {
        int id = int.Parse(curAction["id"].ToString());
        int camp = int.Parse(curAction["camp"].ToString());
        int width = int.Parse(curAction["width"].ToString());
        int height = int.Parse(curAction["height"].ToString());
        string content = curAction["content"].ToString();
        int audio = int.Parse(curAction["audio"].ToString());
        int left = int.Parse(curAction["left"].ToString());

        // This local holds the configured tid; the field targetId below is set from the found
        // puppet's runtime Id instead.
        int targetId = int.Parse(curAction["tid"].ToString());
        int targetCamp = int.Parse(curAction["tcamp"].ToString());
        int twidth = int.Parse(curAction["twidth"].ToString());
        int theight = int.Parse(curAction["theight"].ToString());


        Puppet puppet = FindTroop(id, camp);
        Puppet target = FindTroop(targetId, targetCamp);
        // Both troops and the scene manager must exist; otherwise the step is skipped.
        if (target != null && puppet != null && SceneManager.Instance != null)
        {
            this.troopId = puppet.Id;
            this.targetId = target.Id;
            OpController.SetNextPuppetAttack(puppet, target, selectTroopListening);

            Vector3 uiPos = MapToUIPosition(puppet.GetPosition());
            Vector3 startPos = MapToScreenPoint(puppet.GetPosition());
            Vector3 endPos = MapToScreenPoint(target.GetPosition());
            PlayTrackEffect(startPos, endPos, new Vector2(twidth, theight));
            selectEffect = ShowSelectRectEffect(uiPos, new Vector2(width, height), content, left == 1);
            PlayAudio(audio);
        }
        else
        {

            RunNextAction();
        }
    }

    protected override void OnClear()
    {
        base.OnClear();
        StopTrackEffect();
        // Clears the pending attack registration so later attacks no longer reach this action.
        OpController.SetNextPuppetAttack(null, null, null);
    }

    void selectTroopListening(Puppet puppet, Puppet target)
    {
        // Both ids must match; an attack by the right troop on another target does not advance the
        // guide.
        if (puppet != null && troopId == puppet.Id && target != null && targetId == target.Id)
        {
            RunNextAction();
        }
    }
}
