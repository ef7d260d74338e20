using UnityEngine;

/// <summary>
/// Each SPACE press turns a page; after PageTurns turns the next scene starts.
/// </summary>
public class ReadingScene : Scene {

	//reference to object with an animation of a man reading
	public GameObject playerReading;
	//count how many times the page was turned
	private int pageTurnCount = 0;
	//how many times to turn the page
	public int PageTurns = 3;
	//cooldown between page turns
	public float CooldownBetweenPageTurns = 2.0f;
	//timer
	private Timer CooldownTimer = new Timer();
    public AudioClip PageTurn;


    //***temporary
    private GameObject player;

	// Use this for initialization
	void Start () {
        base.Start();
	}

    // Update is called once per frame
	void Update () {
		CooldownTimer.Update(Time.deltaTime);
		
		if(!CooldownTimer.IsActive && Input.GetKeyDown(KeyCode.Space))
		{
			CooldownTimer.Start(CooldownBetweenPageTurns);//reset cooldown timer
            AudioSource.PlayClipAtPoint(PageTurn, Camera.mainCamera.transform.position);
			pageTurnCount ++;//update page turn count
			
			if(pageTurnCount == PageTurns)
			{
                // tell scene manager to move to the neXT scEnE!
				Manager.NextScene();
            
			}
            
		}
		
	}
	
	
	/// <summary>
	/// The player object is hidden for the scene and restored in EndScene, while the rocking chair
	/// sound plays.
	/// </summary>
	public override void BeginScene()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        player.SetActive(false);
		GameObject.Find("SceneManager").GetComponent<SceneManager>().PlayRockingChair(); 
    }

    public override void EndScene() 
	{
        player.SetActive(true);
		GameObject.Find("SceneManager").GetComponent<SceneManager>().StopRockingChair(); 
    }

	public override void PlayerTouchesRightSide()
	{
		
	}

	public override bool HasNextArea() 
	{
		return false;
	}
}
