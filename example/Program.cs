// The start: builds what the Unity scene file would hold, then plays it from typed commands.
// Art and sound are blank placeholders: named clips with a length, textures with nothing in them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Build lays out every object before any frame runs; the first Engine.Frame then sends Awake and
/// Start to the active behaviours.
/// </summary>
public static class Game
{
    const float Ground = -3.745882f;      // the player's height below a scene's centre

    // builds the scene on a fresh engine
    public static void Build()
    {
        // Starting from an empty engine means a second Build does not duplicate the scene's
        // objects.
        Engine.Reset();
        // first, so that its Start disables the scenes before theirs run
        SceneManager manager = new GameObject("SceneManager").AddComponent<SceneManager>();
        // Keys (0,0), (1,1), (2,1), (3,0): the curve rises to 1 by time 1, holds until 2 and falls
        // back to 0 at 3.
        manager.SceneFade = Curve(0, 0, 1, 1, 2, 1, 3, 0);
        manager.MusicSong1 = Clip("music layer 1", 40);
        manager.MusicSong2 = Clip("music layer 2", 40);
        manager.MusicSong3 = Clip("music layer 3", 40);
        manager.RockingChair = Clip("rocking chair", 4);
        manager.BoilingWater = Clip("boiling water", 6);
        manager.Fireplace = Clip("fireplace", 8);
        manager.FadeTexture = new Texture();

        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>().orthographicSize = 9;
        camera.transform.position = new Vector3(0, 0, -10);
        // xa's Start finds the player by the Player tag, which is only set below. This works
        // because no Start runs until the first Engine.Frame, after Build returns.
        new GameObject("xa").AddComponent<xa>();

        GameObject player = Box("player", 0, 0, false);
        player.tag = "Player";
        player.AddComponent<OTSprite>();
        manager.PlayerScript = player.AddComponent<Player>();

        GameObject aids = new GameObject("GesturesVisualAids");
        aids.AddComponent<OTAnimatingSprite>();
        // The aid starts hidden; Show reports its animation only once its renderer is enabled.
        aids.AddComponent<Renderer>().enabled = false;

        // MakeScene places scene i at y = 40 × i, so the forest (index 3) sits at 120 and the
        // kitchen (index 7) at 280; those are the literals used below.
        StartScene start = MakeScene<StartScene>("StartScene", 0, "", false);
        Shape(start.gameObject, "circle", false);
        start.gameObject.AddComponent<StartTransition>();

        EatingScene eating = MakeScene<EatingScene>("EatingScene", 1, "07:00", false);
        eating.playerEating = new GameObject("playerEating");
        eating.playerEating.AddComponent<OTAnimatingSprite>();
        eating.playerEating.AddComponent<PlayerEating>();
        eating.EatingSource = Source(eating.playerEating, "eating", 1.5f);
        // Deactivated before the first frame, so its behaviours and its source get no Awake or
        // Start until it is activated.
        eating.playerEating.SetActive(false);

        // One reading object serves both reading scenes, which also share the page-turn clip.
        GameObject reading = new GameObject("playerReading");
        reading.AddComponent<OTAnimatingSprite>();
        reading.AddComponent<PlayerReading>();
        ReadingScene readingScene = MakeScene<ReadingScene>("ReadingScene", 2, "10:00", false);
        readingScene.playerReading = reading;
        readingScene.PageTurn = Clip("page turn", 0.5f);

        ForrestScene forest = MakeScene<ForrestScene>("ForestScene", 3, "13:00", true);
        forest.AreaCount = 4;
        forest.ForestClip = Clip("forest", 20);
        forest.BabyClip = Clip("distant crying", 6);
        // Forest ground from x −20 to 220: its centre x is 100, its width 240 and its centre y
        // about 115.25.
        Floor(120, -20, 220);
        // A trigger 15 units short of the floor's right end, at the player's height in the forest.
        GameObject basket = Box("basket", 205, 120 + Ground, true);
        Shape(basket, "triangle", true);
        basket.AddComponent<BasketPickup>();

        ReadingBasketScene readingBasket = MakeScene<ReadingBasketScene>("ReadingBasketScene", 4, "16:00", false);
        readingBasket.playerReading = reading;
        readingBasket.PageTurn = readingScene.PageTurn;
        new GameObject("basket_indoor").AddComponent<Renderer>().enabled = false;

        SoothingScene soothing = MakeScene<SoothingScene>("SoothingScene", 5, "19:00", false);
        soothing.HittingMovement = Curve(0, 0, 0.3f, 1, 1, 0);
        soothing.LadyBack = new GameObject("ladyBack");
        soothing.LadyBack.AddComponent<Renderer>();
        soothing.LadyArm = new GameObject("ladyArm");
        soothing.LadyArm.AddComponent<Renderer>();
        soothing.LadyArm.transform.position = new Vector3(2, 202, -1);
        soothing.BabyObject = new GameObject("baby");
        AudioSource crying = Source(soothing.BabyObject, "crying", 6);
        // With playOnAwake, the crying starts on the baby's Awake, which the engine sends only
        // once the baby is activated; with loop, it keeps going until stopped.
        crying.loop = crying.playOnAwake = true;
        HittingBehavior hitting = soothing.BabyObject.AddComponent<HittingBehavior>();
        hitting.BabyCrying = crying;
        hitting.HittingSound = Source(soothing.BabyObject, "hit", 0.5f);
        hitting.BabyVolume = Curve(0, 0, 1, 1);
        hitting.BabySoundStartTimes = new float[] { 0, 1.5f, 3, 4.5f };
        soothing.BabyObject.SetActive(false);

        ChoppingScene chopping = MakeScene<ChoppingScene>("ChoppingScene", 6, "22:00", false);
        Shape(chopping.gameObject, "lShape", false);
        chopping.gameObject.AddComponent<ChopChop>();
        chopping.ChoppingSource = Source(chopping.gameObject, "chop", 0.4f);
        chopping.ChoopingSpeed = Curve(0, 0, 0.15f, 1, 1, 0);
        chopping.ChoppingArm = new GameObject("choppingArm");
        chopping.ChoppingArm.transform.position = new Vector3(3, 243, -1);
        chopping.ChoppingArm.SetActive(false);
        chopping.ChoppingArmHelper = new GameObject("choppingArmHelper");
        chopping.ChoppingArmHelper.transform.position = new Vector3(2, 240, -1);
        // (0, 0, 0.38, 0.92) is close to a unit quaternion, a turn of about 46° about z.
        chopping.ChoppingArmHelper.transform.rotation = new Quaternion(0, 0, 0.38f, 0.92f);

        CookingScene cooking = MakeScene<CookingScene>("CookingScene", 7, "23:00", true);
        cooking.ItemDrop = Clip("drop", 0.5f);
        Floor(280, -20, 20);
        // The wall is 3 units tall, with its centre at 280 + Ground + 1. Its bottom, 1.5 below
        // that centre, lands on the kitchen floor's top at 280 + Ground − 0.5, and it is put on
        // layer 8 like the floor.
        GameObject wall = Box("wall", -13, 280 + Ground + 1, false);
        wall.transform.localScale = new Vector3(1, 3, 4);
        wall.layer = 8;
        // Only the apple starts unlocked; Food switches off the colliders and pickups of the onion
        // and the meat.
        Food<ApplePickup>("apple", -5, true);
        Food<OnionPickup>("onion", -1, false);
        Food<MeatPickup>("meat", 3, false);
        // Shape returns the Gesture, so its gameObject leads back to the pot for the drop
        // component.
        Shape(Box("CookingPot", 9, 280 + Ground, true), "lineDown", false).gameObject.AddComponent<CookingPotDrop>();

        // the eating scene stands first and last: its count runs on into the title and the credits
        manager.Scenes = new Scene[] { start, eating, readingScene, forest, readingBasket, soothing, chopping, cooking, eating };
    }

    /// <summary>
    /// Each call makes a new clip, even for a name already used.
    /// </summary>
    static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }

    static AudioSource Source(GameObject holder, string clip, float length)
    {
        AudioSource source = holder.AddComponent<AudioSource>();
        source.clip = Clip(clip, length);
        return source;
    }

    static AnimationCurve Curve(params float[] timesAndValues)
    {
        Keyframe[] keys = new Keyframe[timesAndValues.Length / 2];
        // Arguments are read as time, value pairs, so Curve(0, 0, 0.3f, 1, 1, 0) gives keys at 0,
        // 0.3 and 1; integer division drops an odd last number.
        for (int i = 0; i < keys.Length; i++) keys[i] = new Keyframe(timesAndValues[2 * i], timesAndValues[2 * i + 1]);
        return new AnimationCurve(keys);
    }

    // a one-unit sprite with a box collider
    static GameObject Box(string name, float x, float y, bool trigger)
    {
        GameObject box = new GameObject(name);
        box.transform.position = new Vector3(x, y, 0);
        box.AddComponent<Renderer>();
        box.AddComponent<BoxCollider>().isTrigger = trigger;
        return box;
    }

    // ground on layer 8, its top where the player stands, deep enough for the Player's rays
    static void Floor(float sceneY, float fromX, float toX)
    {
        GameObject floor = Box("ground", (fromX + toX) / 2, sceneY + Ground - 1, false);
        floor.transform.localScale = new Vector3(toX - fromX, 1, 4);
        floor.layer = 8;
    }

    static Gesture Shape(GameObject holder, string shape, bool enableOnTouch)
    {
        Gesture gesture = holder.AddComponent<Gesture>();
        gesture.RequiredGesture = shape;
        gesture.EnableOnTouch = enableOnTouch;
        // Every gesture starts disabled whatever enableOnTouch says, so no stroke is recorded
        // until the gesture is enabled; EnableOnTouch is only stored here.
        gesture.enabled = false;
        return gesture;
    }

    // food in the kitchen; what is not unlocked yet has its collider and pickup off
    static void Food<T>(string name, float x, bool unlocked) where T : MonoBehaviour, new()
    {
        GameObject food = Box(name, x, 280 + Ground, true);
        Shape(food, "circle", unlocked);
        food.AddComponent<T>().enabled = unlocked;
        // A locked food gets no trigger contacts, and its pickup gets no Start or Update, until
        // both are switched on.
        food.collider.enabled = unlocked;
    }

    static T MakeScene<T>(string name, int index, string timeOfDay, bool displayPlayer) where T : Scene, new()
    {
        T scene = new GameObject(name).AddComponent<T>();
        scene.Position = new Vector2(0, 40 * index);
        scene.TimeofDay = timeOfDay;
        scene.DisplayPlayer = displayPlayer;
        return scene;
    }
}

/// <summary>
/// Drives the engine from standard input: each command advances frames with some input held, and
/// Show then prints the resulting state.
/// </summary>
static class Program
{
    /// <summary>
    /// The count of Debug lines already printed; Show prints only the lines after it.
    /// </summary>
    static int logShown;

    static void Main()
    {
        Game.Build();
        // One frame gives the active behaviours their Awake and the enabled ones their Start
        // before the first report.
        Frames(1);
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            // A missing argument throws IndexOutOfRangeException, a bad number FormatException and
            // an unknown key name ArgumentException; each is reported and the state is not shown.
            try
            {
                if (words[0] == "wait") Frames(Seconds(words[1]));
                else if (words[0] == "press") Hold(Key(words[1]), 1);
                else if (words[0] == "hold") Hold(Key(words[1]), Seconds(words[2]));
                else if (words[0] == "draw") Draw(words.Skip(1));
                else { Console.WriteLine("commands: wait S, press KEY, hold KEY S, draw x,y x,y ..."); continue; }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("not understood: " + line);
                continue;
            }
            Show();
        }
    }

    /// <summary>
    /// Seconds become whole frames by rounding s / deltaTime, so anything under half a frame
    /// becomes 0 and runs no frame.
    /// </summary>
    static int Seconds(string s) { return (int)Math.Round(float.Parse(s, CultureInfo.InvariantCulture) / Time.deltaTime); }

    static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name); }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    static void Hold(KeyCode key, int frames)
    {
        // The key is seen from the next frame, because each frame starts by copying the held keys.
        // The frame after the release lets the game see the key go up. With frames = 0, the key is
        // dropped before any frame reads it.
        Input.SetKey(key, true);
        Frames(frames);
        Input.SetKey(key, false);
        Frames(1);
    }

    // one point a frame with the button held, then released
    static void Draw(IEnumerable<string> points)
    {
        // Starts at the origin so that an empty draw still has a release position.
        Vector3 at = new Vector3();
        foreach (string point in points)
        {
            string[] xy = point.Split(',');
            at = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
            // The first held frame reads as a press, which clears the Gesture's stroke and records
            // this point.
            Input.SetMouse(true, at);
            Frames(1);
        }
        // The release frame is what triggers recognition; a single point has zero length and
        // matches nothing.
        Input.SetMouse(false, at);
        Frames(1);
    }

    static void Show()
    {
        SceneManager manager = GameObject.Find("SceneManager").GetComponent<SceneManager>();
        Console.WriteLine("scene: " + manager.CurrentScene.gameObject.name);
        GameObject player = GameObject.Find("player");
        if (player != null && player.renderer.enabled) Console.WriteLine("player: " + (Vector2)player.transform.position);
        // Labels hold only the last frame's OnGUI texts, since the engine clears them before each
        // OnGUI pass.
        foreach (string label in GUI.Labels) Console.WriteLine("label: " + label);
        GameObject aids = GameObject.Find("GesturesVisualAids");
        string animation = aids.GetComponent<OTAnimatingSprite>().animation;
        if (aids.renderer.enabled && animation != null) Console.WriteLine("aid: " + animation);
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound: listener {0:0.00}", AudioListener.volume));
        // Lists only the sources that are playing, enabled and on an active object.
        foreach (AudioSource source in UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(s => s.isPlaying))
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound: {0} {1:0.00}", source.clip.name, source.volume));
        // Runs of identical log lines are shown once with a count: A, A, A, B prints "log: A (x3)"
        // and then "log: B".
        for (int i = logShown; i < Debug.Lines.Count; )
        {
            int repeats = 1;
            while (i + repeats < Debug.Lines.Count && Debug.Lines[i + repeats] == Debug.Lines[i]) repeats++;
            Console.WriteLine("log: " + Debug.Lines[i] + (repeats > 1 ? " (x" + repeats + ")" : ""));
            i += repeats;
        }
        // Debug.Lines is cleared only by Engine.Reset, so this index keeps growing with the log.
        logShown = Debug.Lines.Count;
    }
}
