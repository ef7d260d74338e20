using UnityEngine;

/// <summary>
/// The lady's arm swings on each hit; once the baby is dead, the next scene starts after a delay.
/// </summary>
public class SoothingScene : Scene {

	//reference to object that manages soothing behaviour
	public GameObject BabyObject;
	//reference to script component of above object
	private HittingBehavior soothingBehavior;

    // animation curve for arm
    public AnimationCurve HittingMovement;

    //lady's hitting body objects
    public GameObject LadyBack, LadyArm;

    //arm original and final position
    Vector3 ArmStartPos;
    Vector3 ArmEndOffset = new Vector3(-2.5f, -2.4f, 0);
    private bool washitOnce = false;

    //delay till final image appears
    public float NextSceneCooldown = 3.0f;
    private Timer nextSceneTimer = new Timer();

    //arm hit timer
    private Timer HitTimer = new Timer();


	// Use this for initialization
	void Start () {
        base.Start();
        ArmStartPos = LadyArm.transform.position;
        // The offset takes the arm's own z, so the offset keeps z out of the lerp.
        ArmEndOffset.z = ArmStartPos.z; 
		soothingBehavior = BabyObject.GetComponent<HittingBehavior>();

		soothingBehavior.AttachedToScene = this; // used to plays sounds when soothing
        LadyBack.renderer.material.mainTexture.wrapMode = TextureWrapMode.Clamp;
        LadyArm.renderer.material.mainTexture.wrapMode = TextureWrapMode.Clamp;
	}

	public void OnHit()
	{
        if (washitOnce == false)
        {
            // The first hit only starts the crossfade into the third music layer.
            GameObject.Find("SceneManager").GetComponent<SceneManager>().PlayThirdMusic(); 
            washitOnce = true;
        }
        // The swing lasts until the curve's last key.
        HitTimer.Start(SceneManager.CurveEndTime(HittingMovement));   
	}

	// Update is called once per frame
	void Update () {
        HitTimer.Update(Time.deltaTime);
        nextSceneTimer.Update(Time.deltaTime);
		// IsTimeUp stops the timer from starting again after it ran, so the scene change is queued
		// once.
		if(soothingBehavior.IsBabyDead && !nextSceneTimer.IsActive && !nextSceneTimer.IsTimeUp)
		{
            Debug.Log("Baby is dead");
            nextSceneTimer.Start(NextSceneCooldown, Manager.NextScene);
		}

        if (HitTimer.IsActive)
        {
            LadyArm.transform.position = Vector3.Lerp(ArmStartPos, ArmStartPos + ArmEndOffset, HittingMovement.Evaluate(HitTimer.ElapsedTime));
            Vector3 pos = LadyArm.transform.position;
            // The arm's depth is forced back to its start so it keeps its draw order against
            // LadyBack.
            pos.z = ArmStartPos.z; 
            LadyArm.transform.position = pos;
        }
	}
	

	public override void BeginScene()
	{
		BabyObject.SetActive(true);
		PlayerScript.gameObject.SetActive(false);
	}

	public override void EndScene()
	{
        PlayerScript.gameObject.SetActive(true);
        BabyObject.SetActive(false);
	}

    public override void PlayerTouchesRightSide()
    {

    }

    public override bool HasNextArea()
    {
        return false;
    }
}
