/*
 * Runs Example.Main on scripted input and checks the lines it prints. Run swaps the console's
 * input and output for strings. In the result, lines[0] is the opening Menu print, followed by one
 * line per command plus any line a script logs.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class Tests
{
    static string[] Run(string input)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Example.Main();
        // The final newline leaves an empty last entry, which is why the joined scene names end in
        // a space.
        return output.ToString().Split('\n');
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        var lines = Run("StartG\nGotoMain\nStartInfinite\nRestartG\nStartG\ndone\ndone\ndone");
        Assert.Equal("Menu Level1 Menu Infinite Menu Level1 Game Level2 Game Level3 Game End ", string.Join(" ", lines.Select(l => l.Split(' ')[0])));
    }

    [Fact]
    public void LevelRunSteersAndScores()
    {
        var lines = Run("StartG\nd 5\na 5");
        // In both lines the camera is the player plus (0, 1, -5).
        Assert.Equal("Level1 player (3.00, 1.00, 0.06) camera (3.00, 2.00, -4.94) score 5", lines[2]);
        Assert.Equal("Level1 player (5.00, 1.00, 0.22) camera (5.00, 2.00, -4.78) score 10", lines[3]);
    }

    [Fact]
    public void CrashOrFallStopsTheScoreAndReloadsTheLevel()
    {
        var lines = Run("StartG\nhit Ground\nd 5\nhit Obstacles\na 5\n- 94\n- 1\n- 5\nfall\n- 99\n- 1");
        Assert.EndsWith("(8.00, 2.00, -4.78) score 5", lines[5]);
        Assert.EndsWith("score 5", lines[6]);
        // Equal to lines[1], the freshly loaded level, so the crash reloaded it from its start.
        Assert.Equal(lines[1], lines[7]);
        Assert.EndsWith("score 5", lines[10]);
        Assert.Equal(lines[1], lines[11]);
    }

    [Fact]
    public void FinishShowsTheWinAndDoneLoadsTheNextLevel()
    {
        var lines = Run("StartG\nfinish\ndone");
        Assert.EndsWith("score 0 won", lines[2]);
        Assert.Equal("Game Finished ", lines[3]);
    }

    [Fact]
    public void EndlessRunRecyclesObstaclesAndSteers()
    {
        var lines = Run("StartInfinite\n- 30\n- 70\na 5");
        Assert.EndsWith("score 30 obstacles 0 30 60", lines[2]);
        // Starting from z 30, 60 and 90, after 100 frames the last two sit at -40 and -10, one
        // unit a frame, while the first was put back at a spawner's z 100.
        Assert.EndsWith("score 100 obstacles 100 -40 -10", lines[3]);
        Assert.StartsWith("Infinite player (-3.00,", lines[4]);
    }

    [Fact]
    public void CrashOrFallInTheEndlessRunLoadsItsMenu()
    {
        var lines = Run("StartInfinite\n- 5\nhit Obstacles\nd 99\n- 1\nStartInfinite\n- 5\nfall\n- 99\n- 1");
        Assert.Contains("(0.00, 2.00, -5.00) score 5 ", lines[4]);
        Assert.Equal("InfiniteMenu", lines[5]);
        Assert.Contains("score 5 ", lines[9]);
        Assert.Equal("InfiniteMenu", lines[10]);
    }
}
