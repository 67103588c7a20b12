/*
 * Runs the matchmaking countdown dialog for a qualifying battle. Initialize looks up the widgets,
 * attaches a hidden matching effect and wires the cancel button. OnEnable shows the effect, plays
 * a random background track and starts a repeating timer task that calls ShowTime. ShowTime counts
 * up in the shared time field and moves through the stages: it starts cycling talk lines, locks
 * the button, sends the match request and gives up at the limit. CancelMatch is the exit used by
 * both the button and the timeout; it stops the timer and closes the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleMatchPanel : JallavanDialogBase
{
    private UILabel labelTips;
    private UILabel labelTime; 
    private UILabel labelword;
    private UIButton btnMatch;
    private UISprite spriteMatchBtn;
    private UISprite spriteMatch;
    private GameObject bg;

    private GameObject effectGo;
    private GameObject effectMatch;
    
    private TweenAlpha twAlpha;

    private Dictionary<int ,object> talkData;

    private int bgMusicIndex;
    /// <summary>
    /// Counter shown in labelTime. It is set to 1 only in Initialize, so OnEnable does not reset it
    /// and a re-enabled panel keeps counting from its last value.
    /// </summary>
    private int time;

    private TimerTask timerTask;
    protected override void Initialize()
    {
        base.Initialize();
        labelTips = Find("LabelTips") as UILabel;
        labelTime = Find("LabelTime") as UILabel;
        labelword = Find("LabelWordMatch") as UILabel;
        btnMatch = Find("MatchBtn") as UIButton;
        spriteMatchBtn = Find("MatchBtnSprite") as UISprite;
        spriteMatch = Find("SpriteMatch") as UISprite;
        effectGo = Find("Effect") as GameObject;
        bg = Find("Bg") as GameObject;

        // The effect is placed under Effect at scale 1 and local origin, and stays hidden until
        // OnEnable.
        effectMatch = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_pwpipei01",effectGo.gameObject);
        effectMatch.transform.localScale = Vector3.one;
        effectMatch.transform.localPosition = new Vector3(0,0,0);
        effectMatch.SetActive(false);
        twAlpha = labelword.GetComponent<TweenAlpha>();

        time = 1;

        UIEventListener.Get(btnMatch.gameObject).onClick = OnMatchBtnClick;
    }

    protected override void Dispose()
    {
        base.Dispose();

        TimerTaskManager.Instance.UnRegister(timerTask);
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        effectMatch.SetActive(true);
        // Random.Range with int bounds excludes the upper bound, so the track key is 10109 or
        // 10110.
        bgMusicIndex = UnityEngine.Random.Range(10109, 10111);
        AudioPlayer.instance.PlayBackgroundMusic(bgMusicIndex.ToString());

        // Removing any earlier task first keeps a second enable from leaving two loops calling
        // ShowTime.
        TimerTaskManager.Instance.UnRegister(timerTask);
        timerTask = TimerTaskManager.Instance.RegisterLoop(ShowTime, 1f);
    }

    /// <summary>
    /// With time starting at 1, the first tick makes it 2 and starts the talk tween. The tick that
    /// reaches 4 locks the button (time &gt; 3 repeats this on every later tick) and sends the
    /// match request once. Reaching 45 shows the failure alert and cancels.
    /// </summary>
    private void ShowTime()
    {
        time++;
        labelTime.text = time.ToString();
        if (time == 2)
        {
            SetWordMatchingTween();
        }

        if (time > 3)
        {
            SetBtnCanntClick();
        }

        if (time == 4)
        {
            StartMatch();
        }

        if (time == 45)
        {
            ApplicationGlobal.alert.Alert.ShowSingleButtonWin(LS.Str("queren_29"), LS.Str("paiweisai_pipeishibai"), null, true);
            CancelMatch();
        }
    }

    private void SetBtnCanntClick()
    {
        // Turning off the collider stops clicks, and both sprites are tinted black to show that
        // the button is locked.
        btnMatch.GetComponent<Collider>().enabled = false;
        spriteMatchBtn.color = Color.black;
        spriteMatch.color = Color.black;
    }

    //开始匹配对手,根据不同的类型向服务器发送匹配请求
    private void StartMatch()
    {
        // Only the qualifying type sends a request, using the current level. FairPlayingPanel sets
        // this type before it opens the lineup. Other types send nothing.
        BattleType type = GameCommonValue.Battle;
        switch (type)
        {
            case BattleType.BATTLE_TYPE_QUALIFYING:
                //发送匹配请求
                FairPlayingController.Instance.CG_FAIR_PLAY_MATCH_INFO(GlobalData.FairPlayingManager.CurLevel);

                break;
            default:
                break;
        }
    }

    private void OnMatchBtnClick(GameObject go)
    {
        // A click is ignored when CheckBtnIsClick with a 0.5 argument returns false.
        if (!SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.5f))
        {
            return;
        }

        CancelMatch();
    }

    /// <summary>
    /// Hides the effect, stops the timer and closes the dialog. Both the button and the tick at 45
    /// call it, and because it is public other code can call it too.
    /// </summary>
    public void CancelMatch()
    {
        Util.Instance.GetBigMapAudio();

        if (effectMatch != null)
        {
            effectMatch.SetActive(false);
        }
        TimerTaskManager.Instance.UnRegister(timerTask);
        Close();
    }

    private void SetWordMatchingTween()
    {
        labelword.gameObject.SetActive(true);
        SetWordMatchingLabel();

        // Each time the fade finishes, a new line is picked and the tween restarts from the
        // beginning, so the text keeps cycling.
        twAlpha.SetOnFinished(() =>
        {
            SetWordMatchingLabel();
        });
    }

    private void SetWordMatchingLabel()
    {
        twAlpha.ResetToBeginning();
        twAlpha.PlayForward();

        string dataName = string.Empty;

        BattleType type = GameCommonValue.Battle;
        switch (type)
        {
            case BattleType.BATTLE_TYPE_QUALIFYING:
                dataName = "qualifying_talk";
                break;
            default:
                break;
        }

        // For battle types with no talk file, the label text stays unchanged, but the tween still
        // replays.
        if (dataName == string.Empty) return;

        // The talk table is loaded once and kept in talkData. If the result is not an int-keyed
        // dictionary, the cast gives null, the method stops here, and the next call tries to load
        // it again.
        talkData = talkData ?? DATA.GetItemsByFilename(dataName) as Dictionary<int, object>;
        if (talkData == null) return;

        var key = UnityEngine.Random.Range(1, talkData.Count);
        var obj = (Qualifying_talkData)talkData[key];
        string talk = obj.description;

        labelword.text = talk;
    }
}
