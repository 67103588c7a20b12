/// <summary>
/// Builds a lookup key by joining module id, quality and grade as decimal text (1001, 2, 3 gives
/// 100123), reads card_beginner, and returns consume_id or -1.
/// </summary>
public class CardBeginnerManager:IDispose
{
    public CardBeginnerManager()
    {

    }
    public int GetConsumeIdByIdQuality(int cardModuleId, byte quality, int grade)
    {
        string _strIdQuality = cardModuleId + "" + quality+grade;
        int _id = int.Parse(_strIdQuality);
        var _result = DATA.GetItemInFileById("card_beginner", _id);
        if (_result == null)
        {
            return -1;
        }
        Card_beginnerData _card_ouinnerData = (Card_beginnerData)_result;
        return _card_ouinnerData.consume_id;
    }
}
