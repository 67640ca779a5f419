// Stand-in for UnityEngine.ScriptableObject: a data asset.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
