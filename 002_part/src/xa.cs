using UnityEngine;

/// <summary>
/// The game's shared input and movement state: the arrow keys or A/D are read each frame, and the
/// player's half box and the camera's half width are kept for the Player's checks.
/// </summary>
public class xa : MonoBehaviour {

    public static bool isLeft, isRight;
    public static bool blockedLeft, blockedRight;
    public static int facingDir;
    public static bool alive;
    public static float playerHitboxX, playerHitboxY;
    // half the camera's visible width
    public static float orthSizeX;

    void Start()
    {
        Transform player = GameObject.FindGameObjectWithTag("Player").transform;
        playerHitboxX = player.localScale.x / 2;
        playerHitboxY = player.localScale.y / 2;
    }

    void Update()
    {
        isLeft = Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A);
        isRight = Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D);
        orthSizeX = Camera.mainCamera.orthographicSize * Screen.width / Screen.height;
    }
}
