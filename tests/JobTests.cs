// One test for each job, through the example's scene; one class, since the engine's statics are shared.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
    readonly StringWriter log = new();
    readonly Scene scene;

    public JobTests()
    {
        // Output is captured before the scene exists, so the Assert.Equal checks on log see every
        // line this scene writes, including any stray "skipped:" line.
        Console.SetOut(log);
        scene = new Scene();
    }

    [Fact]
    public void MouseLookTurnsThePlayerAndStopsAtStraightDown()
    {
        // (0.50, 0.00, 0.87) is sin 30° and cos 30°, a 30° turn about the vertical axis, while the
        // camera's own forward stays (0, 0, 1).
        Assert.StartsWith("player forward (0.50, 0.00, 0.87) camera forward (0.00, 0.00, 1.00)", scene.Frame("Mouse X=10"));
        // A pitch far past vertical must stop at straight down, (0, -1, 0).
        Assert.Contains("camera forward (0.00, -1.00, 0.00)", scene.Frame("Mouse Y=-1000"));
    }

    [Fact]
    public void EscapeFreesTheCursorAndStopsLookThenLocksIt()
    {
        Assert.Contains("cursor None", scene.Frame("Escape"));
        Assert.StartsWith("player forward (0.00, 0.00, 1.00)", scene.Frame("Mouse X=10"));
        Assert.Contains("cursor Locked", scene.Frame("Escape"));
    }

    [Fact]
    public void WalkingSetsTheVelocityAndKeepsTheVerticalSpeed()
    {
        scene.Frame("Space");
        // 282.84 × √2 is 400, so the diagonal input gives a horizontal speed of 400, and the y of
        // 2.00 left by the Space frame is kept.
        Assert.Contains("velocity (282.84, 2.00, 282.84)", scene.Frame("Vertical=1, Horizontal=1"));
    }

    [Fact]
    public void HoldingSpaceJumpsOnceAndLogs()
    {
        scene.Frame("Space");
        Assert.Contains("velocity (0.00, 2.00, 0.00)", scene.Frame("Space"));
        // Only one line is logged because the second Space frame finds Space in lastKeys, so
        // GetKeyDown is false.
        Assert.Equal("I Jumped!!! Try: 1\n", log.ToString());
    }

    [Fact]
    public void TheDropdownListsTheLevelsAndAChoiceSetsTheLevel()
    {
        Assert.Equal(QualitySettings.names, scene.Dropdown.options);
        Assert.Equal(QualitySettings.GetQualityLevel(), scene.Dropdown.value);
        Assert.Contains("quality Low", scene.Frame("Quality=1"));
    }

    [Theory]
    [InlineData("Host", "Hosted successfully!", "Join", "Join failure!")]
    [InlineData("Join", "Joined successfully!", "Host", "Host failure!")]
    public void StartingHidesTheMenuAndASecondStartFails(string first, string success, string second, string failure)
    {
        Assert.Contains("menu hidden", scene.Frame(first));
        Assert.False(scene.MenuCamera.activeSelf);
        // The stub's StartClient calls StartHost, so both share one running flag and whichever
        // start comes second returns false.
        scene.Frame(second);
        Assert.Equal($"{success}\n{failure}\n", log.ToString());
    }

    [Fact]
    public void AnotherPlayersCopyLosesItsCameraAndControl()
    {
        Assert.Contains("remote camera off remote control off", scene.Report());
        Assert.True(scene.Camera.activeSelf && scene.Look.enabled);
    }

    [Fact]
    public void TheCarSteersTheFrontWheelsAndDrivesTheRearOnes()
    {
        scene.Frame("Vertical=0.5, Horizontal=-1");
        Assert.Equal(new[] { -30f, -30f, 0f, 0f }, Array.ConvertAll(scene.Wheels, w => w.steerAngle));
        // Vertical 0.5 × 300 gives 150 on the rear motor axle, and Horizontal -1 × 30 gives -30 on
        // the front steering axle.
        Assert.Equal(new[] { 0f, 0f, 150f, 150f }, Array.ConvertAll(scene.Wheels, w => w.motorTorque));
    }
}
