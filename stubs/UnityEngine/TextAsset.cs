// Stand-in for UnityEngine.TextAsset: a text file loaded as an asset.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }
}
