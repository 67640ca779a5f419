/*
 * Checks the two tool shops: buying a toolbar tool or an element tool takes its price, raises the
 * saved count to 3 and updates the open toolbar or level-start canvas; with too little gold, each
 * shop opens a coin shop of its own and leaves gold and counts untouched.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolShopTests : CanvasTest
{
    [Fact]
    public void BuyingAToolTakesItsPriceAndRefillsTheToolbar()
    {
        M_GameData.SetPlayerGold(200);
        // The toolbar is opened before the shop so that Initialize can be handed a live
        // ToolManager, whose Hammer label is read after buying.
        ToolManager toolbar = Open<ToolManager>(ToolbarPrefab.Build());
        GetMoreToolCanvas shop = Open<GetMoreToolCanvas>(GetMoreToolCanvasPrefab.Build());
        shop.Initialize(M_Tool_Type.Hammer, toolbar);
        Frames();
        Assert.Equal("Hammer", TextOf(shop, "window/name"));
        Assert.Equal("180", TextOf(shop, "window/price"));
        Assert.True(AdsManager.GetInstance().bannerShown);

        shop.ClickPurchaseButton();
        Frames();
        Assert.Equal(20, M_GameData.GetPlayerGold());
        // Empty saved data starts at 0 hammers, so one purchase is expected to give three.
        Assert.Equal(3, M_GameData.GetToolNumber(M_Tool_Type.Hammer));
        Assert.Equal("3", TextOf(toolbar, "Hammer"));
        Assert.False(Live("GetMoreToolCanvas(Clone)"));
        Assert.False(AdsManager.GetInstance().bannerShown);
    }

    [Fact]
    public void BuyingAnElementToolTakesItsPriceAndShowsTheNewCount()
    {
        M_GameData.SetPlayerGold(400);
        // The level-start canvas is only opened, never handed to the shop, yet its TL label is
        // expected to show the new count.
        LevelStartCanvasManager levelStart = Open<LevelStartCanvasManager>(LevelStartCanvasPrefab.Build());
        PurchaseToolCanvasManager shop = Open<PurchaseToolCanvasManager>(PurchaseToolCanvasPrefab.Build());
        shop.Initialize(M_ElementTool_Type.TL);
        Frames();
        Assert.Equal("T Bomb", TextOf(shop, "window/name"));
        Assert.Equal("390", TextOf(shop, "window/price"));

        shop.ClickPurchaseButton();
        Frames();
        // 400 − 390 leaves 10 gold.
        Assert.Equal(10, M_GameData.GetPlayerGold());
        Assert.Equal(3, M_GameData.GetElementToolNumber(M_ElementTool_Type.TL));
        Assert.Equal("3", TextOf(levelStart, "TL"));
        Assert.False(Live("PurchaseToolCanvas(Clone)"));
    }

    [Fact]
    public void TooLittleGoldOpensTheCoinShopAndChangesNothing()
    {
        // 179 is one gold short of the hammer's 180.
        M_GameData.SetPlayerGold(179);
        GetMoreToolCanvas moreTool = Open<GetMoreToolCanvas>(GetMoreToolCanvasPrefab.Build());
        moreTool.Initialize(M_Tool_Type.Hammer, Open<ToolManager>(ToolbarPrefab.Build()));
        moreTool.ClickPurchaseButton();
        PurchaseToolCanvasManager elementTool = Open<PurchaseToolCanvasManager>(PurchaseToolCanvasPrefab.Build());
        elementTool.Initialize(M_ElementTool_Type.oneColumnRow);
        elementTool.ClickPurchaseButton();
        Frames();

        // Each tool shop opens its own coin shop, so two clones sit at the top of the scene while
        // both tool shops stay open.
        Assert.Equal(2, EngineLoop.Roots.Count(root => root.name == "PurchaseCoinCanvas(Clone)"));
        Assert.True(Live("GetMoreToolCanvas(Clone)") && Live("PurchaseToolCanvas(Clone)"));
        Assert.Equal(179, M_GameData.GetPlayerGold());
        Assert.Equal(0, M_GameData.GetToolNumber(M_Tool_Type.Hammer));
        Assert.Equal(0, M_GameData.GetElementToolNumber(M_ElementTool_Type.oneColumnRow));
    }
}
