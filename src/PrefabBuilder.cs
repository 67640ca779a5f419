using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds the prefabs in code, in place of Unity's prefab files: UI objects with their components and children,
// and serialized fields set by name, as Unity's serializer does.
public static class PrefabBuilder
{
    // A UI object under parent (null for a canvas).
    public static GameObject UI(Transform parent, string name, params Type[] components)
    {
        GameObject gameObject = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        gameObject.transform.parent = parent;
        return gameObject;
    }

    // A shop's canvas with its script and AnimationPlayOrder: a dark shade, and the window over it.
    public static GameObject ShopCanvas(string name, Type manager, out Image shade, out GameObject window)
    {
        GameObject canvas = UI(null, name, typeof(Canvas), manager, typeof(AnimationPlayOrder));
        shade = UI(canvas.transform, "shade", typeof(Image)).GetComponent<Image>();
        shade.color = new Color(0, 0, 0);
        window = UI(canvas.transform, "window", typeof(Image));
        return canvas;
    }

    public static Text Label(Transform parent, string name)
    {
        return UI(parent, name, typeof(Text)).GetComponent<Text>();
    }

    // One Label for each name of enumType, in its order.
    public static Text[] Labels(Transform parent, Type enumType)
    {
        return Enum.GetNames(enumType).Select(name => Label(parent, name)).ToArray();
    }

    // A button that scales in and out with its canvas's AnimationPlayOrder.
    public static NewTween Button(Transform parent, string name)
    {
        return UI(parent, name, typeof(Image), typeof(Button), typeof(NewTween)).GetComponent<NewTween>();
    }

    public static void Wire(object target, params (string field, object value)[] fields)
    {
        foreach ((string field, object value) in fields)
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}
