// The kinds of daily check-in reward. DailyCheckCanvasManager maps rate slot i to i + 1, and a tool reward to
// M_Tool_Type by subtracting 2.
public enum BonusType
{
    Gold = 1,
    Tool_Hammer,
    Tool_Broom,
    Tool_Hat
}
