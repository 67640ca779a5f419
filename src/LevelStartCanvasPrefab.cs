using UnityEngine;
using static PrefabBuilder;

// The level-start canvas's prefab: a count for each element tool.
public static class LevelStartCanvasPrefab
{
    public static GameObject Build()
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject canvas = UI(null, "LevelStartCanvas", typeof(Canvas), typeof(LevelStartCanvasManager));
            Wire(canvas.GetComponent<LevelStartCanvasManager>(), ("elementToolNumbers", Labels(canvas.transform, typeof(M_ElementTool_Type))));
            return canvas;
        });
    }
}
