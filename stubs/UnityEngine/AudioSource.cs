// Stand-in for UnityEngine.AudioSource: it plays nothing and only reports, on the console, what it plays.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound: " + clip.name);
    }
}
