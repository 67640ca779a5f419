/*
 * Builds two prefabs: a reward template with an effect animation, a count and an image, and the
 * daily check-in canvas, whose DailyCheckCanvasManager gets its serialized fields set by name
 * through Wire. The canvas holds seven day labels, seven gift images each with a check mark, a big
 * check and a close button. It also holds a hidden confirm panel whose claim button scales in
 * through AnimationPlayOrder; the template and the panel's rewards child are handed over as
 * toolPrefab and toolParent.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using static PrefabBuilder;

// The daily check-in canvas's prefab, and the prefab of a reward it shows.
public static class DailyCheckCanvasPrefab
{
    public static GameObject Build()
    {
        GameObject toolPrefab = EngineLoop.Prefab(() =>
        {
            GameObject tool = UI(null, "Tool");
            UI(tool.transform, "effect", typeof(SkeletonAnimation));
            UI(tool.transform, "count", typeof(Text));
            UI(tool.transform, "image", typeof(Image));
            return tool;
        });
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = UI(null, "DailyCheckCanvas", typeof(Canvas), typeof(DailyCheckCanvasManager));
            Image shade = UI(canvas.transform, "shade", typeof(Image)).GetComponent<Image>();
            shade.color = new Color(0, 0, 0);
            GameObject panel = UI(canvas.transform, "panel", typeof(Image));
            // One sprite object is shared by all seven check marks and the big check.
            Sprite check = new Sprite { name = "check" };
            GameObject[] days = new GameObject[7];
            GameObject[] gifts = new GameObject[7];
            for (int i = 0; i < 7; i++)
            {
                days[i] = UI(panel.transform, "day" + (i + 1), typeof(Text));
                days[i].GetComponent<Text>().text = "Day " + (i + 1);
                gifts[i] = UI(panel.transform, "gift" + (i + 1), typeof(Image));
                // Four gifts to a row, 150 apart: gift 1 sits at (-225, 200) and gift 4 at (225,
                // 200), gift 5 starts the second row at (-225, -50), and gift 7 ends it at (75,
                // -50).
                gifts[i].transform.localPosition = new Vector3(150 * (i % 4) - 225, 200 - 250 * (i / 4), 0);
                UI(gifts[i].transform, "check", typeof(Image)).GetComponent<Image>().sprite = check;
            }
            GameObject bigCheck = UI(panel.transform, "bigCheck", typeof(Image));
            bigCheck.GetComponent<Image>().sprite = check;
            NewTween closeButton = Button(panel.transform, "closeButton");
            closeButton.transform.localScale = Vector3.zero;
            GameObject confirm = UI(canvas.transform, "confirm", typeof(Image), typeof(AnimationPlayOrder));
            confirm.GetComponent<Image>().color = new Color(0, 0, 0);
            // Inactive, so the printout skips it and everything under it until it is activated.
            confirm.SetActive(false);
            GameObject rewards = UI(confirm.transform, "rewards");
            Wire(confirm.GetComponent<AnimationPlayOrder>(), ("tweens", new[] { Button(confirm.transform, "claimButton") }));
            // Each name must match a field of DailyCheckCanvasManager exactly, since GetField
            // gives null for a misspelled one and Wire then throws. Both colours are non-white, so
            // texts given them print as coloured.
            Wire(canvas.GetComponent<DailyCheckCanvasManager>(), ("dateList", days), ("giftList", gifts), ("DailyCheckCanvas", panel),
                ("ConfirmCanvas", confirm), ("checkedText", new Color(1, 0.6f, 0.2f)), ("checkedGift", new Color(0.6f, 0.6f, 0.6f)),
                ("toolParent", rewards.transform), ("toolPrefab", toolPrefab), ("shade", shade), ("bigCheck", bigCheck),
                ("SpriteAsset", SpriteScriptableObjectAsset.Build()), ("closeBtn", closeButton.gameObject));
            return canvas;
        });
    }
}
