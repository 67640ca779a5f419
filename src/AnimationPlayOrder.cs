using UnityEngine;

// Plays the in-animations of a canvas's elements one after another, and their out-animations.
public class AnimationPlayOrder : MonoBehaviour
{
    [SerializeField] private NewTween[] tweens;

    public void PlayStartAnimation()
    {
        float delay = 0;
        foreach (NewTween tween in tweens)
        {
            tween.PlayInAnimation(delay);
            delay += tween.duration;
        }
    }

    public void PlayEndAnimation()
    {
        foreach (NewTween tween in tweens)
            tween.PlayOutAnimation();
    }
}
