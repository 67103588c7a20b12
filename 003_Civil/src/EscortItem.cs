/*
 * Controls one selectable escort stage button. Awake caches the widgets, hides the selection
 * highlight and wires the click. UpdataData stores the stage data and shows either the locked
 * state with its opening level or the sweep level. The first call for index 1 reports to the
 * parent panel so that stage is preselected. Clicks report id, index and opening level to
 * ParControl.SetReward, so ParControl must be set before either path runs.
 */
using UnityEngine;
using Civil;
using Config;

public class EscortItem : MonoBehaviour
{
    UISprite spriteLock;
    UISprite spriteMask;
    public UISprite spriteSelect;
    UILabel lblOpenlevel;
    UILabel lblSweepLevel;

    public EscortVo escortVo;
    public EscortPanel ParControl;
    /// <summary>
    /// The stage's escortBattleModelId, which is the id the parent panel uses for rewards and sweep
    /// checks.
    /// </summary>
    int currentId;
    /// <summary>
    /// The 1-based key this button has in the parent's dictionary.
    /// </summary>
    int currentIndex;
    /// <summary>
    /// Cleared only on the index 1 button, so the initial SetReward happens once, from that button
    /// alone.
    /// </summary>
    bool isFirst;
    void Awake()
    {
        spriteLock = this.transform.Find("Sprite_Lock").GetComponent<UISprite>();
        spriteMask = this.transform.Find("Sprite_mask").GetComponent<UISprite>();
        spriteSelect = this.transform.Find("Sprite_select").GetComponent<UISprite>();
        lblOpenlevel = this.transform.Find("Open_Level").GetComponent<UILabel>();
        lblSweepLevel = this.transform.Find("sweepLevel").GetComponent<UILabel>();

        spriteSelect.gameObject.SetActive(false);
        isFirst = true;
        UIEventListener.Get(this.gameObject).onClick = OnEscortMap;
    }

    public void UpdataData(EscortVo data, int index)
    {
        if (data == null)
        {
            return;
        }
        currentIndex = index;
        escortVo = data;

        int level = GlobalData.PlayerVo.Level;
        currentId = escortVo.escortBattleModelId;
        if (isFirst && currentIndex == 1)
        {
            ParControl.SetReward(currentId, currentIndex, escortVo.openLevel);
            isFirst = false;
        }

        // For example, player level 30 against openLevel 25 unlocks the stage, while level 20
        // shows the lock and the opening level.
        if (level >= escortVo.openLevel)
        {
            SetBtnSate(false);
            int sweepLevel = GlobalData.EscortManager.GetSweepLevel(data.id);
            // -1 means no sweep level, so the label is hidden and the text update is skipped.
            if (sweepLevel == -1)
            {
                lblSweepLevel.gameObject.SetActive(false);
                return;
            }
            lblSweepLevel.text = string.Format(LS.Str("escort_sweep_dengjixianshi"), sweepLevel); ;
        }
        else
        {
            SetBtnSate(true);
            lblOpenlevel.text = string.Format(LS.Str("escort_sweep_kaifangdengji"), escortVo.openLevel);
        }
    }

    /// <summary>
    /// 按钮式样控制
    /// true =等级不足
    /// </summary>
    void SetBtnSate(bool enabled)
    {
        // true shows the mask, lock and opening level and hides the sweep level; false does the
        // reverse.
        spriteMask.gameObject.SetActive(enabled);
        spriteLock.gameObject.SetActive(enabled);
        lblOpenlevel.gameObject.SetActive(enabled);
        lblSweepLevel.gameObject.SetActive(!enabled);
    }

    /// <summary>
    /// 设置点击效果 预览奖励
    /// </summary>
    /// <param name="go"></param>
    void OnEscortMap(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Label_Switching);
        ParControl.SetReward(currentId, currentIndex, escortVo.openLevel);
    }
}
