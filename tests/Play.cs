/*
 * Drives the built scene as a player would: each helper sets keys or the mouse through Input, then
 * runs whole frames through Engine.Frame, and the getters find objects by name to read the state
 * back. Start must come first, since Manager, Player and Aid look up objects that Game.Build
 * creates.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scene as a player would, frame by frame.
static class Play
{
    /// <summary>
    /// Strokes in screen pixels, as x,y pairs separated by spaces; Circle and Triangle end where
    /// they began.
    /// </summary>
    public const string Circle = "500,400 520,340 560,300 620,280 680,300 720,340 740,400 720,460 680,500 620,520 560,500 520,460 500,400";
    public const string L = "500,600 500,450 500,300 600,300 700,300";
    public const string Triangle = "500,300 640,550 780,300 500,300";
    public const string LineDown = "640,600 641,560 639,520 641,480 639,440 641,400 639,360 641,320 640,300";

    public static SceneManager Manager { get { return GameObject.Find("SceneManager").GetComponent<SceneManager>(); } }
    public static string Scene { get { return Manager.CurrentScene.gameObject.name; } }
    public static Transform Player { get { return GameObject.Find("player").transform; } }

    // a fresh scene, past its first frame
    public static void Start()
    {
        Game.Build();
        Frames(1);
    }

    // moves on through the manager's own scene change, as many times as asked
    public static void Skip(int scenes)
    {
        for (int i = 0; i < scenes; i++)
        {
            Manager.NextScene();
            Wait(3.1f);
        }
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>
    /// Rounds to whole frames of 0.02 seconds: 1.6 seconds is 80 frames.
    /// </summary>
    public static void Wait(float seconds) { Frames((int)Math.Round(seconds / Time.deltaTime)); }

    public static void Press(KeyCode key) { Hold(key, Time.deltaTime); }

    public static void Hold(KeyCode key, float seconds) { HoldUntil(key, () => false, seconds); }

    /// <summary>
    /// Holds the key for at most seconds/0.02 frames and checks done before each one. It then
    /// releases the key and runs one more frame so the release is seen; a limit of 0 gives only
    /// that frame.
    /// </summary>
    public static void HoldUntil(KeyCode key, Func<bool> done, float seconds = 10)
    {
        Input.SetKey(key, true);
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !done(); i++) Engine.Frame();
        Input.SetKey(key, false);
        Frames(1);
    }

    /// <summary>
    /// Each point gets one frame with the button down there, and a final frame at the last point
    /// releases it, so a single point is a plain click.
    /// </summary>
    public static void Draw(string points)
    {
        Vector3 at = new Vector3();
        foreach (string point in points.Split(' '))
        {
            float[] xy = point.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            at = new Vector3(xy[0], xy[1], 0);
            Input.SetMouse(true, at);
            Frames(1);
        }
        Input.SetMouse(false, at);
        Frames(1);
    }

    // the gesture hint shown, or null
    public static string Aid()
    {
        GameObject aids = GameObject.Find("GesturesVisualAids");
        return aids.renderer.enabled ? aids.GetComponent<OTAnimatingSprite>().animation : null;
    }

    // the volume of the playing source with this clip, or -1
    public static float Volume(string clip)
    {
        // Only active objects are searched; -1 tells a stopped clip apart from one playing at
        // volume 0.
        AudioSource source = UnityEngine.Object.FindObjectsOfType<AudioSource>().FirstOrDefault(s => s.isPlaying && s.clip.name == clip);
        return source == null ? -1 : source.volume;
    }
}
