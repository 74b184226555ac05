// Stand-in for Unity's audio: no sound is played; clips, sources and the listener keep their state.
namespace UnityEngine
{
    public partial class AudioClip : Object
    {
        public float length = 1f;
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Stays true until Stop; in Unity a non-looping clip stops by itself.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
    }

    public partial class AudioListener : Behaviour
    {
        public static bool pause;
    }
}
