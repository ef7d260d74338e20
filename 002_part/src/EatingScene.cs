/*
 * Runs a repeatable eating action on Space: each accepted press starts a cooldown, counts one
 * eating, plays the eating animation and sounds, and asks the manager to move on once the count
 * reaches Eatings. BeginScene swaps the tagged player for the eating figure and EndScene swaps
 * them back, so BeginScene must run first for player to be set. OnGUI reads the same count every
 * frame to choose which overlay text to draw.
 */
using UnityEngine;

public class EatingScene : Scene {

	//reference to object with an animation of a man eating
	public GameObject playerEating;
	//count how many times the eating animation was viewed
	private int eatingCount = 0;
	//how many times to repeat eating animation
	public int Eatings = 3;
	//cooldown between eatings
	public float CooldownBetweenEatings = 3.0f;
	//timer
	private Timer CooldownTimer = new Timer();
    private Timer delayTimer = new Timer();
    /// <summary>
    /// Seconds from an accepted press until delayTimer calls PlaySound.
    /// </summary>
    public float EatingSoundDelay = 1.0f;
    public AudioSource EatingSource;


    //***temporary
    private GameObject player;

	public Font OverlayFont;

	private GUIStyle overlayStyle = new GUIStyle();

	// Use this for initialization
	void Start () {
        base.Start();
        // Music starts here in Start rather than in BeginScene; the manager skips it once all
        // music has been stopped.
        GameObject.Find("SceneManager").GetComponent<SceneManager>().PlayFirstMusic(); 

		//reset count
		eatingCount = 0;
		//reset timers
		CooldownTimer = new Timer();
        delayTimer = new Timer();
		//define overlay font
		overlayStyle.font = OverlayFont;
		overlayStyle.fontSize = 30;
		overlayStyle.fontStyle = FontStyle.Normal;
		overlayStyle.normal.textColor = Color.white;
		overlayStyle.alignment = TextAnchor.UpperRight;
	}
	
	void OnGUI()
    {
        // Zero means no press has been accepted yet, so the hint shows only until the first
        // eating.
        if (eatingCount == 0)
        {
            GUI.color = new Color(255, 255, 255, 255);
            overlayStyle.alignment = TextAnchor.UpperLeft;
            GUI.Label(new Rect(30, 20, Screen.width-30, Screen.height-20), "Press SPACE to interact.", overlayStyle);
        }

        // From seven eatings on, this title is drawn on every frame, whatever the chain below
        // draws.
        if (eatingCount >= 7)
        {
            overlayStyle.alignment = TextAnchor.UpperRight;
            GUI.color = new Color(255, 255, 255, 255);
            GUI.Label(new Rect(0, 0, Screen.width-30, Screen.height-20), "Just Another Day", overlayStyle);
        }

        

        // The earlier labels change the shared style, so the alignment is reset here on every call
        // before the chain below draws.
        overlayStyle.alignment = TextAnchor.MiddleRight;
        // Since the count is an integer, each range holds one value, so every label shows for
        // exactly one count; for example a count of 14 draws two labels 100 pixels apart, and
        // counts 15 to 18 draw none from this chain.
        if (eatingCount >= 9 && eatingCount < 10)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Alex Demo", overlayStyle);
        }
        else if (eatingCount >= 10 && eatingCount < 11)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Robin T. Sample", overlayStyle);
        }
        else if (eatingCount >= 11 && eatingCount < 12)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Kim R. Example", overlayStyle);
        }
        else if (eatingCount >= 12 && eatingCount < 13)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Chris Placeholder", overlayStyle);
        }
        else if (eatingCount >= 13 && eatingCount < 14)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Jamie Fictional", overlayStyle);
        }
        else if (eatingCount >= 14 && eatingCount < 15)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Thanks to:", overlayStyle);
            GUI.Label(new Rect(0, 100, Screen.width - 30, Screen.height), "Taylor Madeup (Music)", overlayStyle);
        }
        else if (eatingCount >= 19 && eatingCount < 20)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "Thanks for playing", overlayStyle);
        }
        else if (eatingCount >= 25 && eatingCount < 26)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "By the way...", overlayStyle);
        }
        else if (eatingCount >= 26 && eatingCount < 27)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "In case you did not know...", overlayStyle);
        }
        else if (eatingCount >= 27 && eatingCount < 28)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "...", overlayStyle);
        }
        else if (eatingCount >= 28 && eatingCount < 29)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "You are eating baby meat.", overlayStyle);
        }
        else if (eatingCount >= 40 && eatingCount < 41)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "You are still eating...", overlayStyle);
        }
        else if (eatingCount >= 50 && eatingCount < 51)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "This will go on endlessly...", overlayStyle);
        }
        else if (eatingCount >= 51 && eatingCount < 52)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "...you know?", overlayStyle);
        }
        else if (eatingCount >= 60 && eatingCount < 61)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "I give up.", overlayStyle);
        }
        else if (eatingCount >= 61 && eatingCount < 62)
        {
            GUI.Label(new Rect(0, 0, Screen.width - 30, Screen.height), "I quit.", overlayStyle);
        }
    }

    private void PlaySound()
    {
        // A sound already playing is left to finish rather than restarted, so overlapping triggers
        // from the two timers play it once.
        if (EatingSource.isPlaying == false)
        {
            EatingSource.Play();
        }
    }

	// Update is called once per frame
	void Update () {
		CooldownTimer.Update(Time.deltaTime);
        delayTimer.Update(Time.deltaTime);

		// Presses during the cooldown are dropped, so eatings are at least CooldownBetweenEatings
		// seconds apart.
		if(!CooldownTimer.IsActive && Input.GetKeyDown(KeyCode.Space))
		{
			// Timer calls PlaySound once when the cooldown runs out, in addition to the delayed
			// call below.
			CooldownTimer.Start(CooldownBetweenEatings, PlaySound);//reset cooldown timer
			eatingCount ++;//update eating count
            delayTimer.Start(EatingSoundDelay, PlaySound);//sound is of the movement not the impact

			//tell object to play right animation and reset to first of the next animation
            playerEating.GetComponent<PlayerEating>().PlayAnim();
			
			// Equality means the manager is asked only on the press that reaches Eatings; later
			// presses keep counting without asking again.
			if(eatingCount == Eatings)
			{
                // tell scene manager to move to the neXT scEnE!
				Manager.NextScene();
            
			}

		}
	}

    public override void BeginScene()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        playerEating.SetActive(true);
        player.SetActive(false);
    }

    /// <summary>
    /// Stopping the source cuts any eating sound still playing when the scene is left.
    /// </summary>
    public override void EndScene() 
	{
        EatingSource.Stop();
        player.SetActive(true);
        playerEating.SetActive(false);
    }

	public override void PlayerTouchesRightSide()
	{
		
	}

	public override bool HasNextArea() 
	{
		return false;
	}
}
