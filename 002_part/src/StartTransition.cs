using UnityEngine;

public class StartTransition : MonoBehaviour, IGestureCompletable {

    public StartTransition()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //used as tap gestures to show player that he needs to tap his device in order to play
    public void OnGestureComplete()
    {
        // Disabled before changing scene so the tap counts only once.
        GetComponent<Gesture>().enabled = false;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
        GameObject.Find("SceneManager").GetComponent<SceneManager>().NextScene();
    }
}
