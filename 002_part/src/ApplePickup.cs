/*
 * Attaches the apple to the player once its gesture completes and arms the cooking pot to receive
 * it. The apple's gesture and the visual aids are switched off first, so the same pickup cannot
 * fire again while it is being carried.
 */
using UnityEngine;

public class ApplePickup : MonoBehaviour, IGestureCompletable {

    public ApplePickup()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //picked up apple, carried by the player to the cooking pot
    public void OnGestureComplete()
    {
        GetComponent<Gesture>().enabled = false;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
       
        GameObject player = GameObject.Find("player");
        GameObject apple = GameObject.Find("apple");

        // With its collider off, the carried apple can no longer be touched for another pickup.
        apple.collider.enabled = false;
        // Example with player x=0 and scale 2, apple scale 0.5: x = 0 + 1 - 0.75 = 0.25, and y
        // sits four apple heights below the player's half-height offset.
        apple.transform.position = new Vector3(player.transform.position.x + player.transform.localScale.x / 2 - apple.transform.localScale.x * 1.5f,
                                                player.transform.position.y + player.transform.localScale.y / 2 - apple.transform.localScale.y * 4,
                                                -1.5f);
        // Parenting after positioning keeps this offset as the player moves, until CookingPotDrop
        // destroys the player's children.
        apple.transform.parent = player.transform;
       
        // Player.OnTriggerEnter enables a Gesture only when EnableOnTouch is set, so the pot stays
        // inert until something is carried.
        GameObject.Find("CookingPot").GetComponent<Gesture>().EnableOnTouch = true;
    }
}
