/*
 * Plays a dialogue as a sequence of lines, showing one line for each click, with a fading
 * background, a fading line of text and optional voice audio. SetData loads the lines, either from
 * mission data by id or from a list the caller passes in, and shows the line at dialogueIndex.
 * Each accepted click runs UpdateDialogue, which shows the next line and advances the index. Once
 * the index is past the end, it resets the state and either sends a mission talk request or, in
 * battle-guide mode, resumes the special guide and closes. A reply on protocol 20131010 with
 * status 0 closes the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Description:电影式弹出
/// </summary>
public class MovieClipDialoguePanel : JallavanDialogBase
{
    private TweenAlpha taBg;

    private TweenAlpha taContent;
    /// <summary>
    /// Holds the id of the voice clip now playing, so the next UpdateDialogue call can stop it; it
    /// is empty when no voice is playing.
    /// </summary>
    private string str_audioId = string.Empty;

    private UITexture textureBg;

    private UISprite spriteEyeTop;

    private UISprite spriteEyeButtom;

    private UISprite textureBg1;
    /// <summary>
    /// Minimum gap in seconds between two accepted clicks, checked against lastClickTime.
    /// </summary>
    private readonly float canClickTime = 0.4f;
    private UILabel lblContent;

    private List<DialogueData> listDialogue;

    private bool isBattleGuid = false;

    /// <summary>
    /// Index of the next line to show. It goes back to 0 only in the end-of-dialogue branch, so
    /// SetData continues from whatever value is held.
    /// </summary>
    private int dialogueIndex;

    private int dialogueId;

    private float lastClickTime;

    protected override void Initialize()
    {
        base.Initialize();

        OnClick += OnClickSpriteBg;
        allowMaskClick = true;

        textureBg = Find("Texture_BG") as UITexture;
        taBg = textureBg.GetComponent<TweenAlpha>();

        lblContent = Find("Label_Content") as UILabel;
        taContent = lblContent.GetComponent<TweenAlpha>();

        spriteEyeTop = Find("Sprite_EyeTop") as UISprite;
        spriteEyeButtom = Find("Sprite_EyeButtom") as UISprite;

        textureBg1 = Find("Texture_BG1") as UISprite;

        Messenger.AddListenerProtocol(20131010.ToString(), GC_MISSION_TALK);
    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListenerProtocol(20131010.ToString(), GC_MISSION_TALK);
    }

    public void SetData(DialoguePanelData Temp)
    {
        // Stamping the time here makes clicks within 0.4 s of opening count as too early.
        lastClickTime = Time.time;
        if (Temp != null)
        {
            // A non-zero id takes the lines from mission data, and the guide event is broadcast
            // only on this path; an id of 0 uses the caller's list instead.
            if (Temp.dialogudId != 0)
            {
                dialogueId = Temp.dialogudId;
                Messenger.Broadcast<int>(NewGuideEvent.ShowNewGuide.ToString(), 52);
                listDialogue = GlobalData.MissionDataMng.GetDialogueById(dialogueId);
            }
            else
            {
                dialogueId = 0;
                if (Temp.dialogueList != null)
                {
                    listDialogue = Temp.dialogueList as List<DialogueData>;
                }
            }

            // A layer of 0 leaves the panel on its current layer.
            if (Temp.lay != 0)
            {
                gameObject.layer = Temp.lay;
            }

            isBattleGuid = Temp.battleGuid;

            if (Temp.bg != null)
            {
                // The bg value is cast to string and appended to the fixed texture folder path;
                // with no bg the background is hidden.
                var bgTemp = ( string )Temp.bg;

                TextureProxy.SetProxyTexture(textureBg, "Texture/sixTexture/" + bgTemp);
                NGUITools.SetActive(textureBg.gameObject, true);
                taBg.ResetToBeginning();
                taBg.PlayForward();
            }
            else
            {
                NGUITools.SetActive(textureBg.gameObject, false);
            }
        }

        // Shows the current line at once; UpdateDialogue then moves the index on by one.
        if (dialogueIndex < listDialogue.Count)
        {
            UpdateDialogue(listDialogue[dialogueIndex]);
        }
    }

    private void UpdateDialogue(DialogueData dialogueVo)
    {
        // Any voice left over from the previous line is stopped before a new line or the end
        // branch runs.
        if (!string.IsNullOrEmpty(str_audioId))
        {
            AudioManager.Stop(str_audioId);
        }
        str_audioId = string.Empty;

        // End branch. With 3 lines, calls at index 0, 1 and 2 show them and leave the index at 3;
        // the next call lands here.
        if (dialogueIndex > listDialogue.Count - 1)
        {
            dialogueIndex = 0;
            lblContent.text = string.Empty;
            listDialogue.Clear();
            if (!isBattleGuid)
            {
                // Dialogue 20002 plays the eye-closing effect first and sends the request from its
                // callback about 4 s later; other ids send it at once.
                if (dialogueId.Equals(20002))
                {
                    StartCoroutine(
                        PlayEyeEffect(delegate() {
                            // The first accepted main mission gives the task row whose talkId goes
                            // into the talk request.
                            List<listMission> missionList =
                                GlobalData.MissionDataMng.GCMissionVo.GetMissionByTypeState(
                                    GcMissionVo.MissionType_MAIN, GcMissionVo.MissionState_ACCEPT);
                            TaskData data = ( TaskData )DATA.GetItemInFileById("task",
                                missionList[0].missionId);
                            MissionModel.Instance.CG_MISSION_TALK(data.talkId, missionList[0].missionId);

                            AudioManager.Play(AudioEnum.Audio_Close_Button_Click);
                        })
                        );
                }
                else
                {
                    List<listMission> missionList =
                        GlobalData.MissionDataMng.GCMissionVo.GetMissionByTypeState(
                            GcMissionVo.MissionType_MAIN, GcMissionVo.MissionState_ACCEPT);
                    TaskData data = ( TaskData )DATA.GetItemInFileById("task", missionList[0].missionId);
                    MissionModel.Instance.CG_MISSION_TALK(data.talkId, missionList[0].missionId);
                    AudioManager.Play(AudioEnum.Audio_Close_Button_Click);
                }
            }
            else
            {
                // In battle-guide mode no request is sent: the special guide view, if present, is
                // shown again and the panel closes.
                NewGuideController model = SingletonMono<NewGuideController>.Instance;
                if (model.SpecialGuideView != null)
                {
                    NewSpecialGuideView view = ( NewSpecialGuideView )model.SpecialGuideView;
                    view.OnShowGuide( );
                }
                Close();
            }
        }
        else
        {
            // "####" in a line is replaced with the player's name, coloured green.
            var str = listDialogue[dialogueIndex].content;
            if (str.Contains("####"))
            {
                str = str.Replace("####", Util.Instance.GetStringColor(GlobalData.PlayerVo.playerName, ColorType.Green));
            }

            lblContent.text = str;

            taContent.ResetToBeginning();
            taContent.PlayForward();


            // An audio id of 0 means the line has no voice.
            if (listDialogue.Count > 0 && dialogueVo.audio != 0)
            {

              AudioManager.Play(dialogueVo.audio.ToString());
              str_audioId = dialogueVo.audio.ToString();
            }

            dialogueIndex++;
        }
    }

    private void OnClickSpriteBg(GameObject go)
    {
        // Throttle example: with lastClickTime at 10.0, a click at 10.3 is ignored because 10.4 >
        // 10.3, while a click at 10.5 is accepted and becomes the new stamp.
        if (lastClickTime + canClickTime > Time.time)
        {
            return;
        }

        lastClickTime = Time.time;

        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        lblContent.text = string.Empty;
        if (dialogueIndex < listDialogue.Count)
        {
            UpdateDialogue(listDialogue[dialogueIndex]);
        }
        else if (listDialogue.Count > 0)
        {
            // Once the index is past the end, the last line is passed only as a dummy argument;
            // UpdateDialogue ignores it and runs the end-of-dialogue branch. An empty list means
            // that branch has already run, so the click is ignored.
            UpdateDialogue(listDialogue[listDialogue.Count - 1]);
        }
    }

    /// <summary>
    /// Opens both eyelid animations and broadcasts the close-eye sound event. It then fades the
    /// overlay, waits a fixed 4 s and invokes the callback, if there is one.
    /// </summary>
    IEnumerator PlayEyeEffect(Callback callback)
    {
        NGUITools.SetActive(spriteEyeTop.gameObject, true);
        Animation animTop = spriteEyeTop.GetComponent <Animation>();
        animTop.Play("EyeTop");

        NGUITools.SetActive(spriteEyeButtom.gameObject, true);
        Animation animButtom = spriteEyeButtom.GetComponent <Animation>();
        animButtom.Play("EyeButtom");

        Messenger.Broadcast(MissionEvent.PLAY_SOUND_CLOSEEYE.ToString());

        var tmpTa = textureBg1.GetComponent <TweenAlpha>();
        // The delay 1.9 s and the fade from 0.7 to 0 are set only when the tween is added here; an
        // existing TweenAlpha keeps its own settings.
        if (tmpTa == null)
        {
            tmpTa = textureBg1.gameObject.AddComponent <TweenAlpha>();
            tmpTa.enabled = false;
            tmpTa.delay = 1.9f;
            tmpTa.from = 0.7f;
            tmpTa.to = 0f;
        }
        tmpTa.ResetToBeginning();
        tmpTa.PlayForward();
        yield return new WaitForSeconds(4f);

        if (callback != null)
        {
            callback();
        }
    }

    private void GC_MISSION_TALK(object val)
    {
        var vo = val as C2013_GC_MISSION_TALK;
        if (vo != null)
        {
            // Only status 0 closes the panel; any other status leaves it open.
            if (vo.status == 0)
            {
                Close();
            }
        }
    }
}
