// Element-tool icons, by the name of their field in SpriteScriptableObject.
public enum ElementType
{
    anyRowColumnBomb,
    TLBomb,
    fiveBomb
}
