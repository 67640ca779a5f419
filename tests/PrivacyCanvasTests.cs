/*
 * Checks the privacy canvas: it opens to full scale, disagreeing closes it without saving
 * anything, and agreeing closes it and saves the agreement.
 */
using UnityEngine;
using Xunit;

public class PrivacyCanvasTests : CanvasTest
{
    [Fact]
    public void AgreeSavesTheAgreementAndDisagreeOnlyCloses()
    {
        PrivacyCanvasManager privacy = Open<PrivacyCanvasManager>(PrivacyCanvasPrefab.Build());
        Frames();
        // Scale is compared to 3 decimal places, so the opening animation must have finished.
        Assert.Equal(1f, Find(privacy, "background").transform.localScale.x, 3);
        privacy.ClickDisagreeButton();
        Frames();
        Assert.False(Live("PrivacyCanvas(Clone)"));
        Assert.False(M_GameData.GetShowPrivacyAgreement());

        Open<PrivacyCanvasManager>(PrivacyCanvasPrefab.Build()).ClickAgreeButton();
        Frames();
        Assert.False(Live("PrivacyCanvas(Clone)"));
        Assert.True(M_GameData.GetShowPrivacyAgreement());
    }
}
