/// <summary>
/// Looks up an item module id in the card_item_compose table and returns that row's consume_id, or
/// -1 when the table has no row for it.
/// </summary>
public class CardItemComposeManager:IDispose
{
    public CardItemComposeManager()
    {

    }
    public int GetCardItemComposeData(int itemModuleId)
    {
        var _result = DATA.GetItemInFileById("card_item_compose", itemModuleId);
        if (_result == null)
        {
            return -1;
        }
        Card_item_composeData _card_item_composeData = (Card_item_composeData)_result;
        return _card_item_composeData.consume_id;
    }
    public override void Dispose(bool gc = false)
    {
    }
}
