using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the player's scene as a user would: clicks, keys, mouse moves and frames. A
/// test fails as well when a script threw.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    protected readonly Scene scene = new Scene();

    protected ButtonLogic Logic => scene.Logic;
    protected Region Region => scene.Region;

    protected void Click(string name) => Assert.Null(scene.Click(name));

    protected void Frames(int n = 400) => scene.Frames(n);

    /// <summary>The intro, then Enter.</summary>
    protected void Enter()
    {
        Frames(700);
        Click("EnterButton");
    }

    /// <summary>From the full body through the region picker into a region, with its layer panel up.</summary>
    protected void OpenRegion(string regionButton, bool layers = true)
    {
        Enter();
        Click("Region_Button");
        Frames(60);
        Click(regionButton);
        Frames();
        if (layers)
        {
            Click("Layers_Button");
            Frames();
        }
    }

    protected static void At(GameObject marker, GameObject moved) =>
        Assert.True((moved.transform.position - marker.transform.position).sqrMagnitude < 1e-4,
            $"{moved.name} at {moved.transform.position}, not on {marker.name} at {marker.transform.position}");

    /// <summary>The slide flags of a models behaviour that are still set.</summary>
    protected static IEnumerable<string> Moving(MonoBehaviour models) =>
        models.GetType().GetFields().Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(models)).Select(f => f.Name);

    protected static Color Html(string html)
    {
        ColorUtility.TryParseHtmlString(html, out var c);
        return c;
    }

    public void Dispose() => Assert.Empty(Engine.Errors);
}
