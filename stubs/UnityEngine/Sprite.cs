// Stand-in for UnityEngine.Sprite: a piece of art, known here by its name only.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
