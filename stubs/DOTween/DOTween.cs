// Stand-in for DOTween (DG.Tweening.DOTween): a small working replacement whose tweens the EngineLoop runs.
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T value);

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        public static Tween To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float startValue = 0;
            return Add(new Tween(duration, () => startValue = getter(), eased => setter(startValue + (endValue - startValue) * eased)));
        }

        /// <summary>
        /// DOTween's KillAll returns how many tweens it killed and can complete them first; this
        /// one only drops them all.
        /// </summary>
        public static void KillAll() => tweens.Clear();

        internal static Tween Add(Tween tween)
        {
            tweens.Add(tween);
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.Step(deltaTime))
                    tweens.Remove(tween);
            }
        }
    }
}
