/*
 * Checks the heart shop: refilling the missing hearts at forty gold each, the banner ad shown
 * while the shop is open and hidden once it closes, and when the purchase and ad buttons are
 * greyed, including the ad cooldown that game time must run through.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HeartShopTests : CanvasTest
{
    private static PurchaseHealthCanvasManager OpenShop()
    {
        PurchaseHealthCanvasManager shop = Open<PurchaseHealthCanvasManager>(PurchaseHealthCanvasPrefab.Build());
        shop.Initialize();
        Frames();
        return shop;
    }

    private static bool Clickable(Component shop, string button)
    {
        return Find(shop, "window/" + button).GetComponent<Button>().interactable;
    }

    [Fact]
    public void BuyingFillsTheHeartsAtFortyGoldAHeart()
    {
        // Two of five hearts leave three to fill, so the price is 3 × 40 = 120 and 200 gold should
        // leave 80.
        M_GameData.setHeart(2);
        M_GameData.SetPlayerGold(200);
        PurchaseHealthCanvasManager shop = OpenShop();
        Assert.Equal("Refill +3 hearts", TextOf(shop, "window/description"));
        Assert.Equal("120", TextOf(shop, "window/purchaseButton/price"));
        Assert.True(AdsManager.GetInstance().bannerShown);

        shop.ClickPurchaseButton();
        Frames();
        Assert.Equal(5, M_GameData.getHeart());
        Assert.Equal(80, M_GameData.GetPlayerGold());
        Assert.False(Live("PurchaseHealthCanvas(Clone)"));
        Assert.False(AdsManager.GetInstance().bannerShown);
    }

    [Fact]
    public void ButtonsAreGreyWhenHeartsAreFullGoldIsShortOrTheAdCoolsDown()
    {
        // Empty saved data is expected to start with full hearts, so even 1000 gold buys nothing
        // and the ad is refused too.
        M_GameData.SetPlayerGold(1000);
        PurchaseHealthCanvasManager shop = OpenShop();
        Assert.False(Clickable(shop, "purchaseButton"));
        Assert.False(Clickable(shop, "adsButton"));
        Assert.Equal("Your hearts are full", TextOf(shop, "window/description"));

        M_GameData.setHeart(4);
        M_GameData.SetPlayerGold(39);
        // One missing heart costs 40 gold, one more than the 39 set, so the purchase button must
        // stay grey after Reset.
        shop.Reset();
        Assert.False(Clickable(shop, "purchaseButton"));
        // The cooldown counts game time, which EngineLoop.Run advances frame by frame; only after
        // it has passed does the ad button clear.
        EngineLoop.Run(AdsManager.cooldownSeconds);
        shop.Reset();
        Assert.True(Clickable(shop, "adsButton"));

        M_GameData.setHeart(3);
        // Watching the ad should add one heart at once, 3 to 4, and start the cooldown again.
        shop.ClickAdsButton();
        Assert.Equal(4, M_GameData.getHeart());
        Assert.False(Clickable(shop, "adsButton"));
        EngineLoop.Run(AdsManager.cooldownSeconds);
        shop.Reset();
        Assert.True(Clickable(shop, "adsButton"));
    }
}
