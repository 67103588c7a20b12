/*
 * One of the three pyramid entries. UpdateData sets the name from the 1-based index and tints the
 * background by state. A click in state 0 or 2 shows a tooltip. In state 1 it checks the player's
 * stamina against the map record's Rations, then either enters the lineup screen or prompts to buy
 * rations. Entering stores FightCallFun globally, and that callback later sends the dungeon
 * request for this pyramid's model id.
 */
using UnityEngine;

public class PyramidItem : MonoBehaviour
{
    private UILabel lblName;
    private UISprite spriteBg;

    private PyramidVO pyramidVo;
    private void Awake()
    {
        lblName = transform.Find("Label_Name").GetComponent<UILabel>();
        spriteBg = transform.Find("Sprite_Bg").GetComponent<UISprite>();
        UIEventListener.Get(gameObject).onClick = OnClickPyramid;
    }


    public void UpdateData(PyramidVO data, int index)
    {
        // The name is set before the null check, so it shows even without data; indexes outside 1
        // to 3 keep the old text.
        switch (index)
        {
            case 1:
                lblName.text = LS.Str("pyramid_name1");
                break;
            case 2:
                lblName.text = LS.Str("pyramid_name2");
                break;
            case 3:
                lblName.text = LS.Str("pyramid_name3");
                break;
        }

        if (data == null)
        {
            return;
        }
        pyramidVo = data;
        // State 0 is tinted black; every other state is tinted white.
        spriteBg.color = pyramidVo.state == 0 ? Color.black : Color.white;
    }

    private void OnClickPyramid(GameObject go)
    {
        // Clicks are ignored until data has been bound.
        if (pyramidVo == null) return;
        if (pyramidVo.state == 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("pyramid_not_open"));
        }
        else if (pyramidVo.state == 2)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("pyramid_had_hold"));
        }
        else if (pyramidVo.state == 1)
        {
            //挑战体力
           
            System.Collections.Generic.Dictionary<int, PyramidMapVo> dicModel = GlobalData.PyramidDataManager.PyramidMapDic;
            // If no map record exists for the model id, the click does nothing.
            if (!dicModel.ContainsKey(pyramidVo.modelId))  return;
            PyramidMapVo pyramidMapVo = dicModel[pyramidVo.modelId];
            int prerequisitePower = pyramidMapVo.Rations;
            int currPower = GlobalData.PlayerVo.CurrPower;
            // Equal stamina is enough: Rations 5 with CurrPower 5 enters the fight.
            if (currPower >= prerequisitePower)
            {
                this.OnEnterFight();
            }
            else
            {
                ConsumeUtil.CheckRationAndTipBuy();
            }
        }
    }

    /// <summary>
    /// 进入战斗
    /// </summary>
    private void OnEnterFight()
    {
        // The request is sent only when StartFightFun is invoked, and it uses the pyramidVo bound
        // at that time.
        GlobalData.StartFightFun = FightCallFun;
        GameCommonValue.Battle = BattleType.Pyramid;
        // LastSceneWindow is set to the map panel.
        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.PyramidMapPanel;
        WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, null);
    }

    private void FightCallFun()
    {
        PyramidMapModel.Instance.CG_PYRAMID_DUN(pyramidVo.modelId);
    }
}
