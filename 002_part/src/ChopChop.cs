/*
 * Each completed chop gesture turns off that button's gesture and reports one chop to
 * ChoppingScene.
 */
using UnityEngine;

public class ChopChop : MonoBehaviour, IGestureCompletable {

    private bool stoppedMusic = false;


    public ChopChop()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //pressed a chop button
    public void OnGestureComplete()
    {
        // The flag is kept per component, so each button calls StopAllMusic at most once.
        if (!stoppedMusic)
        {
            stoppedMusic = true;
            GameObject.Find("SceneManager").GetComponent<SceneManager>().StopAllMusic();
        }
        GetComponent<Gesture>().enabled = false;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
        GameObject.Find("ChoppingScene").GetComponent<ChoppingScene>().AChopDone();
    }
}
