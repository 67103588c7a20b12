/*
 * Shows a hint on the card-bag button when a free draw is available, and re-checks on each
 * RefreshCardData broadcast.
 */
using UnityEngine;

public class ItemButtonDailyCardBag : BaseRedTips
{
    protected override void Awake()
    {
        base.Awake();
        Messenger.AddListener(CardSystemEvent.RefreshCardData.ToString(), OnUpdateRedTips);
    }
	


    /// <summary>
    /// Caches the open state once it becomes true. While the function is closed it asks GlobalData
    /// again on every read.
    /// </summary>
    private bool IsOpen
    {
        get
        {
            if (!isOpen)
            {
                isOpen = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.CARDMAX);
            }
            return isOpen;
        }
    }

	protected override void OnUpdateRedTips ()
	{

        if (IsOpen)
        {
            // The hint shows if diamond or gold draws have their cooldown at zero or less and
            // draws left; when the feature is closed it stays hidden.
            if ((GlobalData.PlayerVo.DiamondTime <= 0 && GlobalData.PlayerVo.DiamondCount > 0) ||
               (GlobalData.PlayerVo.GoldTime <= 0 && GlobalData.PlayerVo.GoldCount > 0))
            {
                goHint.SetActive(true);
            }
            else
            {
                goHint.SetActive(false);
            }
        }
        else
        {
            goHint.SetActive(false);
        }
	}


    protected override void OnDestroy()
    {
        base.OnDestroy();
        Messenger.RemoveListener(CardSystemEvent.RefreshCardData.ToString(), OnUpdateRedTips);
    }
}
