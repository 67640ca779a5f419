// Stand-in for UnityEngine.Screen: a fixed phone screen.
namespace UnityEngine
{
    public static class Screen
    {
        public static int height => 1920;
    }
}
