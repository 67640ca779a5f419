// Stand-in for UnityEngine.MonoBehaviour: a script whose Awake, Start and Update the EngineLoop calls as Unity
// does, with coroutines that honour WaitForSeconds.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        readonly List<(IEnumerator routine, float resumeAt)> coroutines = new List<(IEnumerator, float)>();

        /// <summary>
        /// Unlike Unity, a yield of null from a routine started during Update resumes in that same
        /// frame, and deactivating the object pauses its coroutines instead of stopping them.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine, EngineLoop.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        internal void RunCoroutines()
        {
            foreach ((IEnumerator routine, float resumeAt) coroutine in coroutines.ToArray())
            {
                if (destroyed || EngineLoop.time < coroutine.resumeAt)
                    continue;
                coroutines.Remove(coroutine);
                StartCoroutine(coroutine.routine);
            }
        }

        internal void Call(string message)
        {
            if (!destroyed)
                GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null)?.Invoke(this, null);
        }
    }
}
