/*
 * Shows a scripted dialogue during a battle guide. RunCurAction turns every entry of actionList
 * into dialogue data and opens the intro dialogue panel with all of them at once. The step ends
 * through OnDone when the dialogue-close event arrives. Clearing the step closes the panel if it
 * is still open.
 */
using System.Collections.Generic;
using Proto;
using SimpleJson;

class ShowDialogAction : BasicAction
{

    public ShowDialogAction()
    {

    }

    protected override void InitEventListeners()
    {
        base.InitEventListeners();
        // DIALOG_CLOSE is the only signal that ends this step.
        Messenger.AddListener(MissionEvent.DIALOG_CLOSE.ToString(), OnDialogEnd);
    }

    protected override void RemoveEventListeners()
    {
        base.RemoveEventListeners();
        Messenger.RemoveListener(MissionEvent.DIALOG_CLOSE.ToString(), OnDialogEnd);
    }



    protected override void OnClear()
    {
        base.OnClear();
        WindowBase introDialoguePanel = WindowStack.Instance.GetWindow(WindowResId.IntroDialoguePanel);
        if (introDialoguePanel != null)
        {
            // UI priority is reset before the panel closes.
            SingletonMono<UIPriorityManager>.Instance.Reset();
            introDialoguePanel.Close();
        }
    }

    public override void Run(int index, JsonObject jd)
    {
        base.Run(index, jd);
    }

    private void OnDialogEnd()
    {
        OnDone();
    }

    protected override void RunNextAction()
    {
        base.RunNextAction();
        // After the base step, the index jumps to actionCount, because RunCurAction already put
        // every entry into one dialogue.
        actionIndex = actionCount;
    }

    protected override void RunCurAction()
    {
        List<DialogueData> dialogueList = new List<DialogueData>();
        // Reads the whole actionList rather than only curAction.
        for (int i = 0, max = actionList.Count; i < max; i++)
        {
            JsonObject jsonData = (JsonObject)actionList[i];
            DialogueData data = new DialogueData();
            data.icon_id = int.Parse(jsonData["icon"].ToString());
            data.resource_id = jsonData["name"].ToString();
            data.content = jsonData["content"].ToString();
            data.audio = int.Parse(jsonData["audio"].ToString());
            data.side = int.Parse(jsonData["side"].ToString());
            // The same icon value fills both icon_id and role_id.
            data.role_id = int.Parse(jsonData["icon"].ToString());
            dialogueList.Add(data);
        }
        DialoguePanelData dpData = new DialoguePanelData();
        dpData.dialogudId = 0;
        dpData.isMissionDialgue = false;
        // The panel is opened in battle-guide mode with layer 8 and dialogue id 0.
        dpData.lay = 8;
        dpData.battleGuid = true;
        dpData.dialogueList = dialogueList;
        IntroDialoguePanel introDialoguePanel = WindowStack.Instance.OpenWindow(WindowResId.IntroDialoguePanel) as IntroDialoguePanel;
        introDialoguePanel.SetData(dpData);
    }
}
