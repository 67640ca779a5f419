// Stand-in for UnityEngine.Canvas: the root of a UI, with the camera it renders for.
namespace UnityEngine
{
    public class Canvas : Component
    {
        public Camera worldCamera;
    }
}
