/*
 * Checks the daily check-in canvas: what the rewards show and pay when claimed, how claimed days
 * are coloured and ticked, how a whole week of claims fills nine bonus slots and wraps back to the
 * first day, and that closing the canvas sets the finished flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyCheckCanvasTests : CanvasTest
{
    private static DailyCheckCanvasManager OpenDaily()
    {
        DailyCheckCanvasManager daily = Open<DailyCheckCanvasManager>(DailyCheckCanvasPrefab.Build());
        daily.initilization();
        Frames();
        return daily;
    }

    private static Transform[] Rewards(DailyCheckCanvasManager daily)
    {
        Transform rewards = Find(daily, "confirm/rewards").transform;
        return Enumerable.Range(0, rewards.childCount).Select(rewards.GetChild).ToArray();
    }

    [Fact]
    public void FirstClaimGivesGoldAndCloseFinishesTheCheck()
    {
        DailyCheckCanvasManager daily = OpenDaily();
        Transform reward = Assert.Single(Rewards(daily));
        Assert.Equal("money", reward.GetComponentInChildren<Image>().sprite.name);
        // Substring(1) drops the label's leading character, so only the digits are parsed and
        // compared with the 40 to 79 range.
        int gold = int.Parse(reward.GetComponentInChildren<Text>().text.Substring(1));
        Assert.InRange(gold, 40, 79);

        // From the empty saved data the bonus id goes from 0 to 1, which should colour day 1 and
        // show the big check.
        daily.ClickClaimPrize();
        Frames();
        Assert.Equal(gold, M_GameData.GetPlayerGold());
        Assert.Equal(1, M_GameData.GetDailyBonusID());
        Assert.NotEqual(Color.white, Find(daily, "panel/day1").GetComponent<Text>().color);
        Assert.True(Find(daily, "panel/bigCheck").activeInHierarchy);

        // Closing, not claiming, is what should set the finished flag that the CanvasTest
        // constructor clears.
        daily.ClickCloseBtn();
        Frames();
        Assert.False(Live("DailyCheckCanvas(Clone)"));
        Assert.True(MapSceneStatus.GetFinishDailyCheck());
    }

    [Fact]
    public void AWeekOfClaimsGivesGoldThenAHammerThenDrawsAndThreeOnTheLastDay()
    {
        // Sprite names by BonusType value, so the icon each reward showed can be matched with the
        // type saved for its slot.
        string[] icons = { "", "money", "single", "oneColumn", "all" };
        int golds = 0;
        for (int day = 0; day < 7; day++)
        {
            DailyCheckCanvasManager daily = OpenDaily();
            string[] shown = Rewards(daily).Select(reward => reward.GetComponentInChildren<Image>().sprite.name).ToArray();
            Assert.Equal(day == 6 ? 3 : 1, shown.Length);
            daily.ClickClaimPrize();
            Frames();
            daily.ClickCloseBtn();
            Frames();
            for (int i = 0; i < shown.Length; i++)
            {
                // Slots follow the order the rewards were shown: days 0 to 5 use slots 0 to 5 and
                // day 6's three rewards use slots 6, 7 and 8, which is why nine slots are checked
                // below.
                BonusType type = M_GameData.GetBonusTypes(day + i);
                Assert.InRange(type, BonusType.Gold, BonusType.Tool_Hat);
                Assert.Equal(icons[(int)type], shown[i]);
                golds += type == BonusType.Gold ? 1 : 0;
            }
        }
        Assert.Equal(BonusType.Gold, M_GameData.GetBonusTypes(0));
        Assert.Equal(BonusType.Tool_Hammer, M_GameData.GetBonusTypes(1));
        // Seven claims bring the bonus id back to 0, ready for a new week.
        Assert.Equal(0, M_GameData.GetDailyBonusID());
        // Each gold reward lies in 40 to 79, so with, say, 4 gold slots the total must lie in 160
        // to 316.
        Assert.InRange(M_GameData.GetPlayerGold(), 40 * golds, 79 * golds);
        // A tool's bonus type is its M_Tool_Type value plus 2; since tool counts start at 0 in
        // empty data, each count must equal how many of the nine slots drew that tool.
        foreach (M_Tool_Type tool in new[] { M_Tool_Type.Hammer, M_Tool_Type.FlyBroom, M_Tool_Type.MagicCap })
            Assert.Equal(Enumerable.Range(0, 9).Count(slot => M_GameData.GetBonusTypes(slot) == (BonusType)((int)tool + 2)), M_GameData.GetToolNumber(tool));
    }

    [Fact]
    public void DaysAlreadyCheckedAreColouredAtStart()
    {
        // A bonus id of 3 marks days 1 to 3 as claimed: they should be coloured and ticked, while
        // days 4 to 7 stay white with no check.
        M_GameData.SetDailyBonusID(3);
        DailyCheckCanvasManager daily = OpenDaily();
        for (int day = 1; day <= 7; day++)
        {
            Assert.Equal(day > 3, Find(daily, "panel/day" + day).GetComponent<Text>().color.Equals(Color.white));
            Assert.Equal(day <= 3, Find(daily, "panel/gift" + day + "/check").activeInHierarchy);
        }
    }
}
