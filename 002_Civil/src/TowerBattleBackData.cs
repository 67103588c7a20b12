/// <summary>
/// Saves the tower level, dungeon difficulty and current dungeon star before a battle. After
/// TowerDataManager has been updated, the caller can then ask whether that battle newly cleared the
/// dungeon or moved the player past the floor. A value of -1 in level or difficulty means nothing
/// is saved, and both checks return false in that case. GetDungeonStar only yields 0 or 1, so
/// IsNewPassDungeon is true only when the saved 0 has become 1.
/// </summary>
public class TowerBattleBackData
{
    public int TowerLevel { get; private set; }
    public int DungeonDifficulty { get; private set; }
    public int DungeonStar { get; private set; }
    private TowerDataManager towerDataManager;

    public TowerBattleBackData(TowerDataManager towerDataManager)
    {
        this.Reset();
        this.towerDataManager = towerDataManager;
    }

    public void SetDungeon(int towerLevel, int dungeonDifficulty)
    {

        this.TowerLevel = towerLevel;
        this.DungeonDifficulty = dungeonDifficulty;
        this.DungeonStar = towerDataManager.GetDungeonStar(towerLevel, dungeonDifficulty);
    }

    public bool IsNewPassDungeon()
    {
        if (isCan())
        {
            return DungeonStar < towerDataManager.GetDungeonStar(TowerLevel, DungeonDifficulty);
        }
        return false;
    }

    public bool IsNewPassLevelFloor()
    {
        if (isCan())
        {
            return TowerLevel < towerDataManager.CurLevel;
        }
        return false;
    }

    private bool isCan()
    {
        return TowerLevel != -1 && DungeonDifficulty != -1;
    }

    public void Reset()
    {
        this.TowerLevel = -1;
        this.DungeonDifficulty = -1;
        this.DungeonStar = 0;
    }
}
