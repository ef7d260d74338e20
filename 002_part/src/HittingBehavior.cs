/*
 * Plays the baby's crying and handles hits on the space key. Each hit calls the scene's OnHit,
 * starts a cooldown, raises the base volume and restarts the volume curve. Until the curve ends,
 * the volume follows BabyVolume scaled by that base volume. After MaxHits hits, IsBabyDead is true
 * and the crying fades out.
 */
using UnityEngine;

public class HittingBehavior : MonoBehaviour 
{

    public AudioSource BabyCrying;
    public AudioSource HittingSound;


    public float HitCooldown = 1.0f;


    /// <summary>
    /// Four hits match the four entries of BabySoundStartTimes. CurrentHits indexes that array only
    /// while it is below MaxHits, because Update returns earlier once it gets there.
    /// </summary>
    private int MaxHits        = 4;
    private int CurrentHits    = 0;
    private Timer hitTimer     = new Timer();

    private bool CanHit        = true;
    /// <summary>
    /// Starting high means the first frames use the flat base volume, unless the curve runs past
    /// 100 seconds.
    /// </summary>
    private float sinceLastHit = 100.0f;

    public float BabyStartVolume     = 0.3f;
    public float HitVolumeIncrement  = 0.25f;
    public float[] BabySoundStartTimes = new float[4];
    
    private float audioVolume;
 
    public AnimationCurve BabyVolume;
    

    [HideInInspector]
    public SoothingScene AttachedToScene;

    public bool IsBabyDead
    {
        get
        {
            return CurrentHits == MaxHits;
        }
    }


   

    void Start()
    {
        audioVolume = BabyStartVolume; 
        BabyCrying = GetComponent<AudioSource>();
        HittingSound.Stop();
    }

	// Update is called once per frame
	void Update () 
    {
        sinceLastHit += Time.deltaTime;
        if (CurrentHits == MaxHits)
        {
            // Fades at 2 per second, so a volume of 1.0 is silent after 0.5 s.
            BabyCrying.volume -= 2.0f * Time.deltaTime;
            return;
        }


        hitTimer.Update(Time.deltaTime);

        if (sinceLastHit > SceneManager.CurveEndTime(BabyVolume))
        {
            BabyCrying.volume = audioVolume;
        }
        else
        {
            // Example: after two hits audioVolume is 0.3 + 0.25 × 2 = 0.8, and a curve value of
            // 0.5 gives a volume of 0.4.
            BabyCrying.volume = audioVolume * BabyVolume.Evaluate(sinceLastHit);
        }

        if (BabyVolume.Evaluate(sinceLastHit) < 0.1f)
        {
            // While the curve stays below 0.1, the clip is pinned to the start time for the
            // current hit count on every frame.
            BabyCrying.time = BabySoundStartTimes[CurrentHits];
        }


        if (hitTimer.IsTimeUp)
        {
            // CanHit also controls the on-screen prompt in OnGUI.
            CanHit = true;
        }

        if (CanHit && Input.GetKeyDown(KeyCode.Space))
        {
            AttachedToScene.OnHit();
            HittingSound.Play();
            iTween.ShakePosition(Camera.mainCamera.gameObject, new Vector3(0.2f, 0.2f, 0.0f), 0.3f);
            CanHit = false;
            hitTimer.Start(HitCooldown);
            audioVolume += HitVolumeIncrement;
            sinceLastHit = 0.0f;
            CurrentHits++;
        }


	}

    void OnGUI()
    {
        if (CanHit)
        {
            GUIStyle style = new GUIStyle();
            style.fontSize = 30;
            GUI.Label(new Rect(150, 100, 150, 100), "Soothe the baby.", style);
        }
    }
}
