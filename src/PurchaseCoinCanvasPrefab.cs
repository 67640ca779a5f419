/*
 * Builds the coin shop: five pack buttons, each with a price Text passed to the manager as
 * normalItemList, so prices[0] belongs to pack1. The loading overlay sits under the canvas beside
 * the window, and only the close button scales in.
 */
using UnityEngine;
using UnityEngine.UI;
using static PrefabBuilder;

// The coin shop's prefab: five coin packs with their prices.
public static class PurchaseCoinCanvasPrefab
{
    public static GameObject Build()
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = ShopCanvas("PurchaseCoinCanvas", typeof(PurchaseCoinCanvasManager), out Image shade, out GameObject window);
            ((RectTransform)window.transform).sizeDelta = new Vector2(900, 1200);
            Text[] prices = new Text[5];
            for (int i = 0; i < prices.Length; i++)
                prices[i] = Label(Button(window.transform, "pack" + (i + 1)).transform, "price");
            GameObject loading = UI(canvas.transform, "loading", typeof(Image));
            Label(loading.transform, "text");
            Wire(canvas.GetComponent<PurchaseCoinCanvasManager>(), ("shade", shade), ("window", window), ("normalItemList", prices), ("loading", loading));
            Wire(canvas.GetComponent<AnimationPlayOrder>(), ("tweens", new[] { Button(window.transform, "closeButton") }));
            return canvas;
        });
    }
}
