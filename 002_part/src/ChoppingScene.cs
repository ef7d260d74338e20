using UnityEngine;

/// <summary>
/// Repeats an arm chop for each drawn "lShape" gesture and moves on after MaxChoppings chops.
/// </summary>
public class ChoppingScene : Scene {

	//count how many times the chopping animation was viewed
	private int choppingCount = 0;
	//how many times to repeat chopping animation
	public int MaxChoppings = 3;
	//cooldown between chops
	public float CooldownBetweenChoppings = 3.0f;
	//timer
	private Timer CooldownTimer = new Timer();
    private Timer delayTimer = new Timer();

    //length of a chop animation
    private float ChoppingSoundDelay = 0.151f;

    //the arm that performs the chopping
    public GameObject ChoppingArm;
    //invisible object holding player
    public GameObject ChoppingArmHelper;
    //store initial position
    private Vector3 ChoppingArmStartPos;
    private Quaternion ChoppingArmStartOrientation;

    public AudioSource ChoppingSource;
    //knife curve
    public AnimationCurve ChoopingSpeed;

    //***temporary
    private GameObject player;


	// Use this for initialization
	void Start () {
        base.Start();
        ChoppingArmHelper.SetActive(false);
        ChoppingArmStartPos = ChoppingArm.transform.position;
        ChoppingArmStartOrientation = ChoppingArm.transform.rotation;
	}

    private void PlaySound()
    {
        if (ChoppingSource.isPlaying == false)
        {
            ChoppingSource.Play();
        }
    }

	// Update is called once per frame
	void Update () {
        CooldownTimer.Update(Time.deltaTime);
        delayTimer.Update(Time.deltaTime);

        // The gesture component is re-enabled only after the cooldown, so a new chop cannot start
        // mid-swing.
        if (!CooldownTimer.IsActive && !this.gameObject.GetComponent<Gesture>().enabled)
        {
            GameObject.Find("SceneManager").GetComponent<SceneManager>().AddVisualAids("lShape");
            this.gameObject.GetComponent<Gesture>().enabled = true;
        }
        if (CooldownTimer.IsActive)
        {
            // Both position and rotation follow the same curve from the start pose to the helper's
            // pose.
            ChoppingArm.transform.position = Vector3.Lerp(ChoppingArmStartPos, ChoppingArmHelper.transform.position, ChoopingSpeed.Evaluate(CooldownTimer.ElapsedTime));
            ChoppingArm.transform.rotation = Quaternion.Lerp(ChoppingArmStartOrientation, ChoppingArmHelper.transform.rotation, ChoopingSpeed.Evaluate(CooldownTimer.ElapsedTime));
        }
	}

    public void AChopDone()
    {
        CooldownTimer.Start(CooldownBetweenChoppings);
        delayTimer.Start(ChoppingSoundDelay, PlaySound);

        choppingCount++;
        // Equality fires only once; chops after that count past MaxChoppings without another
        // transition.
        if (choppingCount == MaxChoppings)
        {
            // tell scene manager to move to the neXT scEnE!
            Manager.NextScene();
        }
    }

    public override void BeginScene()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // activate chopping arm
        ChoppingArm.SetActive(true);
        // The player object is hidden while the arm stands in for it; EndScene restores it.
        player.SetActive(false);
    }

    public override void EndScene()
    {
        ChoppingSource.Stop();
        player.SetActive(true);
        ChoppingArm.SetActive(false);
    }

    public override void PlayerTouchesRightSide()
    {

    }

    public override bool HasNextArea()
    {
        return false;
    }
}
