/*
 * Builds in code the object tree the game's behaviours run against. It creates GameObjects through
 * Obj, adds the behaviours, links them to each other, sets their numbers and attaches button and
 * toggle listeners. It then runs the first Engine frame and calls StartLayersScene. Reflection
 * fills GameObject and Sprite fields by field name, so each such string here must match a public
 * field. After construction, Click, Key and Mouse queue input with Engine and run one frame, while
 * Show, Strokes and Find read the tree back by name or by a parent/child path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene the scripts expect, as ../shared/scene.md maps it, built in code: the objects, the
/// behaviours on them, their fields and the listeners of every button and toggle. It plays the
/// engine's part for the command loop and the tests: frames, clicks, keys, mouse moves and finding
/// objects by name.
/// </summary>
public class Scene
{
    public readonly ButtonLogic Logic;
    public readonly Region Region;
    public readonly HomeScreen Home;
    public readonly Exit Exit;
    public readonly Draw Draw;
    public readonly BottomPanelFullbodyToggleMovement FullBodyModels;
    public readonly BottomPanelThorax ThoraxModels;
    public readonly BottomPanelAbdomen AbdomenModels;
    public readonly BottomPanelHead HeadModels;

    /// <summary>
    /// Counts the objects Obj has made and gives each new object its own position.
    /// </summary>
    int spot;
    /// <summary>
    /// Collects the clear and skin buttons of the three region panels, made in RegionPanel; they
    /// end up at the tail of Logic.otherButtons.
    /// </summary>
    readonly List<Button> panelButtons = new List<Button>();

    /// <summary>
    /// Each name gives both a bottom-panel button and an inactive "&lt;name&gt; Image" under
    /// FullBunny, and both follow the same order.
    /// </summary>
    static readonly string[] FullBodyLayers =
    {
        "Superficial Muscles", "Rib Cage", "Respiratory Sys", "Digestive Sys", "Body Cavities",
        "Female Urogenital", "Male Urogenital",
    };

    /// <summary>
    /// The first sixteen names are layer buttons and the last four are group buttons, because
    /// LayerButtons treats every index past ThoraxGroupOf's length as a group button.
    /// </summary>
    static readonly string[] ThoraxButtons =
    {
        "Superficial Muscles", "Rib Cage", "Thymus", "Phrenic Nerve", "Heart_Lungs", "Heart_Vessels",
        "Diaphragm", "Respiratory System", "Liver", "Sectioned_L", "Sectioned_H_L", "Mediastinum",
        "Digestive System", "Artery/Vein", "Nerves", "Body Cavity",
        "Superficial Anatomy", "Internal Organs", "Sectioned Organs", "Deep Anatomy",
    };

    /// <summary>
    /// Gives the group of each of the sixteen layer names, as an index into the groups made from
    /// ThoraxSuperficialAnatomyLayers, ThoraxInternalOrgansLayers, ThoraxSectionedOtgansLayers and
    /// ThoraxDeepAnatomyLayers in that order. For example, "Thymus" at index 2 has group 1, so its
    /// button goes under ThoraxInternalOrgansLayers.
    /// </summary>
    static readonly int[] ThoraxGroupOf = { 0, 0, 1, 1, 1, 1, 1, 1, 1, 2, 2, 2, 3, 3, 3, 3 };

    /// <summary>
    /// The first 31 names are layers and match the 31 entries of AbdomenGroupOf; the last four are
    /// group buttons.
    /// </summary>
    static readonly string[] AbdomenButtons =
    {
        "Skeleton", "Abdominal Cavity", "Circulatory System", "Lung", "Rectum", "Kidney",
        "Reproductive System", "Bladder", "Descending Colon", "Pancreas", "Celiac Artery", "Portal Vein",
        "Small Intestine", "Stomach", "Esophagus", "Gall", "Sectioned Cec", "Cecum",
        "Ascending Colon", "Liver", "Sectioned Diaphragm", "Pelvis", "Inguinal Ligament", "Rib Cage",
        "Superficial Muscles", "Shaved Abdomen", "Anus", "Vulva", "Scent Gland",
        "Abdominal Cavity (1)", "Abdominal Cavity (2)",
        "Superficial Anatomy Abdomen", "Female Urogenital", "Digestive System", "Deep Anatomy Abdomen",
    };

    // Groups: 0 superficial, 1 and 2 the two digestive pages, 3 female urogenital, 4 deep.
    static readonly int[] AbdomenGroupOf =
        { 4, 4, 4, 4, 3, 3, 3, 3, 1, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 0, 0, 0, 0, 0, 0, 0, 0, 2, 3 };

    /// <summary>
    /// Twelve layer names, matching the twelve entries of HeadGroupOf, followed by three group
    /// buttons.
    /// </summary>
    static readonly string[] HeadButtons =
    {
        "Maxilla / Cranium", "Mandible", "Teeth", "Zygomatic Bone", "Orbital Blood Vessels",
        "Extraocular Muscles", "Globe", "Hardarian Gland", "3rd Eyelid", "Lacrimal Glands",
        "Lacrimal Duct", "Superficial Muscles",
        "Superficial Anatomy Head", "Orbit", "Cranium",
    };

    // Groups: 0 superficial, 1 orbit, 2 cranium.
    static readonly int[] HeadGroupOf = { 2, 2, 2, 2, 1, 1, 1, 1, 1, 1, 1, 0 };

    /// <summary>Builds the scene, runs its first frame and opens the layers, as the engine would.</summary>
    public Scene(Action<string> output = null)
    {
        // Reset drops the objects, behaviours, queued input and errors left by any earlier Scene,
        // so each test can build a fresh one. Logged is set next, so lines logged during this
        // constructor's own first frame reach output.
        Engine.Reset();
        Engine.Logged = output;

        // The root has no parent and holds ButtonLogic; every later object hangs below it.
        var canvas = Obj("FullBunnyScreen", null);
        Logic = canvas.AddComponent<ButtonLogic>();
        var regions = Obj("Regions", canvas.transform);
        Region = regions.AddComponent<Region>();
        // ButtonLogic and Region refer to each other, so both links are set before either one is
        // used.
        Logic.regionLogic = Region;
        Region.FullBunnyScreen = Logic;
        Logic.MoveSpeed = Region.MoveSpeed = 5;
        Logic.OpacityAmount = 0.5f;
        Logic.waitToMoveLayer = Region.waitToMoveLayer = 5;
        Region.changeTime = 0.5f;
        // Blank sprites carry only a name, and Show prints that name, so a button's pressed or
        // unpressed look can be read back.
        Logic.pressedButton = Blank<Sprite>("pressedButton");
        Logic.unpressedbutton = Blank<Sprite>("unpressedbutton");

        // Home screen, exit prompt, screenshots
        var home = Obj("Home", canvas.transform);
        Home = home.AddComponent<HomeScreen>();
        Logic.home = Home;
        Home.FullBunny = Logic;
        Home.MoveSpeed = 5;
        Home.moveTitleSpeed = 2;
        Home.MenuPanel = Obj("MenuPanel", home.transform);
        Home.Title = Obj("Title", Home.MenuPanel.transform);
        Home.EnterButton = Btn("EnterButton", Home.MenuPanel.transform, _ => Home.Enter()).gameObject;
        Home.CreditsButton = Btn("CreditsButton", Home.MenuPanel.transform, _ => Home.Credits()).gameObject;
        Home.CreditsPanel = Obj("CreditsPanel", home.transform);
        Btn("Credits_Close_Button", Home.CreditsPanel.transform, _ => Home.close());
        // Fill comes after the assignments above, so it makes objects under Home only for
        // HomeScreen's GameObject fields that are still null.
        Fill(Home, home.transform);

        var exit = Obj("Exit", canvas.transform);
        Exit = exit.AddComponent<Exit>();
        // The exit prompt starts inactive, so Click cannot reach its Yes and No buttons until
        // something activates it.
        Exit.ExitScreen = Obj("ExitScreen", exit.transform, false);
        Btn("Exit_Yes_Button", Exit.ExitScreen.transform, _ => Exit.CloseApp());
        Btn("Exit_No_Button", Exit.ExitScreen.transform, _ => Exit.Cancel());

        Logic.screenCapture = Obj("ScreenCapture", canvas.transform).AddComponent<ScreenCapture>();

        // Full body
        Logic.FullBunny = Img("FullBunny", canvas.transform);
        // The layer images start inactive and are placed under FullBunny in FullBodyLayers order.
        Logic.FullBodyImages = FullBodyLayers.Select(n => Img(n + " Image", Logic.FullBunny.transform, false)).ToArray();
        // Each side-panel button calls Logic.Button with itself as the argument; all six start
        // hidden.
        Logic.sidePanelButtons = new[] { "Full_Body_Button", "Region_Button", "Layers_Button", "Draw_Button", "Help_Button", "Home_Button" }
            .Select(n => Btn(n, canvas.transform, Logic.Button)).ToArray();
        foreach (var b in Logic.sidePanelButtons)
            b.gameObject.SetActive(false);
        Logic.bottomPanel = Obj("bottomPanel", canvas.transform);
        FullBodyModels = Models<BottomPanelFullbodyToggleMovement>(Logic.bottomPanel, Logic.FullBunny);
        FullBodyModels.FullBunny = Logic;
        // Each layer button gets the unpressed sprite and then an Options/Opacity toggle that
        // reports to OpacityClick. The first toggle, for Superficial Muscles, is kept as
        // SuperficialTogle.
        Logic.bottomPanelbuttons = FullBodyLayers.Select(n => Unpressed(Btn(n, Logic.bottomPanel.transform, Logic.Button))).ToArray();
        var opacity = Logic.bottomPanelbuttons.Select(b => Opacity(b, Logic.OpacityClick)).ToArray();
        Logic.SuperficialTogle = opacity[0];
        Logic.bottomButtons = Obj("bottomButtons", canvas.transform);
        Logic.saveBtn = Btn("Save_Image_Button", Logic.bottomButtons.transform, Logic.Button).gameObject;
        // BlurImage is a button whose click calls HelpScreen; it starts hidden.
        Logic.BlurImage = Btn("BlurImage", canvas.transform, _ => Logic.HelpScreen()).gameObject;
        Logic.BlurImage.SetActive(false);
        // Nineteen help texts and three region help texts, all inactive and named with their
        // index, for example "HelpText 0".
        Logic.HelpText = Enumerable.Range(0, 19).Select(i => Obj("HelpText " + i, canvas.transform, false)).ToArray();
        Logic.regionHelpText = Enumerable.Range(0, 3).Select(i => Obj("regionHelpText " + i, canvas.transform, false)).ToArray();

        // Draw tool
        Logic.drawTool = Obj("DrawTool", canvas.transform);
        Draw = Logic.drawTool.AddComponent<Draw>();
        Logic.myDrawTool = Draw;
        Draw.buttonLogic = Logic;
        Draw.myCanvas = canvas.transform;
        Draw.lineTex = Draw.capLineTex = Draw.capTex = Blank<Texture>("lineTex");
        var colours = new[] { ("Black", Color.black), ("Red", new Color(1, 0, 0)), ("Blue", new Color(0, 0, 1)), ("Green", new Color(0, 1, 0)) };
        // The buttons are made in the order of colours and zipped back with it, so each button's
        // Image shows its own colour.
        Draw.colorButtons = colours.Select(c => Btn(c.Item1, Logic.drawTool.transform, Draw.SelectedColor)).ToArray();
        foreach (var (b, c) in Draw.colorButtons.Zip(colours))
            b.GetComponent<Image>().color = c.Item2;
        var undo = Btn("Undo_Button", Logic.drawTool.transform, _ => Logic.UndoDraw());
        var clear = Btn("Clear_Draw_Button", Logic.drawTool.transform, _ => Logic.ClearDraw());

        // Regions
        Region.Head = Btn("Head_Region_Button", regions.transform, Region.Button, _ => Region.TurnOnSillohette()).gameObject;
        Region.Thorax = Btn("Thorax_Region_Button", regions.transform, Region.Button, _ => Region.TurnOnSillohette()).gameObject;
        Region.Abdomen = Btn("Abdomen_Region_Button", regions.transform, Region.Button, _ => Region.TurnOnSillohette()).gameObject;
        Region.regionBtns = new[] { Region.Head, Region.Thorax, Region.Abdomen }.Select(o => o.GetComponent<Button>()).ToArray();
        // These start as empty collections, not null.
        Region.TopLayerThoraxVentralBtns = new Button[0];
        Region.ThoraxBottomButtonState = new List<bool>();
        Region.AbdomenBottomButtonState = new List<bool>();
        Region.HeadBottomButtonState = new List<bool>();
        Region.SillohetteImages = Enumerable.Range(0, 4).Select(i => Blank<Sprite>("Silhouette " + i)).ToArray();
        // Every public Sprite field of Region gets a blank sprite named after the field, so Show
        // can tell which of them an Image holds.
        foreach (var f in typeof(Region).GetFields().Where(f => f.FieldType == typeof(Sprite)))
            f.SetValue(Region, Blank<Sprite>(f.Name));
        Region.zero = new Color(0.9f, 0.9f, 0.9f);
        Region.one = new Color(0.5f, 0.5f, 0.5f);
        Region.two = new Color(0.2f, 0.2f, 0.2f);
        // The message starts inactive and holds its own close button; the button that opens it
        // sits outside it, under regions.
        Region.RegionMessage = Obj("RegionMessage", regions.transform, false);
        var close = Btn("Message_Close_Button", Region.RegionMessage.transform, _ => Region.TurnOffMessage());
        var message = Btn("Message_Button", regions.transform, _ => Region.TurnOnMessage());

        // RegionPanel returns the inactive bottom panel and passes out the region's picture
        // through thoraxBunny.
        var thorax = RegionPanel("Thorax", regions.transform, out var thoraxBunny);
        ThoraxModels = Models<BottomPanelThorax>(thorax, thoraxBunny);
        ThoraxModels.region = Region;
        // This must run before Groups, which places each group panel on the OrigSubLayersPos
        // object made here.
        Fill(Region, thorax.transform, "OrigSubLayersPos", "SubLayersPos", "LastSubLayersPos");
        var thoraxGroups = Groups(thorax, Region.OrigSubLayersPos, "ThoraxSuperficialAnatomyLayers", "ThoraxInternalOrgansLayers", "ThoraxSectionedOtgansLayers", "ThoraxDeepAnatomyLayers");
        // Layer buttons call ThoraxventralLayersButton and then MoveToggle, and each gets an
        // opacity toggle for OpacityClick. The four group buttons get only Region.Button.
        Region.ThoraxBottomPanelButtons = LayerButtons(thorax, ThoraxButtons, thoraxGroups, ThoraxGroupOf,
            new Action<Button>[] { Region.ThoraxventralLayersButton, ThoraxModels.MoveToggle }, Region.Button, Region.OpacityClick);
        // Only the first sixteen names, the layers, get an image; the group buttons have none.
        Region.ThoraxVentralImages = Images(thoraxBunny, ThoraxButtons, ThoraxGroupOf.Length);

        var abdomen = RegionPanel("Abdomen", regions.transform, out var abdomenBunny);
        AbdomenModels = Models<BottomPanelAbdomen>(abdomen, abdomenBunny);
        AbdomenModels.region = Region;
        // The abdomen has extra markers for its second digestive page and for the more-layers
        // button.
        Fill(Region, abdomen.transform, "AbdomenOrigSubLayersPos", "AbdomenSubLayersPos", "AbdomenLastSubLayersPos",
            "MoreDigestLayersPos", "moreLayersDigestBtn_Pos", "moreLayersDigestBtn_OrigPos");
        var abdomenGroups = Groups(abdomen, Region.AbdomenOrigSubLayersPos, "AbdomenSuperficialAnatomyLayers", "AbdomenDigestiveLayers",
            "AbdomenDigestiveLayers_2", "AbdomenFemaleLayers", "AbdomenDeepAnatomyLayers");
        Region.AbdomenBottomPanelButtons = LayerButtons(abdomen, AbdomenButtons, abdomenGroups, AbdomenGroupOf,
            new Action<Button>[] { Region.AbdomenventralLayersButton, AbdomenModels.MoveToggle }, Region.Button, Region.OpacityClick);
        Region.AbdomenVentralImages = Images(abdomenBunny, AbdomenButtons, AbdomenGroupOf.Length);
        // Placed on the moreLayersDigestBtn_OrigPos marker that Fill just made, so the order of
        // these two calls matters.
        var moreLayers = Btn("MoreLayers_btn", abdomen.transform, Logic.Button);
        moreLayers.transform.position = Region.moreLayersDigestBtn_OrigPos.transform.position;
        Region.moreLayersDigest_btn = moreLayers.gameObject;
        Logic.MoreLayersArrow = Img("MoreLayersArrow", moreLayers.transform);

        var head = RegionPanel("Head", regions.transform, out var headBunny);
        HeadModels = Models<BottomPanelHead>(head, headBunny);
        HeadModels.region = Region;
        Fill(Region, head.transform, "HeadOrigSubLayersPos", "HeadSubLayersPos", "HeadRightPos");
        var headGroups = Groups(head, Region.HeadOrigSubLayersPos, "HeadSuperficialAnatomyLayers", "HeadOrbitLayers", "HeadCraniumLayers");
        // Head layer buttons run three listeners in turn: the state and text colour update,
        // CheckSpriteStatusHead, then MoveToggle.
        Region.HeadBottomPanelButtons = LayerButtons(head, HeadButtons, headGroups, HeadGroupOf,
            new Action<Button>[] { Region.HeadBottomButtonStateAndTextColor, _ => Region.CheckSpriteStatusHead(), HeadModels.MoveToggle },
            Region.Button, Region.OpacityClick);
        Region.HeadVentralImages = Images(headBunny, HeadButtons, HeadGroupOf.Length);

        // These Fill calls come last, so they make objects only for Region and ButtonLogic fields
        // still null after the panels above.
        Fill(Region, regions.transform);
        Fill(Logic, canvas.transform);

        // Gathers the colour, undo, clear, save, more-layers and message buttons, then the clear
        // and skin buttons of the region panels, in that order.
        Logic.otherButtons = Draw.colorButtons.Concat(new[] { undo, clear, Logic.saveBtn.GetComponent<Button>(), moreLayers, message, close })
            .Concat(panelButtons).ToArray();

        // This first frame runs Start and then Update on every active behaviour, and only then
        // does StartLayersScene run.
        Engine.RunFrame();
        Logic.StartLayersScene();
    }

    /// <summary>Runs n frames, or fewer once the app has quit.</summary>
    public void Frames(int n)
    {
        // HasQuit is checked before each frame, so no frame runs after the one in which the app
        // quit.
        for (int i = 0; i < n && !Engine.HasQuit; i++)
            Engine.RunFrame();
    }

    /// <summary>Clicks the active, interactable button or toggle of that name in the next frame and runs it.</summary>
    /// <returns>null, or the line that says why nothing was clicked.</returns>
    public string Click(string name)
    {
        // Only objects that hold an interactable Selectable and are active in the hierarchy count.
        // Find narrows several matches to the single active one.
        var target = Find(name, "clickable object", o => o.GetComponent<Selectable>() is Selectable s && s.interactable && o.activeInHierarchy, out var problem);
        if (target == null)
            return problem;
        // Engine queues the click and delivers it at the start of the next frame, so its listeners
        // run before that frame's Start and Update.
        Engine.Click(target.GetComponent<Selectable>());
        Frames(1);
        return null;
    }

    public void Key(KeyCode key)
    {
        // RunFrame clears the key after taking it, so it counts as down for that one frame only.
        Engine.Key(key);
        Frames(1);
    }

    /// <summary>One frame with the pointer at x, y and the left button held or not.</summary>
    public void Mouse(bool held, float x, float y)
    {
        // Unlike a key, the position and held state stay in effect for later frames until the next
        // Mouse call.
        Engine.Mouse(new Vector3(x, y), held);
        Frames(1);
    }

    public string Show(string name)
    {
        // Any object qualifies, so duplicate names cause a problem unless exactly one of them is
        // active.
        var o = Find(name, "object", _ => true, out var problem);
        if (o == null)
            return problem;
        var t = o.transform;
        // Coordinates have at most two decimals; the first object Obj makes reports (17, 8).
        var parts = new List<string> { $"{o.name}: {(o.activeInHierarchy ? "active" : "inactive")} at ({t.position.x:0.##}, {t.position.y:0.##})" };
        // Reads a turn about z only. For a quaternion (0, 0, sin(a/2), cos(a/2)), Atan2 gives a/2
        // in radians, and times 360/π gives a in degrees. Adding 360 and taking the remainder
        // keeps the result from 0 to 360, so a -90 degree turn prints as 270.
        if (t.rotation != Quaternion.identity)
            parts.Add($"turned {(Math.Atan2(t.rotation.z, t.rotation.w) * 360 / Math.PI + 360) % 360:0.##} degrees");
        // Each component is checked on its own, so a button shows both an Image part and a Button
        // part.
        if (o.GetComponent<Image>() is Image image)
            parts.Add($"Image {Describe(image.color)} sprite {(image.sprite ? image.sprite.name : "none")}");
        if (o.GetComponent<Text>() is Text text)
            parts.Add($"Text \"{text.text}\" {Describe(text.color)}");
        if (o.GetComponent<Button>() is Button button)
            parts.Add(button.interactable ? "Button interactable" : "Button not interactable");
        if (o.GetComponent<Toggle>() is Toggle toggle)
            parts.Add(toggle.isOn ? "Toggle on" : "Toggle off");
        return string.Join("; ", parts);
    }

    /// <summary>One line for each line the Draw tool keeps.</summary>
    public IEnumerable<string> Strokes() =>
        Draw.lines.Select((l, i) => $"stroke {i + 1}: {l.points3?.Count ?? l.points2.Count} points, colour {Describe(l.color)}");

    /// <summary>
    /// Prints each channel with at most two decimals, so 0.5 prints as 0.5 and 1 prints as 1.
    /// </summary>
    static string Describe(Color c) => $"({c.r:0.##}, {c.g:0.##}, {c.b:0.##}, {c.a:0.##})";

    /// <summary>The object of that name, or of that path "parent/child"; an active one where several are.</summary>
    GameObject Find(string name, string what, Func<GameObject, bool> usable, out string problem)
    {
        // "Head / Skin" becomes ["Head", "Skin"], because spaces around each slash are trimmed.
        var path = name.Split('/').Select(s => s.Trim()).ToArray();
        // The whole string is first matched as a name, so names that contain a slash, such as
        // "Artery/Vein", are found directly. The path is tried only when that match finds nothing.
        var named = Engine.Objects.Where(o => o.name == name).ToList();
        if (named.Count == 0 && path.Length > 1)
            named = Engine.Objects.Where(o => OnPath(o.transform, path)).ToList();
        var found = named.Where(usable).ToList();
        // The list is cut to its active member only when exactly one is active; with none or two
        // active, the problem text asks for a path.
        if (found.Count > 1 && found.Count(o => o.activeInHierarchy) == 1)
            found = found.Where(o => o.activeInHierarchy).ToList();
        // problem is filled even on success, but callers read it only when null is returned.
        problem = found.Count == 0 ? $"no {what} named {name}" : $"{found.Count} {what}s are named {name}: name one as parent/child";
        return found.Count == 1 ? found[0] : null;
    }

    static bool OnPath(Transform t, string[] path)
    {
        // The last path element must be the object's own name.
        if (t.name != path[^1])
            return false;
        // For each earlier element, walks upward past ancestors with other names. So "A/C" matches
        // a C whose grandparent is A: the ancestors must appear in order, but need not be direct
        // parents.
        for (int i = path.Length - 2; i >= 0; i--)
        {
            do
                t = t.parent;
            while (t != null && t.name != path[i]);
            if (t == null)
                return false;
        }
        return true;
    }

    /// <summary>A new object at a spot of its own: no two objects share an x or a y.</summary>
    GameObject Obj(string name, Transform parent, bool active = true)
    {
        var o = new GameObject(name);
        o.transform.SetParent(parent);
        spot++;
        // The nth object made is placed at (10 + 7n, 5 + 3n), so the third is at (31, 14).
        o.transform.position = new Vector3(10 + 7 * spot, 5 + 3 * spot);
        o.SetActive(active);
        return o;
    }

    Image Img(string name, Transform parent, bool active = true)
    {
        var image = Obj(name, parent, active).AddComponent<Image>();
        image.sprite = Blank<Sprite>(name);
        return image;
    }

    /// <summary>A button with an Image, a child "Text" holding its label, and its listeners in order.</summary>
    Button Btn(string name, Transform parent, params Action<Button>[] listeners)
    {
        var o = Obj(name, parent);
        o.AddComponent<Image>().sprite = Blank<Sprite>(name);
        var button = o.AddComponent<Button>();
        Obj("Text", o.transform).AddComponent<Text>().text = name;
        foreach (var listener in listeners)
            button.onClick.AddListener(() => listener(button));
        return button;
    }

    Button Unpressed(Button layer)
    {
        // Replaces the sprite Btn gave the button, so Logic.unpressedbutton must be set first, as
        // it is near the top of the constructor.
        layer.GetComponent<Image>().sprite = Logic.unpressedbutton;
        return layer;
    }

    /// <summary>The layer's opacity toggle, two levels below its button: Options/Opacity.</summary>
    Toggle Opacity(Button layer, Action<Toggle> listener)
    {
        // Makes two objects, so the toggle sits at layer/Options/Opacity and uses two positions.
        var toggle = Obj("Opacity", Obj("Options", layer.transform).transform).AddComponent<Toggle>();
        // The listener gets the toggle, not the new value, and runs on each change of isOn,
        // including the flip a click causes.
        toggle.onValueChanged.AddListener(_ => listener(toggle));
        return toggle;
    }

    static T Blank<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    /// <summary>Fills the behaviour's empty GameObject fields, or only the named ones, with objects named after them.</summary>
    void Fill(object behaviour, Transform parent, params string[] only)
    {
        // Only public GameObject fields that are still null are filled. When names are given, any
        // other null fields are left for a later Fill.
        foreach (var f in behaviour.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(behaviour) == null))
            if (only.Length == 0 || only.Contains(f.Name))
                f.SetValue(behaviour, Obj(f.Name, parent));
    }

    /// <summary>The behaviour that slides the models of a panel, with its models and markers under the picture.</summary>
    T Models<T>(GameObject panel, Image picture) where T : MonoBehaviour
    {
        // T must have a public moveSpeed field that accepts a float, or the reflection call fails.
        // The models' empty GameObject fields are created under the picture.
        var models = panel.AddComponent<T>();
        typeof(T).GetField("moveSpeed").SetValue(models, 5f);
        Fill(models, picture.transform);
        return models;
    }

    /// <summary>A region's inactive bottom panel with its clear and skin buttons, and its picture with the inactive skin.</summary>
    GameObject RegionPanel(string region, Transform regions, out Image bunny)
    {
        var panel = Obj("bottom_Panel_" + region, regions);
        // The panel name must match a public field of Region, such as bottom_Panel_Thorax; if no
        // field has that name, GetField gives null and SetValue throws. The same holds for the
        // SilhouetterBtn_, Bunny and Skin names below.
        typeof(Region).GetField(panel.name).SetValue(Region, panel);
        panelButtons.Add(Btn("Clear_Layers_Button", panel.transform, _ => Region.Clear()));
        // The markers must exist before the skin button copies the Orig marker's position.
        Fill(Region, panel.transform, "SilhouetteBtnPos_" + region, "SilhouetteBtnOrigPos_" + region);
        var skinButton = Btn("SilhouetterBtn_" + region, panel.transform, Region.ToggleSkin);
        panelButtons.Add(skinButton);
        skinButton.GetComponentInChildren<Text>().text = "SILHOUETTE";
        var origin = (GameObject)typeof(Region).GetField("SilhouetteBtnOrigPos_" + region).GetValue(Region);
        skinButton.transform.position = origin.transform.position;
        typeof(Region).GetField("SilhouetterBtn_" + region).SetValue(Region, skinButton.gameObject);
        bunny = Img(region + "Bunny", regions);
        // Alpha 0 makes the picture fully transparent at first.
        bunny.color = new Color(1, 1, 1, 0);
        typeof(Region).GetField(bunny.name).SetValue(Region, bunny.gameObject);
        typeof(Region).GetField(region + "Skin").SetValue(Region, Img(region + "Skin", bunny.transform, false).gameObject);
        // The panel is deactivated after its children exist; each child keeps its own active flag
        // but is inactive in the hierarchy.
        panel.SetActive(false);
        return panel;
    }

    /// <summary>The layer group panels of a region, named after Region's fields, at their Orig marker.</summary>
    GameObject[] Groups(GameObject panel, GameObject origin, params string[] names) => names.Select(n =>
    {
        // Each group panel is named after a Region field and moved onto the Orig marker.
        var group = Obj(n, panel.transform);
        group.transform.position = origin.transform.position;
        typeof(Region).GetField(n).SetValue(Region, group);
        return group;
    }).ToArray();

    /// <summary>Layer buttons (with opacity toggles) under their group panel, then the group buttons.</summary>
    Button[] LayerButtons(GameObject panel, string[] names, GameObject[] groups, int[] groupOf, Action<Button>[] layer, Action<Button> group, Action<Toggle> opacity) =>
        names.Select((n, i) =>
        {
            // Indices past groupOf are group buttons: they sit on the panel itself, run only the
            // group listener and get no opacity toggle. For example, Thorax index 16, "Superficial
            // Anatomy", calls Region.Button.
            if (i >= groupOf.Length)
                return Unpressed(Btn(n, panel.transform, group));
            var button = Unpressed(Btn(n, groups[groupOf[i]].transform, layer));
            Opacity(button, opacity);
            return button;
        }).ToArray();

    /// <summary>
    /// Takes the first count names, which are the layers, and makes inactive images under the
    /// region's picture in the same order as its buttons.
    /// </summary>
    Image[] Images(Image bunny, string[] names, int count) =>
        names.Take(count).Select(n => Img(n + " Image", bunny.transform, false)).ToArray();
}
