// The in-level tools.
public enum M_Tool_Type
{
    Hammer,
    FlyBroom,
    MagicCap
}
