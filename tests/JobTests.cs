/*
 * Runs Program.Main end to end: input lines go in through a redirected standard input, and the one
 * status line Main prints per input line is read back and matched against expected text for
 * walking, looking, the cursor, zone panels, the timer and the light bias. One test calls a zone's
 * trigger methods directly, without Main.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    static string[] Run(params string[] input)
    {
        var output = new StringWriter();
        // The trailing newline makes sure the last input line is read; Main then stops when
        // ReadLine returns null.
        Console.SetIn(new StringReader(string.Join("\n", input) + "\n"));
        Console.SetOut(output);
        Program.Main();
        // Output line i answers input line i; the final newline leaves an empty last element.
        return output.ToString().Split('\n');
    }

    [Fact]
    public void WalkMovesAtSpeedOrSprintSpeedAlongFacing()
    {
        var lines = Run("Vertical=1", "Vertical=1 LeftShift", "Mouse_X=18", "Vertical=1 Horizontal=-1");
        Assert.Contains("at (0.00, 0.00, 1.00)", lines[0]);
        Assert.Contains("at (0.00, 0.00, 3.00)", lines[1]);
        Assert.Contains("at (1.00, 0.00, 4.00)", lines[3]);
    }

    [Fact]
    public void CursorLocksAtStartAndEscapeFreesIt()
    {
        // An empty line is a frame with no input.
        var lines = Run("", "escape");
        Assert.Contains("cursor Locked", lines[0]);
        Assert.Contains("cursor None", lines[1]);
    }

    [Fact]
    public void LookYawsThePlayerAndPitchesTheCameraWithSmoothing()
    {
        var lines = Run("Mouse_X=18", "Mouse_Y=9");
        Assert.Contains("looking (1.00, 0.00, 0.00)", lines[0]);
        Assert.Contains("looking (0.50, 0.71, -0.50)", lines[1]);
    }

    [Fact]
    public void ZonePanelsShowWhileThePlayerIsInside()
    {
        var zones = new[] { "hallScript", "intro", "introScript", "maze", "outsideScript", "stairs", "yardScript" };
        var lines = Run(string.Join(" ", zones.Select(z => "+" + z)), string.Join(" ", zones.Select(z => "-" + z)));
        Assert.EndsWith("panels " + string.Join(",", zones), lines[0]);
        Assert.EndsWith("panels ", lines[1]);
    }

    [Fact]
    public void ZoneIgnoresCollidersNotTaggedPlayer()
    {
        var zone = new GameObject().AddComponent<maze>();
        var canvas = zone.iCanvas = zone.gameObject.AddComponent<Canvas>();
        var other = new GameObject().AddComponent<Collider>();
        canvas.enabled = false;
        zone.OnTriggerEnter(other);
        Assert.False(canvas.enabled);
        canvas.enabled = true;
        zone.OnTriggerExit(other);
        Assert.True(canvas.enabled);
    }

    [Fact]
    public void TimerShowsMinutesSecondsAndMilliseconds()
    {
        // Element 150 is the 151st frame, when Time.time is 151 × 0.5 = 75.5 s, that is, 1 minute
        // 15.5 seconds.
        Assert.StartsWith("time 1:15.500 ", Run(Enumerable.Repeat("", 151).ToArray())[150]);
    }

    [Fact]
    public void LightTakesSetBias()
    {
        Assert.Contains("bias -1 ", Run("")[0]);
    }
}
