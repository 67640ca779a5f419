// Stand-in for Spine's AnimationState: keeps each track's current animation and the ones queued after it.
using System.Collections.Generic;

namespace Spine
{
    public class AnimationState
    {
        public readonly Dictionary<int, List<string>> tracks = new Dictionary<int, List<string>>();

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            tracks[trackIndex] = new List<string> { animationName };
        }

        public void AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            if (!tracks.ContainsKey(trackIndex))
                tracks[trackIndex] = new List<string>();
            tracks[trackIndex].Add(animationName);
        }
    }
}
