using UnityEngine;

/// <summary>
/// Shows the opening image for 3 seconds, then enables the required gesture and its visual aid.
/// </summary>
public class StartScene : Scene {

	//counts how much time is left to display inital image before displaying gesture
	Timer countTimer = new Timer();

	// Use this for initialization
	void Start() {
        base.Start();
        countTimer.Start(3.0f, ShowGesture);//set 3 seconds for start of scene
	}
	
	// Update is called once per frame
	void Update() {
        countTimer.Update(Time.deltaTime);
	}

	void ShowGesture()
	{
		// Stopped so the timer does not count on after the gesture appears.
		countTimer.Stop();
        this.gameObject.GetComponent<Gesture>().enabled = true;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().AddVisualAids(this.gameObject.GetComponent<Gesture>().RequiredGesture);
	}

}
