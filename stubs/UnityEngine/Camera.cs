// Stand-in for UnityEngine.Camera: Camera.main is the first live, active camera.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        public static Camera main => EngineLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }
}
