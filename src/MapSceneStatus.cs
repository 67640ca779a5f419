// What the map scene reads when it comes back.
public static class MapSceneStatus
{
    private static bool finishDailyCheck;

    public static bool GetFinishDailyCheck()
    {
        return finishDailyCheck;
    }

    public static void SetFinishDailyCheck(bool finish)
    {
        finishDailyCheck = finish;
    }
}
