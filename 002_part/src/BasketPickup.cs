/*
 * Picks up the forest basket and hangs it on the player, then stops the forest scene's crying.
 */
using UnityEngine;

public class BasketPickup : MonoBehaviour, IGestureCompletable
{

    public BasketPickup()
    {
 
    }

    void Start()
    {
    }

    void Update()
    {
    }

    //picked up basket in forrest
    public void OnGestureComplete()
    {
        GetComponent<Gesture>().enabled = false;
        GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
           
        GameObject player = GameObject.Find("player");
        GameObject basket = GameObject.Find("basket");

        basket.collider.enabled = false;
        // Horizontal offset is half the player's scale minus half the basket's, so the two line
        // up. Vertically the basket is dropped two of its own heights.
        basket.transform.position = new Vector3(player.transform.position.x + player.transform.localScale.x / 2 - basket.transform.localScale.x / 2,
                                                player.transform.position.y + player.transform.localScale.y / 2 - basket.transform.localScale.y * 2,
                                                -1.5f);
        basket.transform.parent = player.transform;

        // The object is found as "ForestScene", while its component type is ForrestScene.
        GameObject.Find("ForestScene").GetComponent<ForrestScene>().StopCrying();
    }
}
