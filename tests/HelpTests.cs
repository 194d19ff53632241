/*
 * Checks the help overlay. Help shows the blur and the help texts of the current screen and makes
 * the side and other buttons non-interactable, and clicking the blur hides all of it and unlocks
 * them. The region picker and the head's lacrimal duct layer each show their own texts.
 */
using System.Linq;
using Xunit;

public class HelpTests : PlayerTest
{
    [Fact]
    public void HelpShowsTheBlurAndTheScreensTextsAndLocksTheButtonsUntilTheBlurIsClicked()
    {
        Enter();
        Click("Full_Body_Button");
        Click("Help_Button");
        Assert.True(Logic.BlurImage.activeSelf);
        // On the full body only the first five help texts show, and the sixth stays hidden.
        Assert.Equal(new[] { true, true, true, true, true, false }, Logic.HelpText.Take(6).Select(h => h.activeSelf));
        Assert.All(Logic.sidePanelButtons.Concat(Logic.otherButtons), b => Assert.False(b.interactable));
        Click("BlurImage");
        Assert.False(Logic.BlurImage.activeSelf);
        Assert.All(Logic.HelpText, h => Assert.False(h.activeSelf));
        Assert.All(Logic.sidePanelButtons.Concat(Logic.otherButtons), b => Assert.True(b.interactable));
    }

    [Fact]
    public void RegionPickerHelpShowsTheRegionTexts()
    {
        Enter();
        Click("Region_Button");
        Click("Help_Button");
        Assert.All(Logic.regionHelpText, h => Assert.True(h.activeSelf));
        Click("BlurImage");
        Assert.All(Logic.regionHelpText, h => Assert.False(h.activeSelf));
    }

    [Fact]
    public void HeadLayerHelpFollowsLacrimalDuct()
    {
        OpenRegion("Head_Region_Button");
        Click("Orbit");
        Click("Lacrimal Duct");
        Click("Help_Button");
        Assert.True(Logic.HelpText[17].activeSelf);
        Assert.True(Logic.HelpText[18].activeSelf);
    }
}
