using System.Collections.Generic;

/// <summary>
/// The guide's dialogue (the battle guide's dialogue step): the lines of its DialoguePanelData one at a time
/// in Label_Content; a click shows the next line, and after the last one the panel closes and tells
/// MissionEvent.DIALOG_CLOSE.
/// </summary>
public class IntroDialoguePanel : JallavanDialogBase
{
	private UILabel lblContent;
	private List<DialogueData> listDialogue = new List<DialogueData>();
	private int dialogueIndex;

	protected override void Initialize()
	{
		base.Initialize();
		allowMaskClick = true;
		OnClick += OnClickNext;
		lblContent = Find("Label_Content") as UILabel;
	}

	public void SetData(object data)
	{
		DialoguePanelData panelData = data as DialoguePanelData;
		if (panelData == null || panelData.dialogueList == null) return;
		listDialogue = (List<DialogueData>)panelData.dialogueList;
		if (panelData.lay != 0) gameObject.layer = panelData.lay;
		dialogueIndex = 0;
		OnClickNext(null);
	}

	private void OnClickNext(UnityEngine.GameObject go)
	{
		if (dialogueIndex < listDialogue.Count)
		{
			lblContent.text = listDialogue[dialogueIndex++].content;
			return;
		}
		Close();
		Messenger.Broadcast(MissionEvent.DIALOG_CLOSE.ToString());
	}
}
