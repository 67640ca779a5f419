// Stand-in for UnityEngine.UI.Button: whether it can be clicked. The example and the tests call a button's
// handler themselves.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }
}
