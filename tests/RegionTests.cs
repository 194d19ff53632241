/*
 * Drives the region picker and the head, thorax and abdomen regions, checking fades, panel slides,
 * layer groups and the rules that link or exclude layers. Region fields that follow a naming
 * pattern are fetched by name through reflection, and Alpha reads an object's Image alpha. Each
 * check waits the frames that a slide or fade needs: 60 for the picker's fades, and the default
 * 400 for panel and model slides.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RegionTests : PlayerTest
{
    /// <summary>
    /// Reads a public field of Region by name, so a renamed field fails here at run time rather
    /// than at compile time; the field must hold a GameObject or the cast throws.
    /// </summary>
    GameObject Field(string name) => (GameObject)typeof(Region).GetField(name).GetValue(Region);

    static float Alpha(GameObject o) => o.GetComponent<Image>().color.a;

    [Fact]
    public void RegionButtonFadesTheOverlaysInAndTheFullBunnyOut()
    {
        Enter();
        Click("Region_Button");
        Frames(60);
        Assert.All(new[] { Region.Head, Region.Thorax, Region.Abdomen }, o => Assert.Equal(1, Alpha(o)));
        Assert.Equal(0, Logic.FullBunny.color.a);
        Assert.All(Region.regionBtns, b => Assert.True(b.interactable));
        Assert.Equal(ButtonLogic.ActiveScreen.Regions, Logic.currentScreen);
    }

    [Theory]
    [InlineData("Head", 2)]
    [InlineData("Thorax", 1)]
    [InlineData("Abdomen", 3)]
    public void RegionButtonOpensItsPanelPictureSilhouetteAndSkinButton(string region, int silhouette)
    {
        // The region name builds the names of its button, panel, picture and skin button fields,
        // so those fields must follow the Head/Thorax/Abdomen pattern; silhouette is the
        // SillohetteImages index the picture must show (Head 2, Thorax 1, Abdomen 3).
        OpenRegion(region + "_Region_Button", layers: false);
        foreach (var other in new[] { "Head", "Thorax", "Abdomen" })
            Assert.Equal(other == region, Field("bottom_Panel_" + other).activeSelf);
        var picture = Field(region + "Bunny");
        Assert.Equal(1, Alpha(picture));
        Assert.Same(Region.SillohetteImages[silhouette], picture.GetComponent<Image>().sprite);
        At(Field("SilhouetteBtnPos_" + region), Field("SilhouetterBtn_" + region));
        Assert.All(Region.regionBtns, b => Assert.False(b.interactable));
    }

    [Fact]
    public void LayersButtonSlidesTheRegionPanelInAndBack()
    {
        OpenRegion("Thorax_Region_Button");
        // OpenRegion has already pressed Layers once, so the panel starts on bottomPanelPos and
        // this click sends it back.
        At(Logic.bottomPanelPos, Region.bottom_Panel_Thorax);
        Click("Layers_Button");
        Frames();
        At(Logic.bottomPnlOrigPos, Region.bottom_Panel_Thorax);
    }

    [Fact]
    public void OneLayerGroupIsOpenAtATime()
    {
        OpenRegion("Thorax_Region_Button");
        Click("Superficial Anatomy");
        Frames();
        At(Region.SubLayersPos, Region.ThoraxSuperficialAnatomyLayers);
        Click("Internal Organs");
        Frames();
        At(Region.OrigSubLayersPos, Region.ThoraxSuperficialAnatomyLayers);
        At(Region.SubLayersPos, Region.ThoraxInternalOrgansLayers);
        // Entries 16 to 19 are the four group buttons; after switching from Superficial Anatomy,
        // only entry 17, Internal Organs, stays pressed.
        Assert.Equal(new[] { false, true, false, false }, Region.ThoraxBottomButtonState.Skip(16));
        Assert.Same(Logic.pressedButton, Region.ThoraxBottomPanelButtons[17].GetComponent<Image>().sprite);
        Assert.Same(Logic.unpressedbutton, Region.ThoraxBottomPanelButtons[16].GetComponent<Image>().sprite);
    }

    [Fact]
    public void ThoraxLayersShowTheirImageAndModelAndPickTheDeepAnatomySprites()
    {
        OpenRegion("Thorax_Region_Button");
        var models = scene.ThoraxModels;
        var images = Region.ThoraxVentralImages;
        Click("Internal Organs");
        Click("Thymus");
        Frames();
        Assert.True(images[2].gameObject.activeSelf);
        At(models.ThymusPos, models.Thymus);
        Click("Thymus");
        Frames();
        Assert.False(images[2].gameObject.activeSelf);
        At(models.ThymusOrigPos, models.Thymus);

        // Images 12 and 13 take sprites chosen by the combination of pressed deep layers:
        // Digestive System alone, then with Artery/Vein, then with Body Cavity added, then with
        // Artery/Vein clicked again each expect a different pair.
        Click("Deep Anatomy");
        Click("Digestive System");
        Assert.Equal((Region.GI_Isolated, Region.AV_Isolated), (images[12].sprite, images[13].sprite));
        Click("Artery/Vein");
        Assert.Equal((Region.GI_Isolated, Region.AV_1b), (images[12].sprite, images[13].sprite));
        Click("Body Cavity");
        Assert.Equal((Region.GI_AV_4_4a, Region.GI_AV_4_4b), (images[12].sprite, images[13].sprite));
        Click("Artery/Vein");
        Assert.Equal((Region.GI_4_5, Region.AV_4_6), (images[12].sprite, images[13].sprite));
    }

    [Fact]
    public void AbdomenLayersLinkTheCavitiesAndShavedAbdomenExcludesTheOtherParts()
    {
        OpenRegion("Abdomen_Region_Button");
        var models = scene.AbdomenModels;
        var state = Region.AbdomenBottomButtonState;
        Click("Deep Anatomy Abdomen");
        Click("Skeleton");
        Frames();
        Assert.True(Region.AbdomenVentralImages[0].gameObject.activeSelf);
        At(models.SkeletonPos, models.Skeleton);

        // Abdominal Cavity presses entries 1, 29 and 30 together, and Abdominal Cavity (2)
        // releases all three, so the linked buttons share one state.
        Click("Abdominal Cavity");
        Assert.Equal(new[] { true, true, true }, new[] { state[1], state[29], state[30] });
        Frames();
        Assert.Empty(Moving(models));
        Assert.Equal(models.AbdominalPos_2.transform.position, models.Abdominal_2.transform.position);
        Assert.Same(Logic.pressedButton, Region.AbdomenBottomPanelButtons[30].GetComponent<Image>().sprite);
        Click("Abdominal Cavity (2)");
        Assert.Equal(new[] { false, false, false }, new[] { state[1], state[29], state[30] });

        // Shaved Abdomen (entry 25) turns off the skeleton (entry 0), hiding image 0 and sending
        // its model back; turning the skeleton on again turns Shaved Abdomen off in turn.
        Click("Superficial Anatomy Abdomen");
        Click("Shaved Abdomen");
        Frames();
        Assert.True(state[25]);
        Assert.False(state[0]);
        Assert.False(Region.AbdomenVentralImages[0].gameObject.activeSelf);
        At(models.ShavedAbdomenPos, models.ShavedAbdomen);
        At(models.SkeletonOrigPos, models.Skeleton);

        Click("Deep Anatomy Abdomen");
        Click("Skeleton");
        Frames();
        Assert.False(state[25]);
        Assert.False(Region.AbdomenVentralImages[25].gameObject.activeSelf);
        At(models.ShavedAbdomenOrigPos, models.ShavedAbdomen);
    }

    [Fact]
    public void MoreLayersPagesTheDigestivePanelsAndTurnsTheArrowHalfWayEachClick()
    {
        OpenRegion("Abdomen_Region_Button");
        Click("Digestive System");
        Frames();
        At(Region.moreLayersDigestBtn_Pos, Region.moreLayersDigest_btn);
        Click("MoreLayers_btn");
        Frames();
        // For a turn about z alone, the quaternion's z is the sine of half the angle: 180 degrees
        // gives 1 (sign not checked, to 5 places), and a second 180, a full turn, gives 0.
        Assert.Equal(1, Math.Abs(Logic.MoreLayersArrow.transform.rotation.z), 5);
        At(Region.MoreDigestLayersPos, Region.AbdomenDigestiveLayers);
        At(Region.AbdomenSubLayersPos, Region.AbdomenDigestiveLayers_2);
        Click("MoreLayers_btn");
        Frames();
        Assert.Equal(0, Logic.MoreLayersArrow.transform.rotation.z, 5);
        At(Region.AbdomenSubLayersPos, Region.AbdomenDigestiveLayers);
        At(Region.AbdomenOrigSubLayersPos, Region.AbdomenDigestiveLayers_2);
    }

    [Fact]
    public void HeadLayerShowsItsImageAndModel()
    {
        OpenRegion("Head_Region_Button");
        Click("Orbit");
        Click("Lacrimal Duct");
        Frames();
        Assert.True(Region.HeadVentralImages[10].gameObject.activeSelf);
        At(scene.HeadModels.LacrimalDuctPos, scene.HeadModels.LacrimalDuct);
    }

    [Fact]
    public void SkinButtonStepsThroughHalfFullAndSilhouette()
    {
        OpenRegion("Thorax_Region_Button", layers: false);
        var button = Region.SilhouetterBtn_Thorax;
        var skin = Region.ThoraxSkin;
        Click("SilhouetterBtn_Thorax");
        // Each click moves the skin button to its next state, changing its label, its colour
        // (Region.zero, one, two) and the skin's alpha and active flag.
        Assert.Equal(("SKIN - 50%", 0.5f, true), (button.GetComponentInChildren<Text>().text, Alpha(skin), skin.activeSelf));
        Assert.Equal(Region.zero, button.GetComponent<Image>().color);
        Click("SilhouetterBtn_Thorax");
        Assert.Equal(("SKIN - 100%", 1f, true), (button.GetComponentInChildren<Text>().text, Alpha(skin), skin.activeSelf));
        Assert.Equal(Region.one, button.GetComponent<Image>().color);
        Click("SilhouetterBtn_Thorax");
        Assert.Equal(("SILHOUETTE", false), (button.GetComponentInChildren<Text>().text, skin.activeSelf));
        Assert.Equal(Region.two, button.GetComponent<Image>().color);
    }

    [Fact]
    public void ClearLayersTurnsOffEveryPressedLayerButLeavesTheGroup()
    {
        OpenRegion("Thorax_Region_Button");
        Click("Internal Organs");
        Click("Thymus");
        Click("Liver");
        Click("Clear_Layers_Button");
        // Clear Layers resets the sixteen layer entries and hides every thorax image, but group
        // entry 17, Internal Organs, stays open.
        Assert.DoesNotContain(true, Region.ThoraxBottomButtonState.Take(16));
        Assert.All(Region.ThoraxVentralImages, i => Assert.False(i.gameObject.activeSelf));
        Assert.True(Region.ThoraxBottomButtonState[17]);
    }

    [Fact]
    public void AReopenedRegionRestoresTheLayerOpacityItWasLeftWith()
    {
        OpenRegion("Thorax_Region_Button");
        Click("Internal Organs");
        Click("Thymus");
        // The first pass sets the thymus to OpacityAmount and the second sets it back to 1; after
        // each trip to the picker and back, the image still has the alpha it was left with.
        foreach (var alpha in new[] { Logic.OpacityAmount, 1 })
        {
            Click("Thymus/Opacity");
            Click("Region_Button");
            Frames(60);
            Click("Thorax_Region_Button");
            Frames(60);
            Assert.Equal(alpha, Region.ThoraxVentralImages[2].color.a);
        }
    }

    [Fact]
    public void MessageLocksTheNavigationAndItsCloseButtonReturnsToTheFullBody()
    {
        Enter();
        Click("Region_Button");
        Frames(60);
        Click("Message_Button");
        Assert.True(Region.RegionMessage.activeSelf);
        // While the message is up, the picker's buttons and the first two side buttons are locked;
        // closing it leads, after 60 frames, to the full-body screen rather than back to the
        // picker.
        Assert.All(Region.regionBtns.Concat(Logic.sidePanelButtons.Take(2)), b => Assert.False(b.interactable));
        Click("Message_Close_Button");
        Frames(60);
        Assert.False(Region.RegionMessage.activeSelf);
        Assert.All(Logic.sidePanelButtons.Take(2), b => Assert.True(b.interactable));
        Assert.Equal(ButtonLogic.ActiveScreen.FullBunny, Logic.currentScreen);
        Assert.Equal(1, Logic.FullBunny.color.a);
    }

    [Fact]
    public void FromARegionBackToThePickerThenToTheFullBodyWithItsAlphas()
    {
        OpenRegion("Thorax_Region_Button", layers: false);
        Click("Region_Button");
        Frames(60);
        Assert.Equal(ButtonLogic.ActiveScreen.Regions, Logic.currentScreen);
        // Back on the picker the overlays are opaque and the thorax picture has faded to 0; Full
        // Body then restores the full-body layer alphas, with the first at 0.5.
        Assert.All(new[] { Region.Head, Region.Thorax, Region.Abdomen }, o => Assert.Equal(1, Alpha(o)));
        Assert.Equal(0, Alpha(Region.ThoraxBunny));
        Click("Full_Body_Button");
        Frames(60);
        Assert.Equal(1, Logic.FullBunny.color.a);
        Assert.Equal(new[] { 0.5f, 1, 1, 1, 1, 1, 1 }, Logic.FullBodyImages.Select(i => i.color.a));
    }
}
