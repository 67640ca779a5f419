// Named ids of the language table.
public enum LanguageText
{
    Goals_BottleCandy = 20050
}
