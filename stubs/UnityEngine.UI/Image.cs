// Stand-in for UnityEngine.UI.Image: shows a sprite in a colour.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = Color.white;

        // The blank placeholder sprites carry no size, so the element keeps its own.
        public void SetNativeSize()
        {
        }
    }
}
