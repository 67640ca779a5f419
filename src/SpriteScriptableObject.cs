using UnityEngine;

// The reward and tool icons, one field each, looked up by the field's name.
public class SpriteScriptableObject : ScriptableObject
{
    public Sprite money;
    public Sprite single;
    public Sprite oneColumn;
    public Sprite all;
    public Sprite anyRowColumnBomb;
    public Sprite TLBomb;
    public Sprite fiveBomb;

    public object getFieldValue(string fieldName)
    {
        return GetType().GetField(fieldName).GetValue(this);
    }
}
