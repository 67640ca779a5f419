/*
 * Checks the coin shop in two ways: when the heart shop cannot be paid for, it opens the coin
 * shop, and a pack bought there adds gold, closes that shop and makes the heart shop buyable
 * again; pack prices switch from dollars to yuan with the phone's language, and the game texts
 * switch with them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoinShopTests : CanvasTest
{
    [Fact]
    public void APackAddsItsGoldRefreshesTheShopThatOpenedItAndCloses()
    {
        M_GameData.setHeart(2);
        PurchaseHealthCanvasManager heartShop = Open<PurchaseHealthCanvasManager>(PurchaseHealthCanvasPrefab.Build());
        heartShop.Initialize();
        // The saved data starts empty, so gold is 0 here and buying three hearts is expected to
        // change nothing but open the coin shop.
        heartShop.ClickPurchaseButton();
        Frames();
        Assert.Equal(0, M_GameData.GetPlayerGold());
        Assert.Equal(2, M_GameData.getHeart());

        // Pack 3 is expected to give 1200 gold, far more than the 120 that the three missing
        // hearts cost, so the heart shop's purchase button turns clickable again.
        GameObject.Find("PurchaseCoinCanvas(Clone)").GetComponent<PurchaseCoinCanvasManager>().ClickPurchaseButton(3);
        Frames();
        Assert.Equal(1200, M_GameData.GetPlayerGold());
        Assert.False(Live("PurchaseCoinCanvas(Clone)"));
        Assert.True(Find(heartShop, "window/purchaseButton").GetComponent<Button>().interactable);
    }

    [Fact]
    public void PricesAndTextsFollowTheLanguage()
    {
        PurchaseCoinCanvasManager shop = Open<PurchaseCoinCanvasManager>(PurchaseCoinCanvasPrefab.Build());
        shop.Initialize(null, null, null);
        Assert.Equal("$0.99", TextOf(shop, "window/pack1/price"));
        Assert.Equal("$19.99", TextOf(shop, "window/pack5/price"));

        Application.systemLanguage = SystemLanguage.Chinese;
        // Setting the language alone is not what the check relies on: the same canvas is
        // initialised again before its prices are read.
        shop.Initialize(null, null, null);
        Assert.Equal("¥6", TextOf(shop, "window/pack1/price"));
        Assert.Equal("¥88", TextOf(shop, "window/pack5/price"));
        Assert.Equal("锤子", LanguageManager.GetInstance().GetGameText(20036));
    }
}
