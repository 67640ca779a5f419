// Stand-in for UnityEngine.UI.Text: shows a string in a colour.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color = Color.white;
    }
}
