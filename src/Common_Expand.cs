using System;
using System.Collections;
using UnityEngine;

// Shared helpers.
public static class Common_Expand
{
    // Calls action after delay seconds of game time, through behaviour's coroutine.
    public static void delayCall(MonoBehaviour behaviour, Action action, float delay)
    {
        behaviour.StartCoroutine(DelayCall(action, delay));
    }

    private static IEnumerator DelayCall(Action action, float delay)
    {
        yield return new WaitForSeconds(delay);
        action();
    }
}
