using UnityEngine;
using UnityEngine.UI;

// The level-start canvas: how many of each element tool the player has.
public class LevelStartCanvasManager : MonoBehaviour
{
    // One Text a M_ElementTool_Type, in its order.
    [SerializeField] private Text[] elementToolNumbers;

    void Start()
    {
        for (int i = 0; i < elementToolNumbers.Length; i++)
            Reset((M_ElementTool_Type)i);
    }

    public void Reset(M_ElementTool_Type type)
    {
        elementToolNumbers[(int)type].text = M_GameData.GetElementToolNumber(type).ToString();
    }
}
