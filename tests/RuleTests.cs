/*
 * Checks rules through direct calls: integer parsing, CSV reading, rank and record formatting.
 * Short scene runs cover exit confirmation, the failure height and Next on the last level. The
 * direct calls need no Start beyond the splash load HostTest does.
 */
using System.IO;
using System.Text;
using StarSharp;
using UnityEngine;
using Xunit;

public class RuleTests : HostTest
{
    [Fact]
    public void IntParseFastReadsDigitsAndEmptyAsZero()
    {
        Assert.Equal(12, LevelMenu.IntParseFast("12"));
        // An empty string yields 0.
        Assert.Equal(0, LevelMenu.IntParseFast(""));
    }

    [Fact]
    public void CsvReaderKeepsQuotedSeparatorsAndQuotesAndDefaultsMissingCells()
    {
        // Doubled quotes in a quoted cell become one quote and the comma stays in the cell. The
        // second line has a single cell, so column 1 of row 1 and any cell of the absent row 2
        // return the default.
        DataTable table = CsvFileReader.ReadAll(new MemoryStream(Encoding.UTF8.GetBytes("a,\"b, \"\"c\"\"\",d\ne\n")), Encoding.UTF8, Separator.Comma);
        Assert.Equal(new[] { "a", "b, \"c\"", "d" }, table.rows[0]);
        Assert.Equal("-", table.GetString(1, 1, "-"));
        Assert.Equal("-", table.GetString(2, 0, "-"));
    }

    [Fact]
    public void RankIsFullWithoutARecordOrAtItElseRecordOverTime()
    {
        PlayerPrefs.SetInt("LevelRecord2", 60);
        // Level 1 has no record, so it ranks 100, and matching the 60 s record also gives 100; 90
        // s gives 60×100/90 = 66.67, expected as 66.
        Assert.Equal(100, RankManager.instance.GetRank(1, 90));
        Assert.Equal(100, RankManager.instance.GetRank(2, 60));
        Assert.Equal(66, RankManager.instance.GetRank(2, 90));
    }

    [Fact]
    public void RecordStringsAreMinutesAndSecondsOrDashes()
    {
        PlayerPrefs.SetInt("LevelRecord1", 125);
        // 125 s is 2 min 5 s, zero-padded to 02:05, and a level with no record shows dashes.
        Assert.Equal("02:05", GameManager.instance.GetLevelRecordString(1));
        Assert.Equal("--:--", GameManager.instance.GetLevelRecordString(2));
    }

    [Fact]
    public void ExitPromptsAgainAfterFiveSeconds()
    {
        Start(1);
        // After six seconds the five-second window has passed, so the second press prompts again
        // instead of quitting, for two prompts; a press inside the new window then quits.
        Run("key Escape", "wait 6", "key Escape");
        Assert.False(Engine.HasQuit);
        Assert.Equal(2, Count("press again to exit"));
        Run("key Escape");
        Assert.True(Engine.HasQuit);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(21)]
    public void LevelsOneAndTwentyOneFailAtHeightHundred(int level)
    {
        Start(3, ("ToLevel", level));
        // Failure must trigger at y = 100 but not at 100.5, on both levels.
        Run("move Car 0 100.5 0");
        Assert.Null(Find("PanelFailed"));
        Run("move Car 0 100 0");
        Assert.NotNull(Find("PanelFailed"));
    }

    [Fact]
    public void NextStaysOnTheLastLevel()
    {
        Start(3, ("ToLevel", 40), ("LevelCount", 40));
        // Moving the car to (0, 400, 100) must finish the level; at level 40 of 40, Next keeps
        // ToLevel at 40 and the success panel stays.
        Run("move Car 0 400 100", "click PanelSuccess/Next", "wait 0.1");
        Assert.Equal(40, PlayerPrefs.GetInt("ToLevel"));
        Assert.NotNull(Find("PanelSuccess"));
    }
}
