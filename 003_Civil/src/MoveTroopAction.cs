/*
 * Guides the player to move a given troop to a set map point. It finds the troop, registers a move
 * callback with OpController, and shows a track from the troop to the target along with a
 * highlight box, a text and audio. The step advances only when the callback reports a move by that
 * same troop. If the troop cannot be found, the step is skipped.
 */
using SimpleJson;
using UnityEngine;

public class MoveTroopAction : BasicAction
{
    private int troopId;
    /// <summary>
    /// Only x and z are set from the step data, so y stays 0.
    /// </summary>
    private Vector3 limitedPos = Vector3.zero;

    public MoveTroopAction()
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

        int tx = int.Parse(curAction["tx"].ToString());
        int tz = int.Parse(curAction["tz"].ToString());
        int twidth = int.Parse(curAction["twidth"].ToString());
        int theight = int.Parse(curAction["theight"].ToString());
        limitedPos.x = tx;
        limitedPos.z = tz;
        Puppet puppet = FindTroop(id, camp);
        if (puppet != null && SceneManager.Instance != null)
        {
            // The callback matches on puppet.Id, the runtime id, rather than the configured id
            // field.
            troopId = puppet.Id;
            OpController.SetNextPuppetMove(puppet, limitedPos, selectTroopListening);
            Vector3 uiPos = MapToUIPosition(puppet.GetPosition());
            Vector3 startPos = MapToScreenPoint(puppet.GetPosition());
            Vector3 endPos = MapToScreenPoint(limitedPos);

            PlayTrackEffect(startPos, endPos, new Vector2(twidth, theight));
            ShowSelectRectEffect(uiPos, new Vector2(width, height), content, left == 1);
            PlayAudio(audio);
        }
        else
        {

            // A troop that is missing or a missing scene manager skips straight to the next step
            // instead of stalling the guide.
            RunNextAction();
        }
    }

    protected override void OnClear()
    {
        base.OnClear();
        StopTrackEffect();
        // Clears the pending move so OpController stops calling back into this action.
        OpController.SetNextPuppetMove(null, Vector3.zero, null);
    }

    void selectTroopListening(Puppet puppet, Vector3 to)
    {
        if (puppet != null && troopId == puppet.Id)
        {
            RunNextAction();
        }
    }

}
