/*
 * Plays a scene's story intro. SetSceneData loads the sceneplot row for the scene id, instantiates
 * an effect named after it, wires clicks on its label area, stops background music and starts
 * PlayBgMusic. After 0.5 s the effect fades in over 1.8 s; when the fade ends, ShowLabel places
 * the title and content and starts the typewriter. Music for the scene starts 0.5 s after the fade
 * begins. The first click shows the full text, and the next click runs ShowConfirm, which sends a
 * request, resumes the map guide, restores music as the setting says, and closes.
 */
using System.Collections;

using UnityEngine;

/// <summary>
/// 剧情对话面板
/// </summary>
public class ScenePlotPanel : JallavanDialogBase
{
    private GameObject clickBody;

    private GameObject bgEffer;

    private UILabel lblTitle;

    private UILabel lblInfo;

    private int sceneId;

    /// <summary>
    /// 0 while the text is still typing and 1 once the full text is shown; it starts at 0 by
    /// default.
    /// </summary>
    private int state;

    private SceneplotData plotXml;


    protected override void Initialize()
    {
        base.Initialize();
    }

    private void ShowConfirm()
    {
        SingletonMono<UIPriorityManager>.Instance.busy = false;
        // Scene ids above 101 send an explore request; lower ids send a fixed mission talk
        // request.
        if (sceneId > 101)
        {
            CitySystemDataModel.Instance.CG_EXPLORE(sceneId);
        }
        else
        {
            MissionModel.Instance.CG_MISSION_TALK(20003, 110000);
        }

        var sceneInstance = ApplicationGlobal.gameController.GetSceneInstance () as BigMapInstance;
        if (sceneInstance != null && sceneInstance.guideNewControl != null)
        {
            sceneInstance.guideNewControl.OnShowGuide ();
        }

        if (GlobalData.SettingVo.IsOpenMusic)
        {
            Util.Instance.GetBigMapAudio();
        }
        else
        {
            AudioPlayer.instance.CloseBackgroundMusic();
        }
        Close();
    }

    private void OnSkip()
    {
        lblInfo.GetComponent<TypewriterEffect>().enabled = false;
        lblInfo.text = plotXml.info;
    }

    public void SetSceneData(int id)
    {
        sceneId = id;
        var effName = "Texture_BG_" + sceneId;
        plotXml = DATA.GetItemInFileById("sceneplot", sceneId) as SceneplotData;
        bgEffer = ResourceLoader.Instantiate(ResPath.EffectsPath + effName, transform);
        lblInfo = GameObjectUtility.FindAndGet<UILabel>("BG_Label/Label_Content", bgEffer);
        lblInfo.text = plotXml.info;
        
        clickBody = GameObjectUtility.Find("BG_Label", bgEffer, true).gameObject;
        UIEventListener.Get(clickBody).onClick = ClickShowAll;

        AudioPlayer.instance.CloseBackgroundMusic();
        StartCoroutine(PlayBgMusic());
    }

    private void ShowLabel()
    {
        // titleXY and contentXY hold "x,y" pairs; for example, "120,-40" becomes the local
        // position (120, -40, 0).
        var titleXY = plotXml.titleXY.Split(new char[]{','});
        var contentXY = plotXml.contentXY.Split(new char[]{','});
        lblInfo.transform.localPosition = new Vector3(float.Parse(contentXY[0]), float.Parse(contentXY[1]));
        StartCoroutine(DelayToShowInfo());

        lblTitle = GameObjectUtility.FindAndGet<UILabel>("BG_Label/Label_Title", bgEffer);
        lblTitle.transform.localPosition = new Vector3(float.Parse(titleXY[0]), float.Parse(titleXY[1]));
        lblTitle.text = plotXml.title;
        // When typing finishes on its own, state becomes 1, so the next click confirms without
        // needing a skip first.
        EventDelegate.Add(lblInfo.GetComponent<TypewriterEffect>().onFinished , delegate() {
            state = 1;
        });
    }

    IEnumerator PlayBgMusic()
    {
        yield return new WaitForSeconds(0.5f);

        var ta1 = TweenAlpha.Begin(bgEffer.gameObject, 1.8f, 1);
        ta1.method = UITweener.Method.EaseInOut;
        EventDelegate.Add(ta1.onFinished, ShowLabel);

        yield return new WaitForSeconds(0.5f);
        AudioPlayer.instance.OpenBackgroundMusic();
        AudioPlayer.instance.PlayBackgroundMusic(sceneId.ToString());
    }

    IEnumerator DelayToShowInfo()
    {
        yield return new WaitForSeconds(0.2f);
        lblInfo.GetComponent<TypewriterEffect>().ResetToBeginning();
        // Typing restarts at 5 characters per second once the label is shown, 0.2 s after
        // ShowLabel.
        lblInfo.GetComponent<TypewriterEffect>().charsPerSecond = 5;
        lblInfo.gameObject.SetActive(true);
    }

    private void ClickShowAll(GameObject go)
    {
        // The first click stops the typewriter and shows the full text, and a later click
        // confirms.
        if (state == 0)
        {
            state = 1;
            OnSkip();
        }
        else if (state == 1)
        {
            ShowConfirm();
        }
    }
}
