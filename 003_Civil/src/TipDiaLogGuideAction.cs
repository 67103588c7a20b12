/*
 * Shows a tip dialog beside a circular mask hole and waits for a left click to advance. While the
 * step is running, each click moves to the next step, with clicks less than 0.5 s apart ignored.
 */
using SimpleJson;
using UnityEngine;


class TipDiaLogGuideAction : BasicAction
{
    private bool isRun;
    /// <summary>
    /// The start value is far in the past, so the first click always passes the 0.5 s gap check.
    /// </summary>
    private float lastOnclickTime = -110f;

    public TipDiaLogGuideAction()
    {

    }

    void LateUpdate()
    {
        // isRun gates input so clicks outside this step do nothing; it is set before base.Run and
        // cleared in OnClear.
        if (isRun && Input.GetMouseButtonDown(0) && Time.time > lastOnclickTime + 0.5f)
        {
            lastOnclickTime = Time.time;
            RunNextAction();
        }

    }

    public override void Run(int index, JsonObject jd)
    {
        isRun = true;
        base.Run(index, jd);
    }

    protected override void OnClear()
    {
        isRun = false;
        base.OnClear();
    }

    protected override void RunCurAction()
    {
        int cy = int.Parse(curAction["cy"].ToString());
        int cx = int.Parse(curAction["cx"].ToString());
        int csize = int.Parse(curAction["csize"].ToString());

        int ty = int.Parse(curAction["ty"].ToString());
        int tx = int.Parse(curAction["tx"].ToString());

        string content = curAction["content"].ToString();
        int audio = int.Parse(curAction["audio"].ToString());

        int left = int.Parse(curAction["left"].ToString());

        // The mask uses one hole of size csize at the adjusted position; the second slot gets zero
        // size.
        Vector2 pos = UITool.AjustPos(new Vector2(cx, cy));
        ShowCircleMaskEffect(pos, new Vector2(csize, csize), Vector2.zero, Vector2.zero);
        ShowTipDialogGuide(UITool.AdaptiveScreenPos(new Vector2(tx, ty)), content, left == 1);
        PlayAudio(audio);
    }

}
