using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Drives the scene sequence: only one Scene is enabled at a time, and each change is hidden behind
/// a fade whose midpoint swaps scenes.
/// </summary>
public class SceneManager : MonoBehaviour {
    // reference to all scene
    public Scene[] Scenes;

    // index of current scene
    private int CurrentSceneIndex = 0;
    
    // curve representing flattend out "U" shape for fading scenes
    public AnimationCurve SceneFade;

    public Player PlayerScript;


    // stores current transition alpha value
    private float alphaFadeValue = 0;

    // texture used to fade between scenes
    public Texture FadeTexture;

    // light brownish overlay font
    public Font OverlayFont;

    // how long will last fading effect
    private Timer FadeTimer = new Timer();
    /// <summary>
    /// Fires the actual scene swap halfway through the fade, when the curve is expected to be fully
    /// dark.
    /// </summary>
    private Timer NextSceneTimer = new Timer();

    // GUI style to use when displaying rendering the date overlay
    private GUIStyle overlayStyle = new GUIStyle();

    // display date
    private bool renderDate = false;
    private string currentDate = string.Empty;

    //music
    public AudioClip MusicSong1;
    public AudioClip MusicSong2;
    public AudioClip MusicSong3;
    public AudioClip RockingChair, BoilingWater, Fireplace;

    private AudioSource MusicLayer1, MusicLayer2, MusicLayer3, 
            RockingChairSound, BoilingWaterSound, FireplaceSound;

    /// <summary>
    /// Once set, PlayFirstMusic no longer starts the first layer, so a later scene cannot restart
    /// the music.
    /// </summary>
    private bool allmusicstopped;
    

    public Scene CurrentScene { get; set; }


    void OnGUI()
    {
        // Alpha follows the fade curve; at 0 the black texture is drawn but invisible.
        GUI.color = new Color(0, 0, 0, alphaFadeValue);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);

        if (renderDate)
        {
            // Color components are clamped to 1, so these values give opaque white.
            GUI.color = new Color(255, 255, 255, 255);
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height), currentDate, overlayStyle);
        }
    }

    // use this for initialization
    void Start()
    {
        GameObject camera = GameObject.Find("Main Camera");

        // All six sources live on the camera so they share its listener position; each is looped
        // and only started by the Play methods below.
        MusicLayer1 = camera.AddComponent<AudioSource>();
        MusicLayer1.clip = MusicSong1;
        MusicLayer1.loop = true;
        MusicLayer2 = camera.AddComponent<AudioSource>();
        MusicLayer2.clip = MusicSong2;
        MusicLayer2.loop = true;
        MusicLayer3 = camera.AddComponent<AudioSource>();
        MusicLayer3.clip = MusicSong3;
        MusicLayer3.loop = true;
        RockingChairSound = camera.AddComponent<AudioSource>();
        RockingChairSound.clip = RockingChair;
        RockingChairSound.loop = true;
        BoilingWaterSound = camera.AddComponent<AudioSource>();
        BoilingWaterSound.clip = BoilingWater;
        BoilingWaterSound.loop = true;
        FireplaceSound = camera.AddComponent<AudioSource>();
        FireplaceSound.clip = Fireplace;
        FireplaceSound.loop = true;


        // define overlay font
        overlayStyle.font = OverlayFont;
        overlayStyle.fontSize = 30;
        overlayStyle.fontStyle = FontStyle.Normal;
        overlayStyle.normal.textColor = Color.white;
        overlayStyle.alignment = TextAnchor.MiddleCenter;
        
        // Scenes[0] is the opening scene, so an empty Scenes array throws here.
        CurrentScene = Scenes[CurrentSceneIndex];
        CurrentScene.PlayerScript = PlayerScript;
        
        PlayerScript.CurrentScene = CurrentScene;
        PlayerScript.MoveToScene(CurrentScene.Position, CurrentScene.PlayerOffset);
        
        if(!CurrentScene.DisplayPlayer)
        {
            GameObject.Find("player").renderer.enabled = false;
        }
        else
        {
            GameObject.Find("player").renderer.enabled = true;
        }
        
        // BeginScene runs before the loop below disables every scene; the current one is
        // re-enabled afterwards so its Update keeps running.
        CurrentScene.BeginScene();
        
        // deactivate all other scenes
        foreach (Scene scene in Scenes)
        {
            // Null slots in Scenes are tolerated here, but DoNextScene would fail on reaching one.
            if (scene != null)
            {
                scene.enabled = false;
            }
            
        }
        
        CurrentScene.enabled = true;
    }

    // helper method to get duration of animated curve
    public static float CurveEndTime(AnimationCurve curve)
    {
        // The last key's time is the curve's length in seconds.
        return curve.keys[curve.length - 1].time;
    }

    public void PlayRockingChair()
    {
		RockingChairSound.volume = 0.6f;
        RockingChairSound.Play();
    }

    public void StopRockingChair()
    {
        RockingChairSound.Stop();
    }

	public void PlayCooking()
	{
		BoilingWaterSound.volume = 0.1f;
		BoilingWaterSound.Play();
		FireplaceSound.volume = 1.0f;
		FireplaceSound.Play();
    }

    public void StopCooking()
    {
        BoilingWaterSound.Stop();
        FireplaceSound.Stop();
    }

    public void PlayFirstMusic()
    {
        // Guarded so that after StopAllMusic the first layer stays silent.
        if (allmusicstopped == false)
        {
			MusicLayer1.volume = 0.2f;
	        MusicLayer1.Play();
		}
    }

    public void PlaySecondMusic()
	{
    }

    public void PlayThirdMusic()
	{
		// Starts silent and is raised by the crossfade, which lowers the first layer over 3
		// seconds.
		MusicLayer3.volume = 0;
		MusicLayer3.Play();
        StartCoroutine(FadeInOutSound(MusicLayer1, MusicLayer3, 3.0f, 0, 0.4f));
    }

    public void StopAllMusic()
    {
        allmusicstopped = true;
        MusicLayer3.Stop();
    }

    IEnumerator FadeInSound(AudioSource audio, float duration, float fromVolume, float toVolume)
    {
        float start = Time.time;
        float end = start + duration;

        while (Time.time < end)
        {
            float i = (Time.time - start) / duration;
            // Rises from fromVolume to toVolume; the last frame may stop short of the target.
            audio.volume = fromVolume + (toVolume - fromVolume) * i;

            yield return null;
        }
    }

    IEnumerator FadeOutSound(AudioSource audio, float duration, float fromVolume, float toVolume)
    {
		float start = Time.time;
		float end = start + duration;

		while (Time.time < end)
		{
			float i = (Time.time - start) / duration;
			// Mirror of the fade-in: with fromVolume 0.8 and toVolume 0, halfway gives 0.4.
			audio.volume = Math.Min(fromVolume, ((fromVolume + toVolume) * (1.0f - i)));

			yield return null;
		}

        // Only a fade to exactly zero stops the source.
        if (toVolume == 0)
        {
            audio.Stop();
        }
    }

    IEnumerator FadeInOutSound(AudioSource audio_out, AudioSource audio_in, float duration, float fromVolume, float toVolume)
    {
        float start = Time.time;
        float end = start + duration;
        float outVolume = audio_out.volume;

        while (Time.time < end)
        {
            float i = (Time.time - start) / duration;
            // The outgoing source falls from its own volume to silence over the duration, then stops.
            audio_in.volume = fromVolume + (toVolume - fromVolume) * i;
            audio_out.volume = outVolume * (1.0f - i);

            yield return null;
        }
        audio_out.Stop();
    }

	public void NextScene()
	{
        // Ignores repeat calls while a transition is running, so one scene cannot be skipped by
        // several triggers.
        if (FadeTimer.IsActive)
        {
            return;
        }
        // The date is read from the next scene; the last scene has none.
        if (CurrentSceneIndex + 1 < Scenes.Length)
        {
            currentDate =  Scenes[CurrentSceneIndex + 1].TimeofDay;
        }
        else
        {
            currentDate = string.Empty;
        }

        Debug.Log("Next scene");
        FadeTimer.Start(CurveEndTime(SceneFade));
        // Swap at half the curve length, when the "U" curve is at its darkest, so the change is
        // hidden.
        NextSceneTimer.Start(CurveEndTime(SceneFade) / 2, DoNextScene);
        
	}
    
    private void DoNextScene()
    {
        // The last scene has no next one to swap in, so it stays.
        if (CurrentSceneIndex + 1 >= Scenes.Length) return;
        // EndScene runs before the index moves, so the outgoing scene cleans up its own objects.
        CurrentScene.EndScene();
        CurrentScene.enabled = false;
        CurrentSceneIndex++;
        CurrentScene = Scenes[CurrentSceneIndex];
        CurrentScene.PlayerScript = PlayerScript;
        PlayerScript.CurrentScene = CurrentScene;
        
        PlayerScript.MoveToScene(CurrentScene.Position, CurrentScene.PlayerOffset);
        
        if(!CurrentScene.DisplayPlayer)
        {
            GameObject.Find("player").renderer.enabled = false;
        }
        else
        {
            GameObject.Find("player").renderer.enabled = true;
        }
        
        CurrentScene.enabled = true;
        CurrentScene.BeginScene();
    }

    // Update is called once per frame
    void Update()
    {
        //time reference is in seconds
        //time for gesture to appear is counted seperately in 'StartScene' class
        FadeTimer.Update(Time.deltaTime);
        NextSceneTimer.Update(Time.deltaTime);
        if (FadeTimer.IsActive)
        {
            // The date shows only while the screen is at least 60% dark, i.e. around the middle of
            // the fade.
            float i = Mathf.Clamp(SceneFade.Evaluate(FadeTimer.ElapsedTime), 0, 1);
            if (i >= 0.6f)
            {
                renderDate = true;
            }
            else
            {
                renderDate = false;
            }
            alphaFadeValue = i;
            // Global audio dims as the screen darkens and comes back as it clears.
            AudioListener.volume = 1 - i;
        }


    }

    public void AddVisualAids(string gesture)
    {
        GameObject visualAids = GameObject.Find("GesturesVisualAids");
        // Placed at the camera's x and 7 units above the scene position, so the aid follows the
        // current view.
        visualAids.GetComponent<OTAnimatingSprite>().position = new Vector2(Camera.mainCamera.transform.position.x,CurrentScene.Position.y + 7);
        visualAids.GetComponent<OTAnimatingSprite>().Play(gesture);
        visualAids.renderer.enabled = true;
    }

    public void HideVisualAids()
    {
        Debug.Log("Hide");
        GameObject visualAids = GameObject.Find("GesturesVisualAids");
        visualAids.renderer.enabled = false;
        visualAids.GetComponent<OTAnimatingSprite>().Stop();
    }
}
