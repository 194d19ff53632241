/*
 * Drives the home menu and the full-body screen as a user would, and checks what each control
 * leaves behind. It covers the intro slide, Enter, Credits, the Escape quit prompt, the side and
 * bottom buttons, layer toggles, opacity and Home. Positions are checked only after enough frames
 * for each slide to finish, either exactly or within At's small tolerance. The colours, sprites
 * and active flags asserted are the visible state, so any change to them breaks these checks.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FullBodyTests : PlayerTest
{
    [Fact]
    public void IntroSlidesTheTitleThenEnterAndCreditsOntoTheirMarkers()
    {
        var home = scene.Home;
        var enterStart = home.EnterButton.transform.position;
        // After 100 frames the title is still short of its marker while Enter has not moved, so
        // the title slides first and Enter waits for it.
        Frames(100);
        Assert.NotEqual(home.titlePos.transform.position, home.Title.transform.position);
        Assert.Equal(enterStart, home.EnterButton.transform.position);
        // 700 frames in all, the same count Enter() waits, are enough for all three to land
        // exactly on their markers.
        Frames(600);
        Assert.Equal(home.titlePos.transform.position, home.Title.transform.position);
        Assert.Equal(home.enterPos.transform.position, home.EnterButton.transform.position);
        Assert.Equal(home.creditsPos.transform.position, home.CreditsButton.transform.position);
    }

    [Fact]
    public void EnterHidesTheMenuAndShowsTheSideButtonsAndSixLayers()
    {
        Enter();
        Assert.False(scene.Home.MenuPanel.activeSelf);
        Assert.All(Logic.sidePanelButtons, b => Assert.True(b.gameObject.activeInHierarchy));
        // Seven layers: the first six visible and the seventh hidden, with the first drawn at half
        // opacity.
        Assert.Equal(new[] { true, true, true, true, true, true, false }, Logic.FullBodyImages.Select(i => i.gameObject.activeSelf));
        Assert.Equal(new[] { 0.5f, 1, 1, 1, 1, 1, 1 }, Logic.FullBodyImages.Select(i => i.color.a));
    }

    [Fact]
    public void CreditsOpensAndItsCloseButtonBringsTheMenuBack()
    {
        Frames(700);
        Click("CreditsButton");
        Assert.True(scene.Home.CreditsPanel.activeSelf);
        Assert.False(scene.Home.MenuPanel.activeSelf);
        Click("Credits_Close_Button");
        Assert.False(scene.Home.CreditsPanel.activeSelf);
        Assert.True(scene.Home.MenuPanel.activeSelf);
    }

    [Fact]
    public void EscapeAsksToQuitNoCancelsYesQuits()
    {
        // No frames run first, so the prompt must answer Escape even during the intro.
        scene.Key(KeyCode.Escape);
        Assert.True(scene.Exit.ExitScreen.activeSelf);
        Click("Exit_No_Button");
        Assert.False(scene.Exit.ExitScreen.activeSelf);
        Assert.False(Engine.HasQuit);
        scene.Key(KeyCode.Escape);
        Click("Exit_Yes_Button");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void FullBodyButtonIsPressedAndSlidesTheBottomButtonsIn()
    {
        Enter();
        Click("Full_Body_Button");
        Frames();
        var button = Logic.sidePanelButtons[0];
        // A pressed side button shows as the #423C55 background with a white label and a set flag
        // in sideButtonState.
        Assert.Equal(Html("#423C55"), button.GetComponent<Image>().color);
        Assert.Equal(Color.white, button.GetComponentInChildren<Text>().color);
        Assert.True(Logic.sideButtonState[0]);
        Assert.Equal(Logic.bottomBtnsPos.transform.position, Logic.bottomButtons.transform.position);
    }

    [Fact]
    public void LayersButtonSlidesTheBottomPanelAndOptionsInAndBack()
    {
        Enter();
        Click("Layers_Button");
        Frames();
        Assert.Equal(Logic.bottomPanelPos.transform.position, Logic.bottomPanel.transform.position);
        Assert.Equal(Logic.layersOptionsPos.transform.position, Logic.layersOptions.transform.position);
        Click("Layers_Button");
        Frames();
        Assert.Equal(Logic.bottomPnlOrigPos.transform.position, Logic.bottomPanel.transform.position);
        Assert.Equal(Logic.layersOptionsOrigPos.transform.position, Logic.layersOptions.transform.position);
    }

    [Fact]
    public void LayerButtonTogglesItsImageSpriteTextAndModel()
    {
        Enter();
        Frames();
        var models = scene.FullBodyModels;
        var button = Logic.bottomPanelbuttons[1];
        // Before any click no slide flag is set and the rib cage already sits on its shown marker,
        // so the first click turns the layer off and sends the model to RibCageOrigPos, and the
        // second click restores it.
        Assert.Empty(Moving(models));
        Assert.Equal(models.RibCagePos.transform.position, models.RibCage.transform.position);
        foreach (var (on, marker) in new[] { (false, models.RibCageOrigPos), (true, models.RibCagePos) })
        {
            Click("Rib Cage");
            Frames();
            Assert.Equal(on, Logic.FullBodyImages[1].gameObject.activeSelf);
            Assert.Same(on ? Logic.pressedButton : Logic.unpressedbutton, button.GetComponent<Image>().sprite);
            Assert.Equal(on ? Color.white : Color.black, button.GetComponentInChildren<Text>().color);
            At(marker, models.RibCage);
        }
    }

    [Fact]
    public void FemaleAndMaleUrogenitalTurnEachOtherOff()
    {
        Enter();
        // The urogenital layers, images 5 and 6, exclude each other: turning one on hides the
        // other and unpresses its button.
        Click("Male Urogenital");
        Assert.True(Logic.FullBodyImages[6].gameObject.activeSelf);
        Assert.False(Logic.FullBodyImages[5].gameObject.activeSelf);
        Click("Female Urogenital");
        Assert.True(Logic.FullBodyImages[5].gameObject.activeSelf);
        Assert.False(Logic.FullBodyImages[6].gameObject.activeSelf);
        Assert.Same(Logic.unpressedbutton, Logic.bottomPanelbuttons[6].GetComponent<Image>().sprite);
    }

    [Fact]
    public void OpacityToggleHalvesItsLayerAndRestoresIt()
    {
        Enter();
        Click("Rib Cage/Opacity");
        Assert.Equal(Logic.OpacityAmount, Logic.FullBodyImages[1].color.a);
        Click("Rib Cage/Opacity");
        Assert.Equal(1, Logic.FullBodyImages[1].color.a);
    }

    [Fact]
    public void HomeButtonShowsTheMenuReturnsToTheFullBodyAndHidesTheSideButtons()
    {
        OpenRegion("Thorax_Region_Button", layers: false);
        Click("Home_Button");
        // 60 frames are enough for the fade from the region back to the full body to finish.
        Frames(60);
        Assert.True(scene.Home.MenuPanel.activeSelf);
        Assert.Equal(ButtonLogic.ActiveScreen.FullBunny, Logic.currentScreen);
        Assert.Equal(1, Logic.FullBunny.color.a);
        Assert.All(Logic.sidePanelButtons, b => Assert.False(b.gameObject.activeSelf));
    }
}
