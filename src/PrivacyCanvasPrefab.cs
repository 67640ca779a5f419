/*
 * Builds the privacy canvas. PrivacyCanvasManager gets only the background, and the agree and
 * disagree buttons under it scale in through AnimationPlayOrder, disagree 0.2 s after agree.
 */
using UnityEngine;
using UnityEngine.UI;
using static PrefabBuilder;

// The privacy agreement canvas's prefab.
public static class PrivacyCanvasPrefab
{
    public static GameObject Build()
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = UI(null, "PrivacyCanvas", typeof(Canvas), typeof(PrivacyCanvasManager), typeof(AnimationPlayOrder));
            GameObject background = UI(canvas.transform, "background", typeof(Image));
            Wire(canvas.GetComponent<PrivacyCanvasManager>(), ("background", background.transform));
            Wire(canvas.GetComponent<AnimationPlayOrder>(), ("tweens", new[] { Button(background.transform, "agreeButton"), Button(background.transform, "disagreeButton") }));
            return canvas;
        });
    }
}
