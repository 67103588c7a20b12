using UnityEngine;

/// <summary>
/// The three-box exchange screen's part that a box panel (ExchangeGiftPanel) reads: which exchange it is
/// (banana, farmland or jewel; it chooses the protocol) and the removal of the box panel's listeners.
/// </summary>
public class ExchangePanel : MonoBehaviour
{
	public enum ExchangeType
	{
		Banana,
		Farm,
		Steal,
	}

	public ExchangeType exchangeType;

	public void RemoveEventListener()
	{
		ExchangeGiftPanel gifts = GetComponentInChildren<ExchangeGiftPanel>(true);
		if (gifts != null)
		{
			gifts.RemoveListener();
		}
	}
}
