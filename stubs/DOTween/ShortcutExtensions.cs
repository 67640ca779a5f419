// Stand-in for DOTween's ShortcutExtensions: tweens of a Transform's scale and local position.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 startValue = default;
            return DOTween.Add(new Tween(duration, () => startValue = target.localScale, eased => target.localScale = startValue + (endValue - startValue) * eased));
        }

        /// <summary>
        /// DOTween's DOLocalMove also takes an optional snapping flag, which this stub lacks.
        /// </summary>
        public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 startValue = default;
            return DOTween.Add(new Tween(duration, () => startValue = target.localPosition, eased => target.localPosition = startValue + (endValue - startValue) * eased));
        }
    }
}
