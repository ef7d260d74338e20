using UnityEngine;

/// <summary>
/// Like ReadingScene, but also shows the basket while the scene runs.
/// </summary>
public class ReadingBasketScene : Scene {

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
		
		// SPACE is ignored during the cooldown, so a page turns at most every
		// CooldownBetweenPageTurns seconds.
		if(!CooldownTimer.IsActive && Input.GetKeyDown(KeyCode.Space))
		{
			CooldownTimer.Start(CooldownBetweenPageTurns);//reset cooldown timer
            AudioSource.PlayClipAtPoint(PageTurn, Camera.mainCamera.transform.position);
			pageTurnCount ++;//update page turn count
			
			// Equality fires only once, so later presses do not trigger another scene change.
			if(pageTurnCount == PageTurns)
			{
                // tell scene manager to move to the neXT scEnE!
				Manager.NextScene();
            
			}
            
		}
	}
	
	
	public override void BeginScene()
    {
        // Shown only for this scene and hidden again in EndScene.
        GameObject.Find("basket_indoor").renderer.enabled = true;
        player = GameObject.FindGameObjectWithTag("Player");
        player.SetActive(false);
		GameObject.Find("SceneManager").GetComponent<SceneManager>().PlayRockingChair(); 
    }

    public override void EndScene() 
	{
        GameObject.Find("basket_indoor").renderer.enabled = false;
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
