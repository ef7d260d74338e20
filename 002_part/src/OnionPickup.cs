/*
 * Attaches the onion to the player once its gesture completes and arms the cooking pot.
 * CookingPotDrop unlocks the onion after the first drop.
 */
using UnityEngine;

public class OnionPickup : MonoBehaviour, IGestureCompletable
{

    public OnionPickup()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //picked up onion, carried by the player to the cooking pot
    public void OnGestureComplete()
    {
        GetComponent<Gesture>().enabled = false;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
           
        GameObject player = GameObject.Find("player");
        GameObject onion = GameObject.Find("onion");

        onion.collider.enabled = false;
        // The factors 1.5 and 4 match the apple's, so the onion sits in the same carried spot.
        onion.transform.position = new Vector3(player.transform.position.x + player.transform.localScale.x / 2 - onion.transform.localScale.x *1.5f,
                                                player.transform.position.y + player.transform.localScale.y / 2 - onion.transform.localScale.y * 4,
                                                -1.5f);
        // As a child of the player, the onion follows the player until the pot destroys it.
        onion.transform.parent = player.transform;
       
        GameObject.Find("CookingPot").GetComponent<Gesture>().EnableOnTouch = true;
    }
}
