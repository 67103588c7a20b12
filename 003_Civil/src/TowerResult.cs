/*
 * Tower version of the result window. It replaces BattleResult so that a win or loss only plays
 * audio and an effect, hides the shared reward panel, and shows the lose layer on a non-win. It
 * then fills a TowerResultReward panel from the server result. The panel is created under the
 * ResultGo tween object on first use and reused after that.
 */
using Civil;
using UnityEngine;

public class TowerResult : SimplyResult
{
    private TowerResultReward towerResultReward;

    protected override void BattleResult(int result)
    {
        AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Settle_Accounts_Windows);
        this.showWidonwsTime = Time.time;
        this.gameObject.SetActive(true);
        star.SetActive(false);
        itemReward.SetActive(false);
        itemReward2.SetActive(false);
        reward.SetActive(false);
        // A draw counts as a loss here.
        isWin = (result == (int)Result.Win);
        if (isWin)
        {
            AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Success_Battle);
            ShowResultEffect("Effect_win_1");
        }
        else
        {
            AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Fail_Battle);
            ShowResultEffect("Effect_shibai");
        }
        loseLayer.gameObject.SetActive(!isWin);

        // The panel is created only once; a later result reuses it and calls SetData again.
        if (towerResultReward == null)
        {
            GameObject go = ResourceLoader.Instantiate("Prefabs/Result/TowerResultReward", (tweenScale != null ? tweenScale.gameObject : this.gameObject));
            towerResultReward = NGUITools.AddMissingComponent<TowerResultReward>(go);
            towerResultReward.Initialize();
        }
        towerResultReward.SetData(isWin, GlobalData.SceneVo.GcPlayerResult);
    }
}
