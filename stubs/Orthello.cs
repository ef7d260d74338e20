// Stand-in for the Orthello 2D sprites and iTween (global namespace, as in a Unity project).
using System;
using UnityEngine;

public class OTSprite : MonoBehaviour
{
    public bool flipHorizontal;

    // x and y of the transform
    public Vector2 position
    {
        get { return transform.position; }
        set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
    }
}

public class OTAnimatingSprite : OTSprite
{
    // the animation playing, or null
    public string animation;
    public bool looping;

    public void Play(string name) { animation = name; looping = false; }
    public void PlayLoop(string name) { animation = name; looping = true; }
    public void Stop() { animation = null; }
}

public class iTween : MonoBehaviour
{
    static System.Random random = new System.Random();
    Vector3 origin, amount;
    float timeLeft;

    // jitters the object within amount for time seconds, then puts it back
    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        iTween shake = target.AddComponent<iTween>();
        shake.origin = target.transform.position;
        shake.amount = amount;
        shake.timeLeft = time;
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0)
        {
            transform.position = origin;
            Destroy(this);
            return;
        }
        transform.position = origin + new Vector3(Jitter(amount.x), Jitter(amount.y), Jitter(amount.z));
    }

    static float Jitter(float range) { return (float)(random.NextDouble() * 2 - 1) * range; }
}
