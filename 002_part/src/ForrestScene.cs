/*
 * Drives a forest walk split into areas. Start creates two looping sources on the main camera:
 * forest ambience that can be heard, and a baby cry at zero volume. Each time the player reaches
 * the right edge, the next area is entered and the cry is faded up in steps; after the last area
 * the manager is asked to move on. StopCrying fades the cry out and stops it, and EndScene stops
 * the ambience and destroys the children of the object named player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ForrestScene : Scene {

    [HideInInspector]
	public AudioSource ForestAudio;
    public AudioClip ForestClip = new AudioClip();
    [HideInInspector]
	public AudioSource BabyAudio;
    public AudioClip BabyClip = new AudioClip();
	
	// Use this for initialization
	void Start () {
        base.Start();
        Manager.PlaySecondMusic(); 
		GameObject camera = GameObject.Find("Main Camera");
		ForestAudio = camera.AddComponent<AudioSource>();
		ForestAudio.clip = ForestClip;
		ForestAudio.loop = true;
		ForestAudio.Play();

		BabyAudio = camera.AddComponent<AudioSource>();
		BabyAudio.clip = BabyClip;
		BabyAudio.loop = true;
		// Playing at zero volume keeps the cry running, so later fades only change its volume.
		BabyAudio.volume = 0;
		BabyAudio.Play();                
	}
	
	public override void BeginScene() 
	{
		Debug.Log("Begin forest scene");
	}

	public override void PlayerTouchesRightSide()
	{
		// While AreaIndex is below AreaCount, a touch enters the next area; once they are equal,
		// it ends the scene instead.
		if (HasNextArea())
		{
			PlayerScript.MoveNextArea();
			AreaIndex++;
            if(AreaIndex == 1)
            {
                BabyAudio.volume = 0;
            }
            else if (AreaIndex == 2)
            {
                // Volume rises linearly from 0 to 0.12 over 4 seconds, so after 2 seconds it is
                // 0.06.
                StartCoroutine(FadeInSound(BabyAudio, 4.0f, 0.0f, 0.12f));
            }
            else if (AreaIndex == 3)
            {
                StartCoroutine(FadeInSound(BabyAudio, 3.0f, 0.2f, 0.4f));
            }
            else if (AreaIndex == 4)
            {
                StartCoroutine(FadeInSound(BabyAudio, 4.0f, 0.4f, 0.8f));
            } 
		}
		else
		{
			// tell SceneManager to move to next scene
			Manager.NextScene();
		}
		
	}

	public override bool HasNextArea()
	{
		if(AreaIndex < AreaCount)
		{
			return true;
		}
		else 
		{
			return false;
		}
	}

	public override void EndScene() 
	{
		ForestAudio.Stop();
        //player is destroying everything on the stage by deleting children objects of 'player' object
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in GameObject.Find("player").transform) { children.Add(child.gameObject); }
        children.ForEach(child => Destroy(child));
    }

	// Update is called once per frame
	void Update () {
	}

	public void StopCrying()
	{
        StartCoroutine(FadeOutSound(BabyAudio, 4.5f, 0.8f, 0.0f));
	}

    IEnumerator FadeInSound(AudioSource audio, float duration, float fromVolume, float toVolume)
    {
        float start = Time.time;
        float end = start + duration;

        while (Time.time < end)
        {
            float i = (Time.time - start) / duration;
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
            // With toVolume 0 this is fromVolume times (1 - i); for StopCrying, 0.8 halfway
            // through gives 0.4.
            audio.volume = Mathf.Min(fromVolume, ((fromVolume + toVolume) * (1.0f - i)));

            yield return null;
        }

        // The loop may leave a small volume on its last frame; stopping the source ends the sound
        // completely.
        if (toVolume == 0)
        {
            audio.Stop();
        }
    }
}
