// The game's shared names.
public static class M_Functions
{
    // The sounds that LevelSounds plays, one clip each.
    public enum M_AudioName
    {
        PopShow,
        PopEnd,
        SecretGift,
        UI_PushButton
    }
}
