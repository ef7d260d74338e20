using UnityEngine;


/// <summary>
/// Walks the player left and right through the shared xa state. It also snaps to ground, blocks at
/// obstacles and screen edges, and arms gesture objects it touches.
/// </summary>
public class Player : MonoBehaviour
{
    [HideInInspector]
	public  Scene CurrentScene;							// reference to current scene

    private float moveSpeed = 5f;						// used for move speed of player
    private float rayBlockedDistX = 0.6f; 				// Distance used in x raycasts to figure out if player is blocked
    /// <summary>
    /// Ground snapping and obstacle blocking only see colliders on layer 8.
    /// </summary>
    private int groundMask = 1 << 8;     				// do not setup into inspector, do not touch!!
	private int moveDirX;
	private int moveDirY;
	private Vector3 movement;
    private Transform thisTransform;
    private RaycastHit hit;
    private Vector3 spawnPoint;

	// Use this for initialization
	void Awake () 
	{
		thisTransform = transform;
	}
	
    void Start()
    {
		xa.alive = true;
        spawnPoint = thisTransform.position; //player spawn, don't remove!!, 
    }
	
	// Update is called once per frame
	public void Update () 
	{
        // Raycasts run before input so the blocked flags are current for this frame.
        UpdateRaycasts();

        //reset input
        moveDirX = 0;
        moveDirY = 0;
   
        //check for horizontal movement
        if(xa.isLeft && !xa.blockedLeft)
        {
            moveDirX = -1;
            xa.facingDir = 1;
            GetComponent <OTSprite>().flipHorizontal = true; //look left
        }

        // If both directions are held, right wins because it is checked last.
        if(xa.isRight && !xa.blockedRight)
        {
            moveDirX = 1;
            xa.facingDir = 2;
            GetComponent <OTSprite>().flipHorizontal = false; //look right
        } 

        UpdateMovement();
    }

    private void UpdateMovement()
	{
		// calculating movement vector
	
		movement = new Vector3(moveDirX, moveDirY, 0f);
		// takes frame rate time in consideration, without this game would be faster on better hardware
		movement *= Time.deltaTime * moveSpeed; 

		GetComponent<OTSprite>().position += movement; 			// moves player to new position
	}

	private void UpdateRaycasts()
	{
        xa.blockedRight = false;					// reset blocked state before checking again
		xa.blockedLeft = false;

        // Keeps player standing on the ground 
        if(Physics.Raycast(new Vector3(thisTransform.position.x-0.3f, thisTransform.position.y, thisTransform.position.z+1.0f), -Vector3.up, out hit, 0.7f, groundMask)
                || Physics.Raycast(new Vector3(thisTransform.position.x+0.3f, thisTransform.position.y, thisTransform.position.z + 1.0f), -Vector3.up, out hit, 0.7f, groundMask))
        {
            // The two downward rays at x ±0.3 still find ground on an edge. They start one unit
            // further in z, so ground colliders must span that depth. The position's z is forced
            // to 0.
            thisTransform.position = new Vector3(thisTransform.position.x, hit.point.y + xa.playerHitboxY, 0);
        }
                
        // checks if obstacle is on the right side of the player
		if(Physics.Raycast(new Vector3(thisTransform.position.x, thisTransform.position.y+0.3f, thisTransform.position.z+1.0f), Vector3.right, rayBlockedDistX, groundMask)
            || Physics.Raycast(new Vector3(thisTransform.position.x, thisTransform.position.y-0.4f, thisTransform.position.z+1.0f), Vector3.right, rayBlockedDistX, groundMask))
		{		
           
            // Rays at +0.3 and -0.4 in y catch obstacles at head and foot height.
            xa.blockedRight = true; 				// player is blocked 
		}
		// checks if obstacle is on the left side of the player
		if(Physics.Raycast(new Vector3(thisTransform.position.x, thisTransform.position.y+0.3f, thisTransform.position.z+1.0f), -Vector3.right, rayBlockedDistX, groundMask)
            ||Physics.Raycast(new Vector3(thisTransform.position.x, thisTransform.position.y-0.4f, thisTransform.position.z+1.0f), -Vector3.right, rayBlockedDistX, groundMask))
		{
           
            xa.blockedLeft = true; 					// player left is blocked
		}

        // Reaching the camera's right edge asks the scene to advance. Without a next area that
        // edge is a wall, and the left edge always is.
        if (thisTransform.position.x + xa.playerHitboxX > Camera.mainCamera.transform.position.x + xa.orthSizeX)
        {
           
            CurrentScene.PlayerTouchesRightSide();
            if (!CurrentScene.HasNextArea())
                xa.blockedRight = true;
        }
        if (thisTransform.position.x - xa.playerHitboxX < Camera.mainCamera.transform.position.x - xa.orthSizeX)
        {
            xa.blockedLeft = true;
        }


	}

    public void MoveNextArea()
    {
        // Areas sit 50 units apart along x. The player lands 15 left of and about 3.75 below the
        // new camera centre.
        Camera.mainCamera.transform.position = Camera.mainCamera.transform.position + new Vector3(50, 0, 0);
        GetComponent<OTSprite>().position = Camera.mainCamera.transform.position + new Vector3(-15, -3.745882f);
    }

    public void MoveToScene(Vector2 point, Vector2 playerOffset)
    {
        Camera.mainCamera.transform.position = new Vector3(point.x, point.y, Camera.mainCamera.transform.position.z);
        // Same drop below centre as MoveNextArea, but 10 left, then shifted by the scene's
        // PlayerOffset.
        GetComponent<OTSprite>().position = Camera.mainCamera.transform.position + new Vector3(-10 + playerOffset.x, -3.745882f + playerOffset.y);
    }

    private void RespawnPlayer()
    {
        thisTransform.position = spawnPoint;
        xa.alive = true;

    }

    /// <summary>
    /// Only a Gesture with EnableOnTouch set is switched on, which is how pickups and the pot are
    /// armed.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        //check if player is touching an object that waits for a gesture
        if (other.gameObject.GetComponent("Gesture") != null && ((Gesture)other.gameObject.GetComponent("Gesture")).EnableOnTouch) 
        {
            ((MonoBehaviour)other.gameObject.GetComponent("Gesture")).enabled = true;
            GameObject.Find("SceneManager").GetComponent<SceneManager>().AddVisualAids(other.gameObject.GetComponent<Gesture>().RequiredGesture); //add the required gesture to visual aids
        }
        

    }

    private void OnTriggerStay(Collider other)
    {
    }

    /// <summary>
    /// Leaving disables any Gesture whatever its EnableOnTouch, and clears the aids.
    /// </summary>
    private void OnTriggerExit(Collider other) 
    {       
        //stop giving picker scripts when player walks away
        if (other.gameObject.GetComponent("Gesture") != null)
        {
            ((MonoBehaviour)other.gameObject.GetComponent("Gesture")).enabled = false;
            GameObject.Find("SceneManager").GetComponent<SceneManager>().HideVisualAids();
        }
    }

}
