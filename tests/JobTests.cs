using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    static string[] Run(params string[] input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(string.Join("\n", input) + "\n"));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n');
    }

    [Fact]
    public void WalkMovesAtSpeedOrSprintSpeedAlongFacing()
    {
        var lines = Run("Vertical=1", "Vertical=1 LeftShift", "Mouse_X=18", "Vertical=1");
        Assert.Contains("at (0.00, 0.00, 1.00)", lines[0]);
        Assert.Contains("at (0.00, 0.00, 1.50)", lines[1]);
        Assert.Contains("at (1.00, 0.00, 1.50)", lines[3]);
    }
}
