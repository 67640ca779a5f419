// Stand-in for DOTween's Tween: after its delay it takes its start value, then moves to its end value along
// its ease over its duration, and calls OnComplete at the end.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// DOTween's Ease has many more curves; only these three exist here.
    /// </summary>
    public enum Ease
    {
        OutQuad,
        OutBack,
        InBack
    }

    /// <summary>
    /// Unlike DOTween's Tween, this has no loops, pausing or other callbacks beyond OnComplete.
    /// </summary>
    public class Tween
    {
        readonly float duration;
        readonly Action start;
        readonly Action<float> apply;
        internal Ease ease = Ease.OutQuad;
        internal float delay;
        internal TweenCallback onComplete;
        float elapsed;
        bool started;

        internal Tween(float duration, Action start, Action<float> apply)
        {
            this.duration = duration;
            this.start = start;
            this.apply = apply;
        }

        internal bool Step(float deltaTime)
        {
            elapsed += deltaTime;
            if (elapsed < delay)
                return false;
            if (!started)
            {
                started = true;
                start();
            }
            float t = duration > 0 ? Math.Min(1f, (elapsed - delay) / duration) : 1f;
            apply(Evaluate(t));
            if (t < 1f)
                return false;
            onComplete?.Invoke();
            return true;
        }

        float Evaluate(float t)
        {
            const float overshoot = 1.70158f;
            switch (ease)
            {
                case Ease.OutBack:
                    t -= 1;
                    return t * t * ((overshoot + 1) * t + overshoot) + 1;
                case Ease.InBack:
                    return t * t * ((overshoot + 1) * t - overshoot);
                default:
                    return t * (2 - t);
            }
        }
    }
}
