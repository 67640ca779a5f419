// Stand-in for Spine's SkeletonAnimation (Spine.Unity): a skeleton whose animation state is kept but not drawn.
namespace Spine.Unity
{
    public class SkeletonAnimation : UnityEngine.MonoBehaviour
    {
        public AnimationState state { get; } = new AnimationState();
    }
}
