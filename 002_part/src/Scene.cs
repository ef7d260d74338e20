using UnityEngine;


/// <summary>
/// Represents a big game scene consisting of a number of areas
/// </summary>
public class Scene : MonoBehaviour 
{

	[HideInInspector]
	public int AreaIndex;								// start value needed for the intial scene area   

    public Vector2 Position;							// vec2 position

	public int AreaCount;								// max number of areas

    [HideInInspector]
    public Player PlayerScript; 

    public string TimeofDay;

    public Vector2 PlayerOffset;
                                // offset for player

	[HideInInspector]
	public SceneManager Manager;						// reference to scene manager
	
    public bool DisplayPlayer = true;       // displays player in playable scene


    // Use this for initialization
	protected void Start () 
	{
		// Manager is null until Start runs.
		Manager = GameObject.Find("SceneManager").GetComponent<SceneManager>();
	}

	/// <summary>
	/// Empty hooks for subclasses to override.
	/// </summary>
	public virtual void BeginScene()
	{
		
	}

	public virtual void EndScene()
	{
		
	}

    //called by the player when reaching the right edge of the screen
    public virtual void PlayerTouchesRightSide()
    {
    }

    public virtual bool HasNextArea()
    {
        // Returning false walls the player at the right screen edge unless a subclass overrides
        // it.
        return false;
    }

	// Update is called once per frame
	void Update () 
	{
		
	}

}
