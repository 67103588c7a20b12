/*
 * Loads every player_icon table row into a PlayerIconVO keyed by row id. Initialize does this only
 * while the map is still null, so later calls reuse the loaded icons.
 */
using System.Collections.Generic;

public class PlayerInformationDataManager : IDispose
{
    private Dictionary<int, PlayerIconVO> icons;

    public PlayerInformationDataManager()
    {
    }

    public override void Dispose(bool gc = false)
    {
    }

    public override void Initialize()
    {
        if (this.icons == null)
        {
            this.icons = new Dictionary<int, PlayerIconVO>();
            this.InitData();
        }
    }

    private void InitData()
    {
        var items = (Dictionary<int, object>)DATA.GetItemsByFilename("player_icon");
        var enumerator = items.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var player_iconData = (Player_iconData)((KeyValuePair<int, object>)enumerator.Current).Value;
            var playerIconVO = new PlayerIconVO();
            playerIconVO.ParseXML(player_iconData);
            // Dictionary.Add throws on a repeated id.
            this.icons.Add(playerIconVO.Id, playerIconVO);
        }
    }
}
