/*
 * Attaches the meat to the player once its gesture completes and arms the cooking pot.
 * CookingPotDrop unlocks the meat after the second drop.
 */
using UnityEngine;

public class MeatPickup : MonoBehaviour, IGestureCompletable {

    public MeatPickup()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //picked up meat, carried by the player to the cooking pot
    public void OnGestureComplete()
    {
        GetComponent<Gesture>().enabled = false;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
           
        GameObject player = GameObject.Find("player");
        GameObject meat = GameObject.Find("meat");

        meat.collider.enabled = false;
        // Placement follows the apple's pattern with factors 1.1 and 4.5. Example: player x=0 and
        // scale 2, meat scale 0.5 gives x = 1 - 0.55 = 0.45.
        meat.transform.position = new Vector3(player.transform.position.x + player.transform.localScale.x / 2 - meat.transform.localScale.x * 1.1f,
                                                player.transform.position.y + player.transform.localScale.y / 2 - meat.transform.localScale.y * 4.5f,
                                                -1.5f);
        // As a child of the player, the meat follows the player until the pot destroys it.
        meat.transform.parent = player.transform;
       
        GameObject.Find("CookingPot").GetComponent<Gesture>().EnableOnTouch = true;
    }
}
