/*
 * Drives the drawing tool and the save-image button through simulated clicks and mouse drags. Each
 * drag should become one line in scene.Draw.lines with the colour chosen at the time. Undo and
 * Clear remove lines and destroy their objects, and a drag after the tool is closed adds nothing.
 * Saving writes one file with a date and time stamp into the persistent data folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DrawingTests : PlayerTest
{
    /// <summary>
    /// Sends a held mouse at every point and then a release at the last one, so one call makes one
    /// stroke; a single point is a press and release with no movement, which the test expects to
    /// add no line.
    /// </summary>
    void Drag(params (float x, float y)[] points)
    {
        foreach (var (x, y) in points)
            scene.Mouse(true, x, y);
        scene.Mouse(false, points[^1].x, points[^1].y);
    }

    [Fact]
    public void StrokesAreDrawnColouredUndoneAndClearedWhileTheToolIsOpen()
    {
        Enter();
        Click("Draw_Button");
        Frames();
        At(Logic.drawToolPos, Logic.drawTool);
        Drag((100, 100), (120, 100), (140, 110));
        var first = Assert.Single(scene.Draw.lines);
        Assert.Equal(3, first.points2.Count);
        Drag((300, 300));
        Assert.Single(scene.Draw.lines);
        Click("Red");
        Drag((10, 10), (50, 50));
        var second = scene.Draw.lines[1];
        Assert.Equal(new Color(1, 0, 0), second.color);
        Click("Undo_Button");
        Assert.Same(first, Assert.Single(scene.Draw.lines));
        Assert.False(second.rectTransform.gameObject);
        Click("Clear_Draw_Button");
        Assert.Empty(scene.Draw.lines);
        Assert.False(first.rectTransform.gameObject);
        Click("Draw_Button");
        Frames();
        At(Logic.drawToolOrigPos, Logic.drawTool);
        Drag((500, 500), (600, 600));
        Assert.Empty(scene.Draw.lines);
        Click("Draw_Button");
        scene.Draw.line3D = true;
        Drag((10, 10), (50, 50));
        Assert.Equal(2, Assert.Single(scene.Draw.lines).points3.Count);
    }

    [Fact]
    public void SaveImageWritesAFileNamedWithTheDateAndTime()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Application.persistentDataPath = folder;
        Enter();
        Click("Full_Body_Button");
        Frames();
        Click("Save_Image_Button");
        var file = Assert.Single(Directory.GetFiles(folder));
        Assert.Matches(@"Screenshot_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d\.png$", file);
        Directory.Delete(folder, true);
    }
}
