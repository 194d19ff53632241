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

    [Theory]
    [InlineData("Head", "Orbit", "Lacrimal Duct", "Globe", 17, 18)]
    [InlineData("Thorax", "Internal Organs", "Thymus", "Phrenic Nerve", 8, 9)]
    [InlineData("Abdomen", "Digestive System", "Stomach", "Small Intestine", 12, 13)]
    public void RegionLayerHelpFollowsThePressedGroupAndLayers(string region, string group, string layer, string other, int groupHelp, int layerHelp)
    {
        OpenRegion(region + "_Region_Button");
        Click(group);
        Click(layer);
        Click(other);
        Click("Help_Button");
        Assert.True(Logic.HelpText[groupHelp].activeSelf);
        Assert.True(Logic.HelpText[layerHelp].activeSelf);
        Click("BlurImage");
        Assert.False(Logic.HelpText[layerHelp].activeSelf);
    }
}
