// One daily check-in reward: what it is and how many.
public class BonusData
{
    public BonusType Type;
    public int Count;
}
