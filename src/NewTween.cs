/*
 * The in-animation snaps the scale to zero and, after the given delay, grows it to one with an
 * overshoot. The out-animation shrinks from whatever scale it has.
 */
using DG.Tweening;
using UnityEngine;

// Scales its element in from 0 and out to 0.
public class NewTween : MonoBehaviour
{
    public float duration = 0.2f;

    public void PlayInAnimation(float delay = 0)
    {
        transform.localScale = Vector3.zero;
        transform.DOScale(Vector3.one, duration).SetEase(Ease.OutBack).SetDelay(delay);
    }

    public void PlayOutAnimation()
    {
        transform.DOScale(Vector3.zero, duration).SetEase(Ease.InBack);
    }
}
