// Stand-in for Unity's audio: clips are placeholders with a name and a length; sources keep their state.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake;
        public float time;
        float level = 1;
        bool playing, oneShot;

        // held between 0 and 1, as in Unity
        public float volume
        {
            get { return level; }
            set { level = Mathf.Clamp(value, 0, 1); }
        }

        public bool isPlaying { get { return playing && enabled && gameObject.activeInHierarchy; } }

        public void Play() { playing = clip != null; }

        public void Stop()
        {
            playing = false;
            time = 0;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject shot = new GameObject("One shot audio");
            shot.transform.position = position;
            AudioSource source = shot.AddComponent<AudioSource>();
            source.clip = clip;
            source.oneShot = true;
            source.Play();
        }

        void Awake()
        {
            if (playOnAwake) Play();
        }

        // a non-looping source stops when its clip has played
        void Update()
        {
            if (!playing) return;
            time += Time.deltaTime;
            if (time < clip.length) return;
            if (loop) { time -= clip.length; return; }
            Stop();
            if (oneShot) Destroy(gameObject);
        }
    }
}
