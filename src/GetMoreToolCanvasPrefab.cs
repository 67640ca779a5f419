/*
 * Builds the in-level tool shop's prefab. The two-argument Build also serves
 * PurchaseToolCanvasPrefab, so both shop scripts must carry every field it wires.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using static PrefabBuilder;

// The in-level tool shop's prefab.
public static class GetMoreToolCanvasPrefab
{
    public static GameObject Build()
    {
        return Build("GetMoreToolCanvas", typeof(GetMoreToolCanvas));
    }

    // The layout the two tool shops share; manager is the shop's script.
    internal static GameObject Build(string name, Type manager)
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = ShopCanvas(name, manager, out Image shade, out GameObject window);
            // GetComponent<MonoBehaviour> finds the shop script, because Canvas is not a
            // MonoBehaviour in Unity and the script is added before AnimationPlayOrder.
            Wire(canvas.GetComponent<MonoBehaviour>(), ("toolName", Label(window.transform, "name")), ("number", Label(window.transform, "number")),
                ("description", Label(window.transform, "description")), ("icon", UI(window.transform, "icon", typeof(Image)).GetComponent<Image>()),
                ("showPrice", Label(window.transform, "price")), ("SpriteAsset", SpriteScriptableObjectAsset.Build()), ("shade", shade),
                ("window", window), ("PurchaseCoinCanvasPrefab", PurchaseCoinCanvasPrefab.Build()));
            // Purchase and then close scale in, the second starting 0.2 s after the first.
            Wire(canvas.GetComponent<AnimationPlayOrder>(), ("tweens", new[] { Button(window.transform, "purchaseButton"), Button(window.transform, "closeButton") }));
            return canvas;
        });
    }
}
