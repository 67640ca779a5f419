using UnityEngine;

// The element-tool shop's prefab, laid out as the in-level tool shop.
public static class PurchaseToolCanvasPrefab
{
    public static GameObject Build()
    {
        return GetMoreToolCanvasPrefab.Build("PurchaseToolCanvas", typeof(PurchaseToolCanvasManager));
    }
}
