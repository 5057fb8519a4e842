/*
 * Checks the scripts end to end through Program.Frame: each xUnit test gets a new Tests instance
 * and so a freshly started game, feeds it input lines of words, and matches the returned status
 * text or fields of the ball and camera. The expected numbers include the stub's 0.02 second
 * physics step with gravity 9.81, so every airborne frame takes about 0.20 from the vertical
 * velocity.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    Program game = new();

    [Fact]
    public void StartRestsTheBallAndLocksTheCursor()
    {
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        // On the first frame gravity pulls the ball below its resting height of 0.5, so Simulate
        // puts it back at 0.5 with zero vertical speed, which gives the all-zero velocity.
        Assert.StartsWith("ball (0.00, 0.50, 0.00) velocity (0.00, 0.00, 0.00) grounded True", game.Frame(""));
    }

    [Fact]
    public void MouseTurnsTheCameraWithPitchClamped()
    {
        game.Frame("MouseY=100 MouseX=5");
        game.Frame("MouseY=30");
        Assert.Equal("(-75.00, 10.00, 0.00)", game.cam.transform.eulerAngles.ToString());
    }

    [Fact]
    public void CameraFollowsTheBall()
    {
        game.Frame("MouseY=30 Mouse0");
        Vector3 ball = game.ball.transform.position;
        Assert.Contains($"camera {ball}", game.Frame(""));
    }

    [Fact]
    public void GroundedOnOrJustAboveTheGround()
    {
        game.ball.transform.position = new(0, 0.65f, 0);
        Assert.Contains("grounded True", game.Frame(""));
        game.ball.transform.position = new(0, 0.7f, 0);
        Assert.Contains("grounded False", game.Frame(""));
    }

    [Fact]
    public void ClickLaunchesOnceMoreInTheAirUntilLanding()
    {
        Assert.Contains("velocity (0.00, 17.12, 10.00)", game.Frame("MouseY=30 Mouse0"));
        Assert.Contains("velocity (0.00, 34.25, 20.00)", game.Frame("Mouse0"));
        // Here only gravity changes the velocity: 34.25 − 0.20 = 34.05.
        Assert.Contains("velocity (0.00, 34.05, 20.00)", game.Frame("Mouse0"));
        for (int i = 0; i < 500; i++)
            game.Frame("");
        Assert.Equal(1, game.ball.GetComponent<controlman>().jumpsRemaining);
    }

    [Fact]
    public void SlamOncePerAirTimeNeverOnTheGround()
    {
        game.Frame("MouseY=30 Mouse0 LeftControl");
        Assert.Contains("velocity (0.00, 16.93, 10.00)", game.Frame(""));
        Assert.Contains("velocity (0.00, 4.92, 10.00)", game.Frame("LeftControl"));
        Assert.Contains("velocity (0.00, 4.73, 10.00)", game.Frame("LeftControl"));
        for (int i = 0; i < 500; i++)
            game.Frame("");
        game.Frame("Mouse0");
        game.ball.transform.position = new(0, 20, 0);
        Assert.Contains("velocity (0.00, -103.07, 20.00)", game.Frame("LeftControl"));
    }

    [Fact]
    public void BrakeStopsTheBallInTheAirOnly()
    {
        game.Frame("Mouse0");
        Assert.Contains("velocity (0.00, 0.00, 20.00)", game.Frame("W"));
        game.Frame("MouseY=30 Mouse0");
        // The −0.20 is one gravity step applied after the horizontal and vertical speed were
        // zeroed.
        Assert.Contains("velocity (0.00, -0.20, 0.00)", game.Frame("W"));
    }
}
