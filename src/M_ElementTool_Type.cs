// The element tools bought before a level.
public enum M_ElementTool_Type
{
    oneColumnRow,
    TL,
    hexagram
}
