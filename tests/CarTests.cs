/*
 * Drives the example's top-level program through redirected console streams and checks the status
 * line it prints for each typed input line.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests
{
    // Runs the example on the typed lines; returns the lines it prints.
    static string[] Run(string typed)
    {
        // Input.axes is static, so values from an earlier run would otherwise leak into this one.
        Input.axes.Clear();
        var output = new StringWriter();
        Console.SetIn(new StringReader(typed));
        Console.SetOut(output);
        typeof(CarControl).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void WheelRestsOrHangsAndTurnsWithSteerAndRpm()
    {
        // Horizontal=5 still prints steer 30, which is steerMax; height=2 on the third line raises
        // the wheel from 0.50 to 1.55 and changes its facing.
        var lines = Run("speed=3\nHorizontal=5\nheight=2\n");
        Assert.EndsWith("(-0.80, 0.50, 1.30) facing (0.00, 0.00, 1.00)", lines[0]);
        Assert.EndsWith("steer 30 torque 0 brake 0/0 wheel (-0.80, 0.50, 1.30) facing (0.50, -0.12, 0.86)", lines[1]);
        Assert.EndsWith("(-0.80, 1.55, 1.30) facing (0.49, -0.24, 0.84)", lines[2]);
    }

    [Fact]
    public void GearChangesOnlyAtRestWithPedalsReleased()
    {
        // Axes persist between lines: the last line keeps Vertical=-1, so torque stays -1 × 1 ×
        // 500, while Jump adds brake to the rear wheels only.
        var lines = Run("Vertical=1\nVertical=0\nVertical=1\nVertical=-1 speed=5\nVertical=0 speed=0\nVertical=-1\nJump=1\n");
        Assert.Equal(new[]
        {
            "gear 0 steer 0 torque 0 brake 0/0",
            "gear 0 steer 0 torque 0 brake 0/0",
            "gear 1 steer 0 torque 500 brake 0/0",
            "gear 1 steer 0 torque 0 brake 2000/2000",
            "gear 0 steer 0 torque 0 brake 0/0",
            "gear -1 steer 0 torque -500 brake 0/0",
            "gear -1 steer 0 torque -500 brake 0/2000",
        }, lines.Select(line => line.Remove(line.IndexOf(" wheel"))));
    }
}
