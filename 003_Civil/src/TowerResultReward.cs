/*
 * Panel that shows tower energy figures and rewards as text. Initialize has to run once before
 * SetData. It looks up the two layers and all labels through the inherited Find and sets the fixed
 * captions. SetData then switches the layers by result and copies each known key's value string
 * straight into its label. TowerResult calls the two in that order.
 */
using UnityEngine;
using Civil;

public class TowerResultReward : ScriptBehaviour
{
    private GameObject loseLayer;
    private GameObject winLayer;

    private UILabel Label_LoseDesc;
    private UILabel Label_LoseNengliang;
    private UILabel Label_NextLoseNengliang;
    private UILabel Label_NextLoseDesc;
    private UILabel Label_UseTitel;
    private UILabel Label_Titel;
    private UILabel Label_RewardTitel;
    private UILabel Label_UseNengLiang;
    private UILabel Label_NengLiang;
    private UILabel Label_RewardSuiPian;
    private UILabel Label_RewardFuShi;
    private UILabel Label_RewardNengLiang;

    public void Initialize()
    {

        // Results are cast with as, so a missing object or one of another type leaves the field
        // null.
        loseLayer = Find("LoseLayer") as GameObject;
        winLayer = Find("WinLayer") as GameObject;

        Label_LoseDesc = Find("Label_LoseDesc") as UILabel;
        Label_LoseNengliang = Find("Label_LoseNengliang") as UILabel;
        Label_NextLoseNengliang = Find("Label_NextLoseNengliang") as UILabel;
        Label_NextLoseDesc = Find("Label_NextLoseDesc") as UILabel;
        Label_UseTitel = Find("Label_UseTitel") as UILabel;
        Label_Titel = Find("Label_Titel") as UILabel;
        Label_RewardTitel = Find("Label_RewardTitel") as UILabel;
        Label_UseNengLiang = Find("Label_UseNengLiang") as UILabel;
        Label_NengLiang = Find("Label_NengLiang") as UILabel;
        Label_RewardSuiPian = Find("Label_RewardSuiPian") as UILabel;
        Label_RewardFuShi = Find("Label_RewardFuShi") as UILabel;
        Label_RewardNengLiang = Find("Label_RewardNengLiang") as UILabel;

        Label_LoseDesc.text = LS.Str("tower_bencishibai");//本次尝试失败次数：
        Label_NextLoseDesc.text = LS.Str("tower_xiacishibai");//下次尝试失败次数：
        Label_UseTitel.text = LS.Str("tower_shiyongnengliang");//使用能量：
        Label_Titel.text = LS.Str("tower_shengyunengliang");//剩余能量：
        Label_RewardTitel.text = LS.Str("tower_houdejiangli");//获得奖励：

    }

    public void SetData(bool isWin, C2004_GC_PLAYER_RESULT_FIGHT data)
    {
        // The layers are switched before the null check, so a missing payload still shows the
        // right layer, with the labels left as they were.
        loseLayer.gameObject.SetActive(!isWin);
        winLayer.gameObject.SetActive(isWin);

        if (data == null || data.datas == null)
            return;

        // Each entry goes to Reward in list order, so with a repeated key the last value wins.
        foreach (var item in data.datas)
        {
            Reward(item.key, item.value);
           
        }
		

    }

    /// <summary>
    /// Unknown keys are ignored. Values are shown exactly as received, with no parsing or
    /// formatting.
    /// </summary>
    private void Reward(string key, string value)
    {
        switch (key)
        {
            case "TOWER_ENERGY_USED":
                Label_UseNengLiang.text = value;
                break;
            case "TOWER_ENERGY_LEFT":
                Label_NengLiang.text = value;
                break;
            case "TOWER_ENERGY_LOSS":
                Label_LoseNengliang.text = value;
                break;
            case "TOWER_ENERGY_LOSS_NEXT":
                Label_NextLoseNengliang.text = value;
                break;
            case "TOWER_SCRAP":
                Label_RewardSuiPian.text = value;
                break;
            case "TOWER_RUNE":
                Label_RewardFuShi.text = value;
                break;
            case "TOWER_ENERGY":
                Label_RewardNengLiang.text = value;
                break;
        }
    }
}
