/*
 * Counts ingredients dropped into the pot and unlocks them in turn: the first drop enables the
 * onion, the second the meat, and the third moves to the next scene. After each drop the pot
 * disarms itself and empties the player's hands, so a new pickup must re-arm it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CookingPotDrop : MonoBehaviour, IGestureCompletable
{

    private int droppedItems;
    private bool startTimer;
    private float count;
    public CookingPotDrop()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
        Debug.Log(count);
        
        if (startTimer)
        {
            count +=Time.deltaTime;
            
        }
        if (startTimer)
        {
            if (count > 1.2f)
            {
                GameObject.Find("SceneManager").GetComponent<SceneManager>().NextScene();
            }
        }
    }

    //dropped an item in pot
    public void OnGestureComplete()
    {
        droppedItems++;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
        GameObject.Find("CookingScene").GetComponent<CookingScene>().PlayDrop();

        // Unlocking takes three steps: the pickup script, touch arming and the collider are all
        // switched back on.
        if (droppedItems == 1)
        {
            GameObject.Find("onion").GetComponent<OnionPickup>().enabled = true;
            GameObject.Find("onion").GetComponent<Gesture>().EnableOnTouch = true;
            GameObject.Find("onion").collider.enabled = true;
        }
        else if (droppedItems == 2)
        {
            GameObject.Find("meat").GetComponent<MeatPickup>().enabled = true;
            GameObject.Find("meat").GetComponent<Gesture>().EnableOnTouch = true;
            GameObject.Find("meat").collider.enabled = true;

        }
        else if (droppedItems == 3)
        {
            GameObject.Find("SceneManager").GetComponent<SceneManager>().NextScene();
        }

        GetComponent<Gesture>().enabled = false;
        // With EnableOnTouch cleared, walking to the pot empty-handed does nothing; the next
        // pickup sets it again.
        GetComponent<Gesture>().EnableOnTouch = false;
        
        // Children are copied to a list before destroying, so the player's hierarchy is not
        // changed while it is being enumerated. Every child of the player is destroyed, not only
        // the carried item.
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in GameObject.Find("player").transform) children.Add(child.gameObject);
        children.ForEach(child => Destroy(child));
    }
}
