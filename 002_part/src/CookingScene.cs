/*
 * Plays the drop clip at the main camera's position on request, and starts the manager's cooking
 * sounds when the scene begins and stops them when it ends.
 */
using UnityEngine;

public class CookingScene : Scene {

    public AudioClip ItemDrop;

	// Use this for initialization
	void Start () {
        base.Start();
	}

	// Update is called once per frame
	void Update () {
	}

    public void PlayDrop()
    {
        AudioSource.PlayClipAtPoint(ItemDrop, Camera.mainCamera.transform.position);
    }

    public override void BeginScene()
    {
		GameObject.Find("SceneManager").GetComponent<SceneManager>().PlayCooking(); 

    }

    public override void EndScene() 
	{
        GameObject.Find("SceneManager").GetComponent<SceneManager>().StopCooking(); 
    }

}
