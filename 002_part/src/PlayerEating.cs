/*
 * Caches the animating sprite in Start. PlayAnim then plays "eating" on it, so it depends on Start
 * having run first.
 */
using UnityEngine;

public class PlayerEating : MonoBehaviour {

    OTAnimatingSprite eatingSprite;

    public PlayerEating()
    {
 
    }

	void Start ()
    {
        eatingSprite = GetComponent<OTAnimatingSprite>();
	}

    public void PlayAnim()
    { 
        eatingSprite.Play("eating");
    }

	// Update is called once per frame
	void Update ()
    {
	}
}
