/*
 * Plays the example's game through one job per test. Each test starts a fresh scene with
 * Play.Start, then presses keys, draws strokes and waits in whole frames of 0.02 seconds. Checks
 * read the state back through the Play helpers, GUI.Labels, Debug.Lines and object positions.
 * Play.Skip(n) passes n scene changes. Going by these asserts, the scenes run StartScene,
 * EatingScene, ReadingScene, ForestScene, ReadingBasketScene, SoothingScene, ChoppingScene,
 * CookingScene and then EatingScene again, so Skip(3) lands in the forest and Skip(7) in
 * CookingScene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, through the scene that the example builds.
public class JobTests
{
    [Fact]
    public void TitleShowsTheCircleAfterThreeSecondsAndDrawingItMovesOn()
    {
        Play.Start();
        // Start's frame plus 125 frames makes 2.52 seconds, still short of three, so no hint shows
        // yet; 0.6 more seconds passes the mark.
        Play.Wait(2.5f);
        Assert.Null(Play.Aid());
        Play.Wait(0.6f);
        Assert.Equal("circle", Play.Aid());
        Play.Draw(Play.Circle);
        Assert.Null(Play.Aid());
        Play.Wait(1.6f);
        Assert.Equal("EatingScene", Play.Scene);
    }

    [Fact]
    public void SceneChangeFadesWithTheDateSwapsAtTheMiddleAndPlacesThePlayer()
    {
        Play.Start();
        Assert.False(GameObject.Find("player").renderer.enabled);
        Play.Manager.NextScene();
        // At 1.4 seconds into the change the old scene is still current and the date label shows;
        // by 1.6 seconds the new scene has taken over.
        Play.Wait(1.4f);
        Assert.Equal("StartScene", Play.Scene);
        Assert.Contains("07:00", GUI.Labels);
        Play.Wait(0.2f);
        Assert.Equal("EatingScene", Play.Scene);
        Assert.Equal(0.2f, Play.Volume("music layer 1"), 3);
        Play.Wait(1.6f);
        Assert.DoesNotContain("07:00", GUI.Labels);
        // Each step passes a whole change of 3.1 seconds: the first reaches the scene with the
        // rocking chair, the second the forest, where the chair's sound has stopped.
        Play.Skip(1);
        Assert.Equal(0.6f, Play.Volume("rocking chair"), 3);
        Play.Skip(1);
        Assert.Equal("ForestScene", Play.Scene);
        Assert.Equal(-1, Play.Volume("rocking chair"));
        Assert.True(GameObject.Find("player").renderer.enabled);
        // The forest's starting point; the y value is the same ground height that the rule tests
        // expect.
        Assert.Equal(-10, Play.Player.position.x, 3);
        Assert.Equal(120 - 3.745882f, Play.Player.position.y, 3);
    }

    [Fact]
    public void WalkingMovesAndFacesThePlayer()
    {
        Play.Start();
        Play.Skip(3);
        // One second is 50 frames and carries the player from -10 to about -5, five units a
        // second; A then walks back the way the left arrow does and flips the sprite.
        Play.Hold(KeyCode.RightArrow, 1);
        Assert.InRange(Play.Player.position.x, -5.2f, -4.8f);
        Assert.False(Play.Player.GetComponent<OTSprite>().flipHorizontal);
        Play.Hold(KeyCode.A, 1);
        Assert.InRange(Play.Player.position.x, -10.2f, -9.8f);
        Assert.True(Play.Player.GetComponent<OTSprite>().flipHorizontal);
    }

    [Fact]
    public void ForestCryingRisesEachAreaTheBasketStopsItAndTheLastEdgeMovesOn()
    {
        Play.Start();
        Play.Skip(3);
        float crying = -1;
        for (int area = 1; area <= 4; area++)
        {
            // Each walk ends on the frame the camera moves, and the asserts expect it in steps of
            // 50 units, one step per area.
            float cameraX = Camera.mainCamera.transform.position.x;
            Play.HoldUntil(KeyCode.RightArrow, () => Camera.mainCamera.transform.position.x != cameraX);
            Assert.Equal(50 * area, Camera.mainCamera.transform.position.x, 3);
            Play.Wait(4);
            // The first area has no earlier value to compare, so only areas two to four must be
            // louder than the one before.
            Assert.True(area == 1 || Play.Volume("distant crying") > crying);
            crying = Play.Volume("distant crying");
        }
        Play.HoldUntil(KeyCode.RightArrow, () => Play.Aid() != null);
        Assert.Equal("triangle", Play.Aid());
        Play.Draw(Play.Triangle);
        Assert.Same(Play.Player, GameObject.Find("basket").transform.parent);
        Play.Wait(4.6f);
        Assert.Equal(-1, Play.Volume("distant crying"));
        Play.HoldUntil(KeyCode.RightArrow, () => Play.Scene != "ForestScene");
        Assert.Equal("ReadingBasketScene", Play.Scene);
    }

    [Fact]
    public void ReadingTurnsPagesWithACooldownThenMovesOn()
    {
        Play.Start();
        Play.Skip(2);
        OTAnimatingSprite figure = GameObject.Find("playerReading").GetComponent<OTAnimatingSprite>();
        Assert.Equal("reading", figure.animation);
        Assert.True(figure.looping);
        Assert.Equal(0.6f, Play.Volume("rocking chair"), 3);
        // The counted presses are the first, the third after the two-second wait and the fourth;
        // the scene stays after two and leaves after the third, so three pages move on.
        Play.Press(KeyCode.Space);
        Assert.Equal(1, Play.Volume("page turn"));
        Play.Press(KeyCode.Space);       // in the cooldown: not counted
        Play.Wait(2);
        Play.Press(KeyCode.Space);
        Play.Wait(2);
        Assert.Equal("ReadingScene", Play.Scene);
        Play.Press(KeyCode.Space);
        Play.Wait(3);
        Assert.Equal("ForestScene", Play.Scene);
        Play.Skip(1);
        Assert.True(GameObject.Find("basket_indoor").renderer.enabled);
        for (int i = 0; i < 3; i++)
        {
            Play.Press(KeyCode.Space);
            Play.Wait(2);
        }
        Assert.Equal("SoothingScene", Play.Scene);
        Assert.False(GameObject.Find("basket_indoor").renderer.enabled);
        Assert.Equal(-1, Play.Volume("rocking chair"));
    }

    [Fact]
    public void SoothingHitsWithACooldownAndMovesOnAfterFourHits()
    {
        Play.Start();
        Play.Skip(5);
        // Saved before the first hit, so the shake and the arm's swing show up as changes and the
        // camera's return shows up as equality.
        Vector3 camera = Camera.mainCamera.transform.position, arm = GameObject.Find("ladyArm").transform.position;
        Assert.Contains("Soothe the baby.", GUI.Labels);
        float crying = Play.Volume("crying");
        Play.Press(KeyCode.Space);
        Assert.DoesNotContain("Soothe the baby.", GUI.Labels);
        Assert.NotEqual(camera, Camera.mainCamera.transform.position);
        Assert.Equal(1, Play.Volume("hit"));
        // 0.3 seconds is 15 frames, long enough for the shake to end and the camera to be back
        // where it was.
        Play.Wait(0.3f);
        Assert.NotEqual(arm, GameObject.Find("ladyArm").transform.position);
        Assert.Equal(camera, Camera.mainCamera.transform.position);
        Assert.True(Play.Volume("music layer 3") > 0);
        Play.Wait(2);
        Assert.Contains("Soothe the baby.", GUI.Labels);
        Assert.True(Play.Volume("crying") > crying);
        // With the first hit these make four in all, 1.1 seconds apart; the scene then holds for
        // 1.8 seconds and has changed by 3.6.
        for (int i = 0; i < 3; i++)
        {
            Play.Press(KeyCode.Space);
            Play.Wait(1.1f);
        }
        Assert.Contains("Baby is dead", Debug.Lines);
        Play.Wait(1.8f);
        Assert.Equal("SoothingScene", Play.Scene);
        Play.Wait(1.8f);
        Assert.Equal("ChoppingScene", Play.Scene);
    }

    [Fact]
    public void ChoppingChopsForEachLAndTheFirstStopsTheMusic()
    {
        Play.Start();
        Play.Skip(5);
        for (int i = 0; i < 4; i++)
        {
            Play.Press(KeyCode.Space);
            Play.Wait(1.1f);
        }
        Play.Wait(4.6f);
        Assert.Equal("ChoppingScene", Play.Scene);
        Assert.Equal("lShape", Play.Aid());
        Assert.True(Play.Volume("music layer 3") > 0);
        Vector3 arm = GameObject.Find("choppingArm").transform.position;
        Play.Draw(Play.L);
        Play.Wait(0.15f);
        Assert.Equal(-1, Play.Volume("music layer 3"));
        Assert.NotEqual(arm, GameObject.Find("choppingArm").transform.position);
        Assert.Equal(1, Play.Volume("chop"));
        // Each later L comes three seconds after the one before; three in all lead to CookingScene
        // within 1.6 seconds.
        Play.Wait(3);
        Play.Draw(Play.L);
        Play.Wait(3);
        Play.Draw(Play.L);
        Play.Wait(1.6f);
        Assert.Equal("CookingScene", Play.Scene);
    }

    [Fact]
    public void CookingCarriesEachFoodToThePotWhichUnlocksTheNext()
    {
        Play.Start();
        Play.Skip(7);
        Assert.Equal(0.1f, Play.Volume("boiling water"), 3);
        foreach (string food in new[] { "apple", "onion", "meat" })
        {
            Play.HoldUntil(KeyCode.LeftArrow, () => Play.Aid() == "circle", 1);
            Play.HoldUntil(KeyCode.RightArrow, () => Play.Aid() == "circle");
            Play.Draw(Play.Circle);
            Assert.Same(Play.Player, GameObject.Find(food).transform.parent);
            Play.HoldUntil(KeyCode.RightArrow, () => Play.Aid() == "lineDown");
            Play.Draw(Play.LineDown);
            Assert.Equal(1, Play.Volume("drop"));
            // The food is expected to be gone only after one more frame, because the stub's
            // Destroy queues its object for the end of the frame.
            Play.Frames(1);
            Assert.Null(GameObject.Find(food));
            // Meat is the last food, so a limit of 0 holds the key for no frame and runs only the
            // release frame.
            Play.HoldUntil(KeyCode.LeftArrow, () => Play.Aid() == "circle", food == "meat" ? 0 : 10);
        }
        Play.Wait(1.6f);
        Assert.Equal("EatingScene", Play.Scene);
        Assert.Equal(-1, Play.Volume("boiling water"));
    }

    [Fact]
    public void EatingBitesWithACooldownAndTheLastSceneRollsTheCredits()
    {
        Play.Start();
        Play.Skip(1);
        Assert.Contains("Press SPACE to interact.", GUI.Labels);
        Play.Press(KeyCode.Space);
        Assert.DoesNotContain("Press SPACE to interact.", GUI.Labels);
        Assert.Equal("eating", GameObject.Find("playerEating").GetComponent<OTAnimatingSprite>().animation);
        Play.Wait(1);
        Assert.Equal(1, Play.Volume("eating"));
        Play.Press(KeyCode.Space);       // in the cooldown: not counted
        Play.Wait(2);
        Play.Press(KeyCode.Space);
        Play.Wait(3);
        Assert.Equal("EatingScene", Play.Scene);
        Play.Press(KeyCode.Space);
        Play.Wait(3);
        Assert.Equal("ReadingScene", Play.Scene);
        Play.Skip(6);
        Assert.Equal("EatingScene", Play.Scene);
        // Bites 4 to 9 happen in the last eating scene; the title label must show from the seventh
        // bite on.
        for (int bite = 4; bite <= 9; bite++)
        {
            Play.Press(KeyCode.Space);
            Play.Wait(3);
            Assert.Equal(bite >= 7, GUI.Labels.Contains("Just Another Day"));
        }
        Assert.Contains("Alex Demo", GUI.Labels);
        Play.Skip(1);                    // the last scene has no next one: it plays on
        Play.Press(KeyCode.Space);
        Assert.Contains("Robin T. Sample", GUI.Labels);
    }

    [Fact]
    public void FirstPartComponentsAttachAndRunMain()
    {
        GameObject holder = new GameObject("holder");
        // Adds each type whose name starts with JS to one object by calling the generic
        // AddComponent through reflection, then calls that type's Main.
        foreach (Type type in typeof(JSExample1).Assembly.GetTypes().Where(t => t.Name.StartsWith("JS")))
        {
            MonoBehaviour component = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(holder, null);
            type.GetMethod("Main").Invoke(component, null);
        }
        Assert.Equal(14, holder.GetComponents<MonoBehaviour>().Length);
        JSExample4 zoom = holder.GetComponent<JSExample4>();
        Assert.True(zoom.zoomMin < zoom.zoomMax);
    }
}
