public class RankManager
{
    public static readonly RankManager instance = new RankManager();

    /// <summary>
    /// The percentage of the level's record to the run's time: 100 with no record yet or at or below it.
    /// </summary>
    public int GetRank(int level, int seconds)
    {
        int record = GameManager.instance.GetLevelRecord(level);
        if (record == 0 || seconds <= record)
        {
            return 100;
        }
        return record * 100 / seconds;
    }
}
