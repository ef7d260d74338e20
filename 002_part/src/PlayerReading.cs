/*
 * On Start, loops the "reading" animation on the sprite attached to the same object.
 */
using UnityEngine;

public class PlayerReading : MonoBehaviour {

    OTAnimatingSprite readingSprite;

    public PlayerReading()
    {
 
    }

	void Start ()
    {
        readingSprite = GetComponent<OTAnimatingSprite>();
        readingSprite.PlayLoop("reading");
	}

	// Update is called once per frame
	void Update ()
    {
	}
}
