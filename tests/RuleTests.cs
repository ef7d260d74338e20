/*
 * Checks the rules the jobs depend on: which strokes complete a gesture and which don't, what
 * holds the player in place, how touching arms a gesture, how Timer counts down, and how fades
 * move the volumes. Completion is detected through the "Next scene" log line, and the timer test
 * drives a Timer directly, without a scene.
 */
using System;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class RuleTests
{
    [Theory]
    [InlineData("circle", Play.Circle)]
    [InlineData("lShape", Play.L)]
    [InlineData("triangle", Play.Triangle)]
    [InlineData("lineDown", Play.LineDown)]
    public void EachShapeCompletesItsGesture(string shape, string drawing)
    {
        Play.Start();
        // Set before the gesture is enabled at three seconds, so the opening gesture asks for the
        // shape under test.
        GameObject.Find("StartScene").GetComponent<Gesture>().RequiredGesture = shape;
        Play.Wait(3.1f);
        Play.Draw(drawing);
        Assert.Contains("Next scene", Debug.Lines);
    }

    [Fact]
    public void AWrongShapeAClickOrADisabledGestureDoesNotComplete()
    {
        Play.Start();
        Play.Draw(Play.Circle);          // before the gesture is enabled
        Play.Wait(3.1f);
        Play.Draw(Play.L);
        Play.Draw(Play.Triangle);
        // A single point and a stroke of no length, both of which count as clicks.
        Play.Draw("600,400");
        Play.Draw("600,400 600,400");
        Assert.DoesNotContain("Next scene", Debug.Lines);
        // After all the failures the circle hint still shows, so the gesture stays armed.
        Assert.Equal("circle", Play.Aid());
    }

    [Fact]
    public void ThePlayerIsHeldByObstaclesGroundAndScreenEdges()
    {
        Play.Start();
        Play.Skip(3);
        Play.Hold(KeyCode.LeftArrow, 2);
        Assert.InRange(Play.Player.position.x, -15.6f, -15.4f);    // left screen edge
        // Lifted 0.15 above the ground, the player must be back on it within one frame.
        Play.Player.position += new Vector3(0, 0.15f, 0);
        Play.Frames(1);
        Assert.Equal(120 - 3.745882f, Play.Player.position.y, 3);    // back on the ground
        // Skip(4) from the forest reaches CookingScene.
        Play.Skip(4);
        Play.Hold(KeyCode.LeftArrow, 1);
        Assert.InRange(Play.Player.position.x, -12, -11.8f);       // the wall at -13
        Play.Hold(KeyCode.RightArrow, 6);
        Assert.InRange(Play.Player.position.x, 15.4f, 15.6f);      // right edge, no next area
    }

    [Fact]
    public void TouchingArmsOnlyAnUnlockedGestureAndLeavingDisarmsIt()
    {
        Play.Start();
        Play.Skip(7);
        Gesture apple = GameObject.Find("apple").GetComponent<Gesture>();
        Play.HoldUntil(KeyCode.RightArrow, () => apple.enabled);
        Assert.Equal("circle", Play.Aid());
        Play.HoldUntil(KeyCode.RightArrow, () => Play.Player.position.x > -3);
        Assert.False(apple.enabled);
        Assert.Null(Play.Aid());
        Play.HoldUntil(KeyCode.RightArrow, () => Play.Player.position.x > 10);
        Assert.False(GameObject.Find("CookingPot").GetComponent<Gesture>().enabled);
        Assert.False(GameObject.Find("onion").GetComponent<Gesture>().enabled);
        Assert.Null(Play.Aid());
    }

    [Fact]
    public void TimerFinishesOnceCallsBackOnceAndStops()
    {
        int calls = 0;
        Timer timer = new Timer();
        // Two updates of 0.6 make 1.2, past the one second, so the second update finishes the
        // timer; the third must not call back again.
        timer.Start(1, () => calls++);
        timer.Update(0.6f);
        Assert.True(timer.IsActive);
        timer.Update(0.6f);
        Assert.False(timer.IsActive);
        Assert.True(timer.IsTimeUp);
        timer.Update(1);
        Assert.Equal(1, calls);
        timer.Stop();
        Assert.False(timer.IsTimeUp);
        // Stopped before any update, the restarted timer gives no callback.
        timer.Start(1);
        timer.Stop();
        timer.Update(2);
        Assert.Equal(1, calls);
    }

    [Fact]
    public void FadesDimTheListenerLowerTheFirstLayerAndRaiseTheForestCrying()
    {
        Play.Start();
        Play.Manager.NextScene();
        // 1.5 seconds in is the middle of the change; 3.1 seconds is past its end.
        Play.Wait(1.5f);
        Assert.InRange(AudioListener.volume, 0, 0.05f);     // dark: silent
        Play.Wait(1.6f);
        Assert.InRange(AudioListener.volume, 0.95f, 1);     // clear again
        Play.Skip(2);
        // The crying volume that each of the four areas settles at, 4.1 seconds after the camera
        // moves.
        foreach (float end in new[] { 0, 0.12f, 0.4f, 0.8f })
        {
            float cameraX = Camera.mainCamera.transform.position.x;
            Play.HoldUntil(KeyCode.RightArrow, () => Camera.mainCamera.transform.position.x != cameraX);
            Play.Wait(4.1f);
            Assert.InRange(Play.Volume("distant crying"), end - 0.01f, end + 0.01f);
        }
        Play.Skip(2);
        Play.Press(KeyCode.Space);
        float first = Play.Volume("music layer 1");
        Play.Wait(1.5f);
        // Halfway through the fade, the first music layer must lie between 0.09 and 0.09 below its
        // starting volume.
        Assert.InRange(Play.Volume("music layer 1"), 0.09f, first - 0.09f);
        Play.Wait(1.5f);
        Assert.Equal(-1, Play.Volume("music layer 1"));     // faded out and stopped
        Assert.InRange(Play.Volume("music layer 3"), 0.39f, 0.4f);
    }
}
