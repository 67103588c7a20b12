/// <summary>
/// Press target kinds numbered from 1, so default(OnPressURLType), 0, matches none of them.
/// </summary>
public enum OnPressURLType
{
    Player = 1,
    Item = 2,
    Card = 3,
}
