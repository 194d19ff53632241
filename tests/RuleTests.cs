/*
 * Checks edge rules of the drawing tool, side panels and region views by driving the scene with
 * clicks, mouse events and frames, then asserting on state held in Logic, Region and scene.Draw.
 * Each test begins with Enter or OpenRegion before any click.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on that no job test takes.</summary>
public class RuleTests : PlayerTest
{
    [Fact]
    public void UndoAndClearWithNothingDrawnDoNothing()
    {
        Enter();
        Click("Draw_Button");
        // Undo and Clear run on an empty line list; the test passes only if neither adds a line or
        // throws.
        Click("Undo_Button");
        Click("Clear_Draw_Button");
        Assert.Empty(scene.Draw.lines);
    }

    [Fact]
    public void AMoveShorterThanMinPixelMoveAddsNoPoint()
    {
        Enter();
        Click("Draw_Button");
        scene.Mouse(true, 100, 100);
        // From (100,100) this move is about 4.2 pixels and is expected to add no point; the next,
        // 10 pixels away, is kept.
        scene.Mouse(true, 103, 103);
        scene.Mouse(true, 110, 100);
        scene.Mouse(false, 110, 100);
        Assert.Equal(new[] { new Vector2(100, 100), new Vector2(110, 100) }, Assert.Single(scene.Draw.lines).points2);
    }

    [Fact]
    public void LayersAndDrawCloseEachOther()
    {
        Enter();
        Click("Draw_Button");
        Click("Layers_Button");
        Frames();
        // Opening the layers clears state 3 and sends the draw tool back to its original position.
        Assert.False(Logic.sideButtonState[3]);
        At(Logic.drawToolOrigPos, Logic.drawTool);
        Click("Draw_Button");
        Frames();
        Assert.False(Logic.sideButtonState[2]);
        At(Logic.bottomPnlOrigPos, Logic.bottomPanel);
        // Reopening the draw tool clears state 2 and resets the bottom panel.
        Assert.True(Logic.sideButtonState[3]);
    }

    [Fact]
    public void LeavingForTheRegionsWhileDrawingSendsTheToolAwayAndStopsDrawing()
    {
        Enter();
        Click("Draw_Button");
        Frames();
        Click("Region_Button");
        Frames();
        Assert.False(Logic.sideButtonState[3]);
        At(Logic.drawToolOrigPos, Logic.drawTool);
        // Stopping the drawing puts the save button back under the bottom buttons.
        Assert.Same(Logic.bottomButtons.transform, Logic.saveBtn.transform.parent);
    }

    [Fact]
    public void HomeClosesTheOpenLayersOfTheFullBody()
    {
        Enter();
        Click("Layers_Button");
        Frames();
        Click("Home_Button");
        Frames();
        Assert.False(Logic.sideButtonState[2]);
        At(Logic.bottomPnlOrigPos, Logic.bottomPanel);
    }

    [Fact]
    public void AGroupPressedAgainStaysOpen()
    {
        OpenRegion("Thorax_Region_Button");
        Click("Superficial Anatomy");
        Frames();
        // The second press must leave state 16 set and the sub-layers in place.
        Click("Superficial Anatomy");
        Frames();
        Assert.True(Region.ThoraxBottomButtonState[16]);
        At(Region.SubLayersPos, Region.ThoraxSuperficialAnatomyLayers);
    }

    [Fact]
    public void HeadButtonsMatchTheWholeName()
    {
        OpenRegion("Head_Region_Button");
        Click("Cranium");
        // Pressing "Cranium" sets state 14 and leaves state 0 unset.
        Assert.True(Region.HeadBottomButtonState[14]);
        Assert.False(Region.HeadBottomButtonState[0]);
    }

    [Fact]
    public void ARegionOpacityToggleChangesOnlyItsOwnLayer()
    {
        OpenRegion("Head_Region_Button");
        Click("Orbit");
        Click("Lacrimal Duct");
        Click("Lacrimal Duct/Opacity");
        Assert.Equal(Logic.OpacityAmount, Region.HeadVentralImages[10].color.a);
        // Every other ventral image keeps full alpha 1, so the toggle touches image 10 alone.
        Assert.All(Region.HeadVentralImages.Where((_, i) => i != 10), image => Assert.Equal(1, image.color.a));
    }
}
