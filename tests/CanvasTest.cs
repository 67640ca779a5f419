using System;
using System.IO;
using DG.Tweening;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts each test as the example starts the game: its own saved data, an empty scene with the main camera
// and the sounds, in English.
public abstract class CanvasTest : IDisposable
{
    private readonly string savedData = Path.GetTempFileName();

    protected CanvasTest()
    {
        PlayerPrefs.filePath = savedData;
        Application.systemLanguage = SystemLanguage.English;
        MapSceneStatus.SetFinishDailyCheck(false);
        foreach (GameObject root in EngineLoop.Roots)
            Object.Destroy(root);
        DOTween.KillAll();
        new GameObject("Main Camera").AddComponent<Camera>();
        Object.Instantiate(LevelSoundsPrefab.Build());
    }

    public void Dispose()
    {
        File.Delete(savedData);
    }

    protected static T Open<T>(GameObject prefab)
    {
        return Object.Instantiate(prefab).GetComponent<T>();
    }

    // Runs frames until the canvases' animations are over.
    protected static void Frames()
    {
        EngineLoop.Run(3f);
    }

    protected static string TextOf(Component canvas, string path)
    {
        return Find(canvas, path).GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static GameObject Find(Component canvas, string path)
    {
        Transform found = canvas.transform;
        foreach (string name in path.Split('/'))
        {
            int i = 0;
            while (found.GetChild(i).gameObject.name != name)
                i++;
            found = found.GetChild(i);
        }
        return found.gameObject;
    }

    protected static bool Live(string name)
    {
        return GameObject.Find(name) != null;
    }
}
