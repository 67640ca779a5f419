using UnityEngine;

// Plays the game's sounds.
public class LevelSounds : MonoBehaviour
{
    public static LevelSounds Instance;

    [SerializeField] private AudioSource audioSource;
    // One clip a M_AudioName, in its order.
    [SerializeField] private AudioClip[] clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlayAudio(M_Functions.M_AudioName audioName)
    {
        audioSource.PlayOneShot(clips[(int)audioName]);
    }
}
