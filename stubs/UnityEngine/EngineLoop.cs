// Stand-in for Unity's player loop and asset loading, for the example and the tests to drive: runs frames of
// game time (Awake, Start, Update, coroutines, tweens) over the live objects, and builds prefab assets, which
// are not live.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float frameTime = 1f / 60;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static float time;
        internal static int quiet;

        // The live objects at the top of the scene, oldest first.
        public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null).ToArray();

        // Builds an asset: what build makes is kept out of the scene.
        public static GameObject Prefab(Func<GameObject> build)
        {
            int count = objects.Count;
            quiet++;
            GameObject asset = build();
            quiet--;
            objects.RemoveRange(count, objects.Count - count);
            return asset;
        }

        public static void Run(float seconds)
        {
            for (float end = time + seconds; time < end;)
            {
                time += frameTime;
                MonoBehaviour[] behaviours = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
                foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                foreach (MonoBehaviour behaviour in behaviours)
                    behaviour.Call("Update");
                foreach (MonoBehaviour behaviour in behaviours)
                    behaviour.RunCoroutines();
                DG.Tweening.DOTween.Update(frameTime);
            }
        }

        // Calls Awake on the live, active scripts of gameObject's hierarchy that have not had it.
        internal static void Wake(GameObject gameObject)
        {
            if (quiet > 0 || !objects.Contains(gameObject))
                return;
            foreach (MonoBehaviour behaviour in gameObject.Hierarchy().Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => !b.awoken).ToArray())
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
        }
    }
}
