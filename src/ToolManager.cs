using UnityEngine;
using UnityEngine.UI;

// The in-level toolbar: how many of each tool the player has.
public class ToolManager : MonoBehaviour
{
    // One Text a M_Tool_Type, in its order.
    [SerializeField] private Text[] toolNumbers;

    void Start()
    {
        ReFillTool();
    }

    public void ReFillTool()
    {
        for (int i = 0; i < toolNumbers.Length; i++)
            toolNumbers[i].text = M_GameData.GetToolNumber((M_Tool_Type)i).ToString();
    }
}
