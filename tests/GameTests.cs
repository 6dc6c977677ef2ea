/*
 * Runs the built host as a separate process for each Play call, types the given lines into it, and
 * checks the status lines it prints. Every Play starts fresh from the menu. The tests expect a
 * single "started" line first, so lines[i] answers the i-th typed line. Assertions read positions,
 * speeds, scores and scene names from the printed text with fixed two-decimal formatting.
 */
using System.Diagnostics;
using Xunit;

public class GameTests
{
    // Plays the host from typed lines and reads what it prints.
    static string[] Play(params string[] lines)
    {
        // The host is found as example.dll relative to the working directory.
        var host = Process.Start(new ProcessStartInfo("dotnet", "example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        host.StandardInput.WriteLine(string.Join('\n', lines));
        // Closing input makes the host's ReadLine return null, so its loop ends. Without this,
        // ReadToEnd would wait forever.
        host.StandardInput.Close();
        return host.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndExitEnds()
    {
        Assert.StartsWith("tutorial at", Play("click tutorial")[^1]);
        Assert.StartsWith("level1 at", Play("click play")[^1]);
        // Exit must end the host before any status line is printed, so the "10" is never answered.
        Assert.Equal(["started"], Play("click exit", "10"));
    }

    [Fact]
    public void WalkingRightAndLeftStopsSpeedingUpAtTheCap()
    {
        // After 60 frames holding d, the speed must sit at 9 or 10 rather than keep growing.
        Assert.Matches(@"at \([5-9]\.\d\d, 0.50, 0.00\) speed \((9|10)\.", Play("click play", "60 d")[^1]);
        Assert.StartsWith("level1 at (-", Play("click play", "10 a")[^1]);
    }

    [Fact]
    public void JumpingFromTheGroundRisesAndLandsButNotFromTheAir()
    {
        var lines = Play("click play", "1", "space", "10", "space", "100");
        Assert.Contains("speed (0.00, 7.00)", lines[3]);
        // The second space, pressed in mid-air, must print the same line as a plain frame without
        // it.
        Assert.Equal(Play("click play", "1", "space", "10", "1")[^1], lines[5]);
        Assert.StartsWith("level1 at (0.00, 0.50, 0.00) speed (0.00, 0.00)", lines[6]);
    }

    [Fact]
    public void RRestartsTheLevelAndEscapeGoesToTheMenu()
    {
        var lines = Play("click play", "30 d", "r", "10", "30 d", "escape");
        Assert.StartsWith("level1 at (0.00, 0.50, 0.00)", lines[3]);
        Assert.Contains("score 0 / 2", lines[4]);
        Assert.Contains("score 1 / 2", lines[5]);
        Assert.Equal("menu music on", lines[6]);
    }

    [Fact]
    public void ACoinAddsOneToTheScoreLineAndIsGone()
    {
        var lines = Play("click play", "30 d", "45 a", "50 d");
        Assert.Matches(@"at \([0-2]\..* at \([4-9]\.", lines[3] + lines[4]);
        Assert.All(lines[2..], line => Assert.Contains("score 1 / 2", line));
    }

    [Fact]
    public void TheDoorLoadsTheNextSceneOnlyWithEveryCoinTaken()
    {
        string[] takeBothCoinsAndTouchTheDoor = ["18 d", "space", "60", "30 d"];
        // Each round is four typed lines, and its last line follows the touch on the door. Rounds
        // end at outputs 5, 9, 13 and so on, which is what i % 4 == 1 with i > 1 selects.
        var lines = Play(["click play", .. Enumerable.Repeat(takeBothCoinsAndTouchTheDoor, 10).SelectMany(l => l)]);
        Assert.Equal([.. Enumerable.Range(2, 9).Select(i => "level" + i), "menu"], lines.Where((_, i) => i > 1 && i % 4 == 1).Select(l => l.Split(' ')[0]));
        Assert.StartsWith("menu", Play(["click tutorial", .. takeBothCoinsAndTouchTheDoor])[^1]);
        // Walking alone picks up only one coin, so reaching the door near x 12 must not leave
        // level1.
        Assert.Matches(@"^level1 at \(1\d\..* score 1 / 2", Play("click play", "80 d")[^1]);
    }

    [Fact]
    public void TheCameraKeepsItsOffsetFromThePlayer()
    {
        // The backreference \1 requires the camera's x to equal the player's x exactly.
        Assert.Matches(@"at \(([1-9]\S+), 0.50, 0.00\).* camera \(\1, 1.00, -10.00\)", Play("click play", "30 d")[^1]);
    }

    [Fact]
    public void TheUplifterRaisesThePlayer() => Assert.Contains(", 3.00) score", Play("click play", "30 a")[^1]);

    [Fact]
    public void WaterSinksThePlayerUnlessSpaceIsHeldAndWSwimsUp()
    {
        var lines = Play("click play", "30 a", "40", "20", "20 w", "10 space");
        Assert.All(lines[3..5], line => Assert.Contains(", -1.00) score", line));
        Assert.Matches(@"at \(-\S+ -", lines[4]);
        Assert.Contains(", 2.00) score", lines[5]);
        Assert.DoesNotContain(", -1.00) score", lines[6]);
    }

    /// <summary>
    /// The wheel is given speed 90 by the host, and 90 × 0.02 × 10 frames gives 18.00.
    /// </summary>
    [Fact]
    public void TheWheelTurnsByItsSpeedEveryFrame() => Assert.Contains("wheel 18.00", Play("click play", "10")[^1]);

    [Fact]
    public void TheMusicStartsInTheMenuAndKeepsPlayingThroughLoads()
    {
        var lines = Play("click play", "escape", "click tutorial", "r");
        // The music starts once in the menu and is never restarted by later loads.
        Assert.Single(lines, "started");
        Assert.All(lines[1..], line => Assert.EndsWith("music on", line));
    }
}
