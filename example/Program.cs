/*
 * Runs the game's canvas scripts from the command line. Main sets up a camera and the LevelSounds
 * object, and Open puts up the canvas named by args[0] and reports how many arguments it used.
 * Each later argument is a click that Click sends by reflection to the newest canvas with a
 * matching public method. Game time runs for stepSeconds after opening and after every click, and
 * Show then prints the visible UI of every canvas and the saved data. Exit code 2 means no
 * arguments, 1 a click nothing could take, 0 all clicks handled.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Plays the engine's part and no more: makes the scene, opens the named canvas from its prefab as the game
// does, runs frames, then clicks the named buttons one by one, printing what the player sees and what is saved.
public static class Program
{
    /// <summary>
    /// Game time run after opening and after each click. The NewTween animations here take 0.2 s
    /// each, so a chain of three ends at 0.6 s, well inside this.
    /// </summary>
    const float stepSeconds = 3f;

    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: privacy|daily|moretool TOOL|tool ELEMENTTOOL|health|coin [Handler[:int] ...]");
            return 2;
        }
        new GameObject("Main Camera").AddComponent<Camera>();
        // Made before any canvas, so Awake sets LevelSounds.Instance before a canvas script plays
        // a sound.
        Object.Instantiate(LevelSoundsPrefab.Build());
        // For the arguments tool TL X, Open returns 2: the header names "tool TL", and X is the
        // first click.
        int clicks = Open(args);
        EngineLoop.Run(stepSeconds);
        Show("opening " + string.Join(" ", args.Take(clicks)));
        foreach (string click in args.Skip(clicks))
        {
            // The first click that no canvas takes ends the run with code 1, and later clicks are
            // not tried.
            if (!Click(click))
                return 1;
            Show(click);
        }
        return 0;
    }

    // Opens the canvas as the map or level scene would; returns where the clicks start in args.
    static int Open(string[] args)
    {
        switch (args[0])
        {
            case "privacy":
                Object.Instantiate(PrivacyCanvasPrefab.Build());
                return 1;
            case "daily":
                Object.Instantiate(DailyCheckCanvasPrefab.Build()).GetComponent<DailyCheckCanvasManager>().initilization();
                return 1;
            case "moretool":
                // The toolbar is built first so its ToolManager can be handed to the shop's
                // Initialize.
                ToolManager toolbar = Object.Instantiate(ToolbarPrefab.Build()).GetComponent<ToolManager>();
                // Enum.Parse throws on a name that is not an M_Tool_Type member, and a missing
                // args[1] throws before that.
                Object.Instantiate(GetMoreToolCanvasPrefab.Build()).GetComponent<GetMoreToolCanvas>().Initialize(Enum.Parse<M_Tool_Type>(args[1]), toolbar);
                return 2;
            case "tool":
                Object.Instantiate(LevelStartCanvasPrefab.Build());
                Object.Instantiate(PurchaseToolCanvasPrefab.Build()).GetComponent<PurchaseToolCanvasManager>().Initialize(Enum.Parse<M_ElementTool_Type>(args[1]));
                return 2;
            case "health":
                Object.Instantiate(PurchaseHealthCanvasPrefab.Build()).GetComponent<PurchaseHealthCanvasManager>().Initialize();
                return 1;
            case "coin":
                Object.Instantiate(PurchaseCoinCanvasPrefab.Build()).GetComponent<PurchaseCoinCanvasManager>().Initialize(null, null, null);
                return 1;
            default:
                // An unknown canvas name throws rather than returning an exit code.
                throw new ArgumentException("no such canvas: " + args[0]);
        }
    }

    // Sends "Handler" or "Handler:int" to the newest live canvas that has that handler.
    static bool Click(string click)
    {
        string[] parts = click.Split(':');
        // "Handler:2" gives the name Handler and one boxed int 2. A plain name gives no arguments,
        // and a non-number after a colon makes int.Parse throw.
        object[] arguments = parts.Skip(1).Select(argument => (object)int.Parse(argument)).ToArray();
        foreach (GameObject root in EngineLoop.Roots.Reverse())
        {
            foreach (MonoBehaviour script in root.GetComponents<MonoBehaviour>())
            {
                // GetMethod with types finds only a public method whose parameters are exactly the
                // given ints, so a private handler or one with other parameters is skipped.
                var handler = script.GetType().GetMethod(parts[0], arguments.Select(argument => argument.GetType()).ToArray());
                if (handler == null)
                    continue;
                Console.WriteLine($"> {root.name}: {click}");
                handler.Invoke(script, arguments);
                EngineLoop.Run(stepSeconds);
                return true;
            }
        }
        Console.WriteLine($"no live canvas has {click}");
        return false;
    }

    static void Show(string step)
    {
        Console.WriteLine($"== after {step}");
        // Only roots with a Canvas are printed, so the camera and LevelSounds are left out.
        foreach (GameObject root in EngineLoop.Roots.Where(root => root.GetComponent<Canvas>() != null))
        {
            Console.WriteLine(root.name);
            ShowChildren(root.transform, "  ");
        }
        Console.WriteLine("banner ad: " + (AdsManager.GetInstance().bannerShown ? "shown" : "hidden"));
        Console.WriteLine($"saved: gold {M_GameData.GetPlayerGold()}, hearts {M_GameData.getHeart()}, tools "
            + string.Join(" ", Enum.GetValues<M_Tool_Type>().Select(tool => $"{tool} {M_GameData.GetToolNumber(tool)}")) + ", element tools "
            + string.Join(" ", Enum.GetValues<M_ElementTool_Type>().Select(tool => $"{tool} {M_GameData.GetElementToolNumber(tool)}"))
            + $", daily bonus ID {M_GameData.GetDailyBonusID()}, privacy agreed {M_GameData.GetShowPrivacyAgreement()}");
        Console.WriteLine("map: daily check finished " + MapSceneStatus.GetFinishDailyCheck());
    }

    // Each active child's path, text (marked when coloured), icon and button state.
    static void ShowChildren(Transform parent, string path)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject child = parent.GetChild(i).gameObject;
            // An inactive child is skipped with its whole subtree, since the recursion below is
            // never reached for it.
            if (!child.activeInHierarchy)
                continue;
            Text text = child.GetComponent<Text>();
            Image image = child.GetComponent<Image>();
            Button button = child.GetComponent<Button>();
            // For example, a white Text reading Day 1 prints "Day 1" and a non-white one adds
            // coloured. An Image whose alpha is below 1 adds faded, and a Button whose
            // interactable is false shows as grey button.
            string seen = (text != null ? $" \"{text.text}\"" + (text.color.Equals(Color.white) ? "" : " coloured") : "")
                + (image != null && image.sprite != null ? $" [{image.sprite.name}]" + (image.color.a < 1 ? " faded" : "") : "")
                + (button != null ? (button.interactable ? " (button)" : " (grey button)") : "");
            // A child with nothing to show prints no line, but its children still print under its
            // path.
            if (seen != "")
                Console.WriteLine(path + child.name + ":" + seen);
            ShowChildren(child.transform, path + child.name + "/");
        }
    }
}
