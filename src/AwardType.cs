// Reward icons, by the name of their field in SpriteScriptableObject.
public enum AwardType
{
    money,
    single,
    oneColumn,
    all
}
