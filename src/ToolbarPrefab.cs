using UnityEngine;
using static PrefabBuilder;

// The in-level toolbar's prefab: a count for each tool.
public static class ToolbarPrefab
{
    public static GameObject Build()
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = UI(null, "Toolbar", typeof(Canvas), typeof(ToolManager));
            Wire(canvas.GetComponent<ToolManager>(), ("toolNumbers", Labels(canvas.transform, typeof(M_Tool_Type))));
            return canvas;
        });
    }
}
