/*
 * Builds the heart shop: a purchase button holding a coin icon and a price, an ads button labelled
 * +1, and a description. The three two-entry arrays pair by index: greenButton, the green text
 * colour and coin at 0, and greyButton, the grey colour and greyCoin at 1. Purchase, ads and close
 * scale in at 0, 0.2 and 0.4 s.
 */
using UnityEngine;
using UnityEngine.UI;
using static PrefabBuilder;

// The heart shop's prefab.
public static class PurchaseHealthCanvasPrefab
{
    public static GameObject Build()
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = ShopCanvas("PurchaseHealthCanvas", typeof(PurchaseHealthCanvasManager), out Image shade, out GameObject window);
            ((RectTransform)window.transform).sizeDelta = new Vector2(900, 800);
            Text description = Label(window.transform, "description");
            NewTween purchaseButton = Button(window.transform, "purchaseButton");
            UI(purchaseButton.transform, "coin", typeof(Image));
            UI(purchaseButton.transform, "price", typeof(Text), typeof(CustomOutline));
            NewTween adsButton = Button(window.transform, "adsButton");
            // Only the ads label gets its text here; the price text is left empty.
            UI(adsButton.transform, "label", typeof(Text), typeof(CustomOutline)).GetComponent<Text>().text = "+1";
            Wire(canvas.GetComponent<PurchaseHealthCanvasManager>(), ("shade", shade), ("window", window), ("purchaseButton", purchaseButton.gameObject),
                ("buttonBackground", new[] { new Sprite { name = "greenButton" }, new Sprite { name = "greyButton" } }), ("description", description),
                ("PurchaseCoinCanvasPrefab", PurchaseCoinCanvasPrefab.Build()), ("buttonTextColor", new[] { new Color(0.1f, 0.5f, 0.1f), new Color(0.4f, 0.4f, 0.4f) }),
                ("buttonCoinIcon", new[] { new Sprite { name = "coin" }, new Sprite { name = "greyCoin" } }), ("adsButton", adsButton.gameObject));
            Wire(canvas.GetComponent<AnimationPlayOrder>(), ("tweens", new[] { purchaseButton, adsButton, Button(window.transform, "closeButton") }));
            return canvas;
        });
    }
}
