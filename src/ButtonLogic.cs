/*
 * Drives the app's UI from one click handler and a per-frame mover. Button(Button) switches on the
 * clicked object's name to flip pressed state, recolour buttons, call into the Region, Draw,
 * ScreenCapture and HomeScreen components, and raise movement flags. Update then reads those flags
 * every frame, lerps panels between visible anchors and rest anchors, and clears each flag once
 * the watched coordinate stops changing. State is shared through the bool flags, the lists
 * bottomButtonState and sideButtonState (kept index-aligned with bottomPanelbuttons and
 * sidePanelButtons), and flags on regionLogic and the bottom panel's toggle-movement component.
 * Start must run before any click, since it builds those lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ButtonLogic : MonoBehaviour
{

    /// <summary>
    /// Forward and back request for sliding bottomButtons between bottomBtnsOrigPos and
    /// bottomBtnsPos. Update clears whichever is set when the slide finishes. Button clears the
    /// opposite flag before raising one, so the two lerps do not run in the same frame.
    /// </summary>
    public bool moveButtons;
    public bool moveButtonsBack;

    /// <summary>
    /// Same pattern for bottomPanel, moving between bottomPnlOrigPos and bottomPanelPos along y.
    /// </summary>
    public bool moveBottomPanel;
    public bool moveBottomPnlBack;

    public bool isMoving;

    /// <summary>
    /// Draw tool slides: up to drawToolPos, back to drawToolOrigPos, or sideways to
    /// drawToolOffScreenPos. All three share moveDrawTempPos for their stop test.
    /// </summary>
    public bool moveDraw;
    public bool moveDrawBack;

    public bool moveDrawToRight;

    /// <summary>
    /// Slides layersOptions between layersOptionsOrigPos and layersOptionsPos. This can also be
    /// raised from Update while the bottom panel is still moving up.
    /// </summary>
    public bool moveLayersOptions;
    public bool moveLayersOptionsBack;

    public bool firstTimeForLayers;

    public bool moveRegionButtons;
    public bool moveRegionButtonsBack;

    /// <summary>
    /// Lerp fraction per frame is MoveSpeed * Time.deltaTime. For example, MoveSpeed 6 at 60 fps
    /// covers 0.1 of the remaining gap each frame.
    /// </summary>
    public float MoveSpeed;
    /// <summary>
    /// Alpha given to a full-body image when its opacity toggle is on. ChangeAlpha restores 1.0
    /// when the toggle is off.
    /// </summary>
    public float OpacityAmount;
    /// <summary>
    /// Margin below the bottom panel's previous y; a y above it starts the layers options slide
    /// early.
    /// </summary>
    public float waitToMoveLayer;

    public GameObject bottomButtons;
    public GameObject drawTool;
    public GameObject saveBtn;
    public GameObject BlurImage;

    /// <summary>
    /// Empty anchor objects whose world positions are the lerp targets. Each on-screen target is
    /// paired with an OrigPos rest position.
    /// </summary>
    public GameObject bottomBtnsPos;
    public GameObject bottomBtnsOrigPos;

    public GameObject bottomPanel;
    public GameObject bottomPanelPos;
    public GameObject bottomPnlOrigPos;

    public GameObject drawToolPos;
    public GameObject drawToolOrigPos;

    public GameObject saveOrigPos;
    public GameObject savePos;

    public GameObject drawToolOffScreenPos;

    public GameObject layersOptions;
    public GameObject layersOptionsPos;
    public GameObject layersOptionsOrigPos;

    /// <summary>
    /// Sprites swapped onto bottom buttons as their pressed state flips.
    /// </summary>
    public Sprite pressedButton;
    public Sprite unpressedbutton;

    /// <summary>
    /// Indexed in step with bottomPanelbuttons. CheckSpriteStatus shows image i exactly when
    /// bottomButtonState[i] is true, so this array must not be longer than that list.
    /// </summary>
    public Image[] FullBodyImages;

    /// <summary>
    /// Order in sidePanelButtons is fixed by the code. Index 2 is treated as the layers button and
    /// index 3 as the draw button, through direct sideButtonState[2] and [3] reads and
    /// sidePanelButtons[3].onClick. otherButtons only takes part in help-screen enabling.
    /// </summary>
    public Button[] bottomPanelbuttons;
    public Button[] sidePanelButtons;
    public Button[] otherButtons;

    /// <summary>
    /// One pressed flag per button, filled with false in Start. Index i always refers to
    /// bottomPanelbuttons[i] or sidePanelButtons[i].
    /// </summary>
    public List<bool> bottomButtonState;
    public List<bool> sideButtonState;

    public Image FullBunny;

    public Image MoreLayersArrow;

    public Toggle SuperficialTogle;

    /// <summary>
    /// Each TempPos field holds the watched coordinate from the previous frame of a running slide.
    /// When the new frame's value equals it, the lerp has stopped moving the object and the slide
    /// ends.
    /// </summary>
    private float moveDrawTempPos;

    private float moveBtnsTempPos;

    private float movePanelTempPos;

    private float moveLayersTempPos;

    /// <summary>
    /// Filled by ColorUtility.TryParseHtmlString right before each use, so the colour depends on
    /// which branch last parsed.
    /// </summary>
    Color unpressedColor;
    Color pressedColor;
    public ScreenCapture screenCapture;
    public Region regionLogic;
    public HomeScreen home;

    public GameObject[] HelpText;
    public GameObject[] regionHelpText;

    public Draw myDrawTool;

    /// <summary>
    /// Decides which layer panel the layers button moves and which help-text set HelpScreen flips.
    /// </summary>
    public ActiveScreen currentScreen;

    /// <summary>
    /// Tracks which way ToggleMoreLayers last sent the extra digestive layers, and so which way the
    /// next call sends them.
    /// </summary>
    public bool isMoreDigestActive;

    public enum ActiveScreen
    {
        FullBunny,
        Regions,
        Thorax_Ventral,
        Head_Ventral,
        Abdomen_Ventral
    }

    // Start is called before the first frame update
    void Start()
    {
        // Side buttons 0 and 1 start hidden. Other code must activate them before they can be
        // clicked.
        sidePanelButtons[0].gameObject.SetActive(false);
        sidePanelButtons[1].gameObject.SetActive(false);
        // The app opens on the full-body view. Layers and help therefore use the FullBunny
        // branches until Region_Button or regionLogic changes this.
        currentScreen = ActiveScreen.FullBunny;

        //initializes bools for moving methods in start so that there is no movement unless something is activated
        moveRegionButtons = false;
        moveRegionButtonsBack = false;

        moveButtons = false;
        moveBottomPanel = false;

        moveButtonsBack = false;
        isMoving = false;

        moveDraw = false;
        moveDrawBack = false;

        moveDrawToRight = false;

        moveLayersOptions = false;
        moveLayersOptionsBack = false;

        firstTimeForLayers = true;

        //instatiates the position of objects in the scene, which are off screen
        bottomButtons.transform.position = bottomBtnsOrigPos.transform.position;

        drawTool.transform.position = drawToolOrigPos.transform.position;
        saveBtn.transform.position = saveOrigPos.transform.position;

        layersOptions.transform.position = layersOptionsOrigPos.transform.position;

        bottomPanel.transform.position = bottomPnlOrigPos.transform.position;

        // Placeholder colours. Every branch that uses them parses real values first.
        unpressedColor = new Color();
        pressedColor = new Color();

        isMoreDigestActive = false;

        // Matches the all-false bottom state built below, so no layer image shows before its
        // button is pressed.
        foreach (Image b in FullBodyImages)
        {
            b.gameObject.SetActive(false);
        }
        //Sets the buttons state to off and gets a list of buttons in the scene
        bottomButtonState = new List<bool>();
        // One false per button, so bottomButtonState.Count equals bottomPanelbuttons.Length. The
        // hard-coded indices 0 to 6 in Button assume at least seven bottom buttons.
        foreach (Button b in bottomPanelbuttons)
        {
            bottomButtonState.Add(false);
        }
        //Sets the buttons state to off and gets a list of buttons in the scene
        sideButtonState = new List<bool>();
        // Same alignment for side buttons. Button reads sideButtonState[2] and [3] directly, so at
        // least four side buttons are needed.
        foreach (Button b in sidePanelButtons)
        {
            sideButtonState.Add(false);
        }

    }

    // Update is called once per frame
    void Update()
    {
        //looks for where the objects should move
        //lerps from the current position to a position that is vissible on the UI
        //replaces that position
        //once the object has gotten close enough (the location it is between is no longer chaning) the bool is switched off, and the object is locked at that saved position
        //The other position check sees if the object has gotten close enough to the off screen position and then deactivates it
        if (moveButtons)
        {
            // Lerp with t = MoveSpeed * deltaTime closes a fixed fraction of the remaining gap
            // each frame. With a gap of 100 and t 0.1, the object moves 10, then 9, then 8.1, and
            // never lands exactly on the target by itself.
            bottomButtons.transform.position = Vector3.Lerp(
                bottomButtons.transform.position,
                bottomBtnsPos.transform.position,
                MoveSpeed * Time.deltaTime
            );

            // Equality with last frame's x means float rounding has stopped the lerp changing the
            // position. The object is then snapped onto the target and the flag cleared.
            if (bottomButtons.transform.localPosition.x == moveBtnsTempPos)
            {
                moveButtons = false;
                bottomButtons.transform.position = bottomBtnsPos.transform.position;
                // Sentinel far outside any screen coordinate, so the first frame of the next slide
                // cannot match a stale value and end at once.
                moveBtnsTempPos = -1000000000;
            }
            // Stored only while still moving, so a finished slide keeps the sentinel rather than
            // its final x.
            if (moveButtons)
            {
                moveBtnsTempPos = bottomButtons.transform.localPosition.x;
            }
        }

        if (moveButtonsBack)
        {
            bottomButtons.transform.position = Vector3.Lerp(
                bottomButtons.transform.position,
                bottomBtnsOrigPos.transform.position,
                MoveSpeed * Time.deltaTime
            );
            // Same stop test toward the rest position. Both this block and the forward one run in
            // the same frame if both flags are set.
            if (bottomButtons.transform.localPosition.x == moveBtnsTempPos)
            {
                moveButtonsBack = false;
                bottomButtons.transform.position = bottomBtnsOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (moveButtonsBack)
            {
                moveBtnsTempPos = bottomButtons.transform.localPosition.x;
            }
        }

        if (moveBottomPanel)
        {
            bottomPanel.transform.position = Vector3.Lerp(
                bottomPanel.transform.position,
                bottomPanelPos.transform.position,
                MoveSpeed * Time.deltaTime
            );
            // Starts the layers options slide as soon as the panel's y exceeds the previous
            // frame's y minus waitToMoveLayer. On a slide's first frame movePanelTempPos still
            // holds the sentinel (or 0 before any slide), so the result depends only on where the
            // panel starts.
            if (bottomPanel.transform.localPosition.y > movePanelTempPos - waitToMoveLayer)
            {
                moveLayersOptions = true;
            }
            // Panel slides stop on y, not x, because the panel moves vertically between its
            // anchors.
            if (bottomPanel.transform.localPosition.y == movePanelTempPos)
            {
                moveBottomPanel = false;
                bottomPanel.transform.position = bottomPanelPos.transform.position;
                movePanelTempPos = -1000000;
            }
            if (moveBottomPanel)
            {
                movePanelTempPos = bottomPanel.transform.localPosition.y;
            }
        }

        if (moveBottomPnlBack)
        {
            bottomPanel.transform.position = Vector3.Lerp(
                bottomPanel.transform.position,
                bottomPnlOrigPos.transform.position,
                MoveSpeed * Time.deltaTime
            );

            // When the backward slide settles, the panel is snapped to its rest anchor and the
            // sentinel is reset for the next slide.
            if (bottomPanel.transform.localPosition.y == movePanelTempPos)
            {
                moveBottomPnlBack = false;
                bottomPanel.transform.position = bottomPnlOrigPos.transform.position;
                movePanelTempPos = -1000000;
            }
            if (moveBottomPnlBack)
            {
                movePanelTempPos = bottomPanel.transform.localPosition.y;
            }
        }

        if (moveLayersOptions)
        {
            layersOptions.transform.position = Vector3.Lerp(
                layersOptions.transform.position,
                layersOptionsPos.transform.position,
                MoveSpeed * Time.deltaTime
            );
            // Layers options use the y stop test. Their flags are also raised and cleared from
            // Button and, for the forward slide, from the bottom panel block above.
            if (layersOptions.transform.localPosition.y == moveLayersTempPos)
            {
                moveLayersOptions = false;
                layersOptions.transform.position = layersOptionsPos.transform.position;
                moveLayersTempPos = -1000000000;
            }
            if (moveLayersOptions)
            {
                moveLayersTempPos = layersOptions.transform.localPosition.y;
            }
        }
        if (moveLayersOptionsBack)
        {
            layersOptions.transform.position = Vector3.Lerp(
                layersOptions.transform.position,
                layersOptionsOrigPos.transform.position,
                MoveSpeed * Time.deltaTime
            );
            if (layersOptions.transform.localPosition.y == moveLayersTempPos)
            {
                moveLayersOptionsBack = false;
                layersOptions.transform.position = layersOptionsOrigPos.transform.position;
                moveLayersTempPos = -1000000000;
            }
            if (moveLayersOptionsBack)
            {
                moveLayersTempPos = layersOptions.transform.localPosition.y;
            }
        }

        if (moveDraw)
        {
            drawTool.transform.position = Vector3.Lerp(
                drawTool.transform.position,
                drawToolPos.transform.position,
                MoveSpeed * Time.deltaTime
            );
            // Draw tool vertical slide. Its sentinel differs in size from the others but serves
            // the same purpose.
            if (drawTool.transform.localPosition.y == moveDrawTempPos)
            {
                moveDraw = false;
                Debug.Log("MoveDraw is " + moveDraw);
                drawTool.transform.position = drawToolPos.transform.position;
                moveDrawTempPos = -100000000;
            }
            if (moveDraw)
            {
                moveDrawTempPos = drawTool.transform.localPosition.y;
            }
        }
        // Closing slide. While the tool was open, Draw_Button had parented saveBtn under drawTool,
        // so it rode along with the tool.
        if (moveDrawBack)
        {
            drawTool.transform.position = Vector3.Lerp(
                drawTool.transform.position,
                drawToolOrigPos.transform.position,
                MoveSpeed * Time.deltaTime
            );
            if (drawTool.transform.localPosition.y == moveDrawTempPos)
            {
                moveDrawBack = false;
                Debug.Log("MoveDrawBack is " + moveDrawBack);
                drawTool.transform.position = drawToolOrigPos.transform.position;
                // Returns saveBtn to the bottom button row at sibling index 2. This restores its
                // place in that row's layout order.
                saveBtn.transform.parent = bottomButtons.transform;
                saveBtn.transform.SetSiblingIndex(2);
                moveDrawTempPos = -100000000;
            }
            if (moveDrawBack)
            {
                moveDrawTempPos = drawTool.transform.localPosition.y;
            }
        }
        // Sideways exit used when switching to regions. The stop test watches x here, while the
        // other draw slides watch y in the same shared field.
        if (moveDrawToRight)
        {
            drawTool.transform.position = Vector3.Lerp(
                drawTool.transform.position, drawToolOffScreenPos.transform.position,
                MoveSpeed * Time.deltaTime
            );

            if (drawTool.transform.localPosition.x == moveDrawTempPos)
            {
                moveDrawToRight = false;
                Debug.Log("moveDrawToRight is " + moveDrawToRight);

                saveBtn.transform.parent = bottomButtons.transform;

                // After leaving to the right, the tool is parked back at its vertical rest anchor.
                // A later Draw_Button click then slides it up from the usual place.
                drawTool.transform.position = drawToolOrigPos.transform.position;

                // Runs the draw button's click listeners. The Region_Button path leaves
                // sideButtonState[3] true, so if that listener is Button, it takes the draw-off
                // branch: the colour resets, moveDrawBack is raised and drawing is disabled.
                sidePanelButtons[3].onClick.Invoke();
                moveDrawTempPos = -100000000;
                saveBtn.transform.SetSiblingIndex(2);

            }
            if (moveDrawToRight)
            {
                moveDrawTempPos = drawTool.transform.localPosition.x;
            }
        }

    }


    // Method for buttons once they are clicked
    public void Button(Button b)
    {
        // Matches the clicked object's name exactly, so renaming a button in the scene silently
        // sends its clicks to no case. The loops inside match with Contains instead.
        switch (b.name)
        {
            //The Full_Bunny Button
            case "Full_Body_Button":
                // The panel must be active for its later slides and layer images to be visible.
                if (!bottomPanel.activeSelf)
                {
                    bottomPanel.SetActive(true);
                }

                //checks if the butualreadyActive then activates the buttons
                if (!(moveButtonsBack))
                {
                    // No backward slide is running, so only the forward one needs raising.
                    moveButtons = true;
                }
                else
                {
                    // Cancels the running backward slide and returns saveBtn under bottomButtons
                    // at index 2, the same step the draw-close paths take, before sliding forward.
                    moveButtonsBack = false;
                    saveBtn.transform.parent = bottomButtons.transform;
                    saveBtn.transform.SetSiblingIndex(2);
                    moveButtons = true;
                }
                //sets colors and order on the buttons in scene
                ColorUtility.TryParseHtmlString("#A793B2", out unpressedColor);
                ColorUtility.TryParseHtmlString("#423C55", out pressedColor);
                for (int i = 0; i < sidePanelButtons.Length; i++)
                {
                    // Presses the clicked button only if it is not already pressed, so a second
                    // click on Full_Body_Button keeps it pressed rather than toggling.
                    if (sidePanelButtons[i].name.Contains(b.name) && sideButtonState[i] == false)
                    {


                        b.gameObject.GetComponent<Image>().color = pressedColor;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                        sideButtonState[i] = true;
                    }
                    // Leaving the regions view clears any drawing, has regionLogic draw the full
                    // body, and unpresses the region button.
                    if (sidePanelButtons[i].name.Contains("Region_Button") && sideButtonState[i] == true)
                    {
                        ClearDraw();
                        regionLogic.DrawFullBody();
                        sidePanelButtons[i].gameObject.GetComponent<Image>().color = unpressedColor;
                        sidePanelButtons[i].gameObject.GetComponentInChildren<Text>().color = Color.black;
                        sideButtonState[i] = false;
                    }
                }
                currentScreen = ActiveScreen.FullBunny;

                break;

            //The region_Button
            case "Region_Button":
                // Drawing is cleared before leaving the full-body view, and an open help screen is
                // closed first so its blur and disabled buttons do not carry over.
                ClearDraw();
                if (HelpText[0].activeSelf)
                {
                    HelpScreen();
                }
                //checks if already active then activates the buttons
                if (!(moveButtons))
                {
                    moveButtonsBack = true;
                    if (!(moveBottomPanel))
                    {
                        moveBottomPnlBack = true;
                        moveLayersOptionsBack = true;
                    }
                    else
                    {
                        moveBottomPanel = false;
						moveLayersOptions = false;
                        moveBottomPnlBack = true;
                        moveLayersOptionsBack = true;

                    }
                }
                else
                {
                    moveButtons = false;
                    moveButtonsBack = true;
                    if (!(moveBottomPanel))
                    {
                        moveBottomPnlBack = true;
                        moveLayersOptionsBack = true;
                    }
                    else
                    {
                        moveBottomPanel = false;
						moveLayersOptions = false;
                        moveBottomPnlBack = true;
                        moveLayersOptionsBack = true;

                    }
                }
                //checks if the draw tool is active and if it is it closes the draw tool
                if (sideButtonState[3])
                {
                    moveDraw = false;
                    moveDrawToRight = true;
                    ChangeDrawButton();
                }
                //sets colors and order on the buttons in scene
                ColorUtility.TryParseHtmlString("#A793B2", out unpressedColor);
                ColorUtility.TryParseHtmlString("#423C55", out pressedColor);
                for (int i = 0; i < sidePanelButtons.Length; i++)
                {
                    if (sidePanelButtons[i].name.Contains(b.name) && sideButtonState[i] == false)
                    {


                        b.gameObject.GetComponent<Image>().color = pressedColor;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                        sideButtonState[i] = true;
                    }
                    //pushes other buttons off screen
                    if (sidePanelButtons[i].name.Contains("Full_Body_Button") && sideButtonState[i] == true)
                    {
                        sidePanelButtons[i].gameObject.GetComponent<Image>().color = unpressedColor;
                        sidePanelButtons[i].gameObject.GetComponentInChildren<Text>().color = Color.black;
                        sideButtonState[i] = false;
                        // Raised again here in case Full_Body_Button was pressed while the earlier
                        // branch above had already set it.
                        moveButtonsBack = true;
                    }
                    // Replaces unpressedColor mid-loop. From the second iteration on, the
                    // Full_Body_Button reset uses this colour, not the first one.
                    ColorUtility.TryParseHtmlString("#6cb7ce", out unpressedColor);
                    // An open layers panel is closed by replaying its click, which runs the
                    // Layers_Button case's closing branch.
                    if (sidePanelButtons[i].name.Contains("Layers_Button") && sideButtonState[i] == true)
                    {
                        sidePanelButtons[i].onClick.Invoke();
                    }
                }
                // regionLogic switches to its region mode, and all its region buttons become
                // clickable again.
                regionLogic.ChangeRegionBool();
                currentScreen = ActiveScreen.Regions;
                foreach (Button i in regionLogic.regionBtns)
                {
                    i.interactable = true;
                }

                break;

            //The Layers_Button
            case "Layers_Button":
                //checks if the draw tool is active and if it is it closes the draw tool
                if (sideButtonState[3])
                {
                    sidePanelButtons[3].onClick.Invoke();
                }
                //sets colors and order on the buttons in scene
                ColorUtility.TryParseHtmlString("#6cb7ce", out unpressedColor);
                ColorUtility.TryParseHtmlString("#204a4f", out pressedColor);
                for (int i = 0; i < sidePanelButtons.Length; i++)
                {
                    // Each matching side button flips between open and closed. Opening cancels
                    // back-slides first; closing cancels forward slides first.
                    if (sidePanelButtons[i].name.Contains(b.name))
                    {
                        if (sideButtonState[i] == false)
                        {
                            print(currentScreen);
                            b.gameObject.GetComponent<Image>().color = pressedColor;
                            sideButtonState[i] = true;
                            moveBottomPnlBack = false;
                            moveLayersOptionsBack = false;

                            // FullBunny raises the bottom panel; the ventral screens raise their
                            // own layer buttons in regionLogic. The Regions screen matches no
                            // case, so only the layers options slide.
                            switch (currentScreen)
                            {
                                case ActiveScreen.FullBunny:
                                moveBottomPanel = true;
                                break;
                                
                                case ActiveScreen.Thorax_Ventral:
                                regionLogic.MoveThoraxLayerButtonsBack = false;
                                regionLogic.MoveThoraxLayerButtons = true;
                                print("THORAX");
                                break;

                                case ActiveScreen.Head_Ventral:
                                regionLogic.MoveHeadLayerButtonsBack = false;
                                regionLogic.MoveHeadLayerButtons = true;
                                break;

                                case ActiveScreen.Abdomen_Ventral:
                                regionLogic.MoveAbdomenLayerButtonsBack = false;
                                regionLogic.MoveAbdomenLayerButtons = true;

                                print("ABDOMEN");
                                break;
                            }

                            moveLayersOptions = true;
                        }
                        else
                        {
                            print(currentScreen);
                            b.gameObject.GetComponent<Image>().color = unpressedColor;
                            sideButtonState[i] = false;
                            moveBottomPanel = false;
                            // Thorax forward movement is cleared on close for every screen, not
                            // only the thorax screen.
                            regionLogic.MoveThoraxLayerButtons = false;
                            moveLayersOptions = false;
                            switch (currentScreen)
                            {
                                case ActiveScreen.FullBunny:
                                // On the full-body screen, closing sends the bottom panel back and
                                // also raises the thorax layer buttons' back slide.
                                moveBottomPnlBack = true;
                                regionLogic.MoveThoraxLayerButtonsBack = true;
                                break;

                                case ActiveScreen.Thorax_Ventral:
                                regionLogic.MoveThoraxLayerButtons = false;
                                regionLogic.MoveThoraxLayerButtonsBack = true;

                                print("THORAX TRUE");
                                break;

                                case ActiveScreen.Head_Ventral:
                                regionLogic.MoveHeadLayerButtons = false;
                                regionLogic.MoveHeadLayerButtonsBack = true;

                                print("Head TRUE");
                                break;

                                case ActiveScreen.Abdomen_Ventral:
                                regionLogic.MoveAbdomenLayerButtons = false;
                                regionLogic.MoveAbdomenLayerButtonsBack = true;

                                print("Abdomen TRUE");
                                break;
                            }

                            // Always raised on close, matching the unconditional forward slide on
                            // open.
                            moveLayersOptionsBack = true;            
                        }
                    }
                }
                break;

            //The Draw_Button
            case "Draw_Button":
                ColorUtility.TryParseHtmlString("#6cb7ce", out unpressedColor);
                ColorUtility.TryParseHtmlString("#204a4f", out pressedColor);
                    //checks if layers is active and closes if it is
                    if (sideButtonState[2])
                    {
                        sidePanelButtons[2].onClick.Invoke();
                    }
                    for (int i = 0; i < sidePanelButtons.Length; i++)
                    {
                        if (sidePanelButtons[i].name.Contains(b.name))
                        {
                            if (sideButtonState[i] == false)
                            {
                                // saveBtn is parented under the draw tool so it slides up with it.
                                // The moveDrawBack and moveDrawToRight completions move it back
                                // under bottomButtons.
                                saveBtn.transform.parent = drawTool.transform;
                                b.gameObject.GetComponent<Image>().color = pressedColor;
                                sideButtonState[i] = true;
                                moveDrawBack = false;
                                moveDraw = true;

                                // Drawing input is enabled only while the tool is open, and
                                // disabled again on close.
                                myDrawTool.EnableDraw(true);
                            }
                            else
                            {
                                b.gameObject.GetComponent<Image>().color = unpressedColor;
                                sideButtonState[i] = false;
                                moveDraw = false;
                                moveDrawBack = true;

                                myDrawTool.EnableDraw(false);
                            }
                        }
                    }
                break;


            //The Superficial Muscles Button
            case "Superficial Muscles":
                // Flips bottomButtonState and the button's sprite, then CheckSpriteStatus shows or
                // hides the matching full-body image. Indices 0 to 6 in these cases assume
                // bottomPanelbuttons is ordered Superficial Muscles, Rib Cage, Respiratory,
                // Digestive, Body Cavities, Female, Male.
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();

                // The opposite flag is cleared before the new one is set, so the bottom panel
                // component never runs both directions for this layer.
                if (bottomButtonState[0])
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveSuperBack = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveSuper = true;
                }
                else
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveSuper = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveSuperBack = true;
                }
                break;

            //The Rib Cage Button
            case "Rib Cage":
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();

                if (bottomButtonState[1])
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveRibBack = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveRib = true;
                }
                else
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveRib = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveRibBack = true;
                }
                break;

            //The Respiratory System Button
            case "Respiratory Sys":
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();
                if (bottomButtonState[2])
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveRespBack = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveResp = true;
                }
                else
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveResp = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveRespBack = true;
                }
                break;

            //The Digestive System Button
            case "Digestive Sys":
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();
                if (bottomButtonState[3])
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveDigestBack = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveDigest = true;
                }
                else
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveDigest = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveDigestBack = true;
                }
                break;

            //The Body Cavities Button
            case "Body Cavities":
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();
                if (bottomButtonState[4])
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveBodyCavBack = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveBodyCav = true;
                }
                else
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveBodyCav = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveBodyCavBack = true;
                }
                break;

            //The Male Urogenital Button
            case "Male Urogenital":
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();
                // Male and female urogenital (indices 6 and 5) exclude each other. Turning one on
                // toggles the other off through the same state routine, and sends the female
                // model back.
                if ((bottomButtonState[6] == true) && (bottomButtonState[5] == true))
                {
                    BottomButtonStateAndTextColor(bottomPanelbuttons[5]);
                    CheckSpriteStatus();
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveFemaleUro = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MovefemaleUroBack = true;
                }
                break;


            //The Female Urogenital Button
            case "Female Urogenital":
                BottomButtonStateAndTextColor(b);
                CheckSpriteStatus();
                // Turning female on while male is on replays the male toggle through the same
                // routine, leaving only female pressed.
                if ((bottomButtonState[5] == true) && (bottomButtonState[6] == true))
                {
                    BottomButtonStateAndTextColor(bottomPanelbuttons[6]);
                    CheckSpriteStatus();
                }
                // Decided after any male toggle, so it reflects female's final state.
                if (bottomButtonState[5])
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MovefemaleUroBack = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveFemaleUro = true;
                }
                else
                {
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MoveFemaleUro = false;
                    bottomPanel.GetComponent<BottomPanelFullbodyToggleMovement>().MovefemaleUroBack = true;
                }
                break;

            case "Save_Image_Button":
                // Hands the capture to the ScreenCapture component.
                screenCapture.OnClickScreenCaptureButton();
                break;

            case "Home_Button":
                home.MenuPanel.SetActive(true);
                // For each side button: on any screen other than full body, the full-body click is
                // replayed; on the full-body, abdomen or thorax screens, an open layers panel is
                // closed. Every side button is then hidden. Replays run in array order, so a
                // full-body click earlier in the array can change currentScreen before later
                // buttons are checked.
                foreach (Button i in sidePanelButtons)
                {
                    if((i.name.Contains("Full_Body_Button")) && (currentScreen != ActiveScreen.FullBunny))
                    {
                        i.onClick.Invoke();
                    }
                    else if ((currentScreen == ActiveScreen.FullBunny) && (sideButtonState[2] == true) && (i.name.Contains("Layers_Button")))
                    {
						i.onClick.Invoke();
                    }
                    else if ((currentScreen == ActiveScreen.Abdomen_Ventral) && (sideButtonState[2] == true) && (i.name.Contains("Layers_Button")))
                    {
						i.onClick.Invoke();
                    }
                    else if ((currentScreen == ActiveScreen.Thorax_Ventral) && (sideButtonState[2] == true) && (i.name.Contains("Layers_Button")))
                    {
						i.onClick.Invoke();
                    }
                    i.gameObject.SetActive(false);
                }
                // Any drawing is cleared on leaving to the menu.
                ClearDraw();
                
                break;
            
            case "Help_Button":
                HelpScreen();
            break;

            case "MoreLayers_btn":
                ToggleMoreLayers();
            break;
        }
    }

    public void ToggleMoreLayers()
    {
        // The 180° spin makes the arrow point the other way each call, so two calls restore it.
        MoreLayersArrow.gameObject.transform.Rotate(0.0f, 0.0f, 180.0f);
        if(isMoreDigestActive)
        {
            // All four digestive layer slides are stopped both ways before the extra layers move,
            // so none of them fights the new slide.
            regionLogic.MoveAbdomenDigestiveLayers = false;
            regionLogic.MoveAbdomenDigestiveLayersBack = false;
            regionLogic.MoveAbdomenDigestiveLayers_2 = false;
            regionLogic.MoveAbdomenDigestiveLayersBack_2 = false;

            regionLogic.MoveMoreDigest = false;
            regionLogic.MoveMoreDigestBack = true;

            isMoreDigestActive = false;
        }
        else
        {
            regionLogic.MoveAbdomenDigestiveLayers = false;
            regionLogic.MoveAbdomenDigestiveLayersBack = false;
            regionLogic.MoveAbdomenDigestiveLayers_2 = false;
            regionLogic.MoveAbdomenDigestiveLayersBack_2 = false;

            regionLogic.MoveMoreDigestBack = false;
            regionLogic.MoveMoreDigest = true;
            isMoreDigestActive = true;
        }
    }


    public void HelpScreen()
    {
        // The blur's active state is the help screen's on/off state. Buttons are disabled while it
        // shows and re-enabled when it hides.
        if(!BlurImage.activeSelf)
        {
            BlurImage.SetActive(true);
            deactivateButtons();
        }
        else
        {
            BlurImage.SetActive(false);
            activateButtons();
        }
        // The per-screen methods mostly flip entries rather than set them, so each must be called
        // once with the blur on and once with it off to end where it started.
        switch (currentScreen)
        {
            case ActiveScreen.FullBunny:
                activateFullBunnyHelpText();
            break;

            case ActiveScreen.Thorax_Ventral:
                activateThoraxHelpText();
            break;

            case ActiveScreen.Head_Ventral:
                activateHeadHelpText();
            break;

            case ActiveScreen.Abdomen_Ventral:
                activateAbdomenHelpText();
            break;

            case ActiveScreen.Regions:
                activateRegionsHelpText();
            break;
        }
    }

    public void deactivateButtons()//Turns buttons off when the help screen is on
    {
        // Covers side, bottom, the three regionLogic bottom panels and otherButtons. Any button
        // outside these lists stays clickable under the help screen.
        foreach (Button i in sidePanelButtons)
        {
            i.interactable = false;
        }
        foreach (Button i in bottomPanelbuttons)
        {
            i.interactable = false;
        }
        foreach (Button i in regionLogic.ThoraxBottomPanelButtons)
        {
            i.interactable = false;
        }
        foreach (Button i in regionLogic.HeadBottomPanelButtons)
        {
            i.interactable = false;
        }
        foreach (Button i in regionLogic.AbdomenBottomPanelButtons)
        {
            i.interactable = false;
        }
        foreach (Button i in otherButtons)
        {
            i.interactable = false;
        }
    }
    public void activateButtons()//Turns buttons on when the help screen is off
    {
        foreach (Button i in sidePanelButtons)
        {
            i.interactable = true;
        }
        foreach (Button i in bottomPanelbuttons)
        {
            i.interactable = true;
        }
        foreach (Button i in regionLogic.ThoraxBottomPanelButtons)
        {
            i.interactable = true;
        }
        foreach (Button i in regionLogic.HeadBottomPanelButtons)
        {
            i.interactable = true;
        }
        foreach (Button i in regionLogic.AbdomenBottomPanelButtons)
        {
            i.interactable = true;
        }
        foreach (Button i in otherButtons)
        {
            i.interactable = true;
        }
    }

    public void activateFullBunnyHelpText()//Turns correct help text on/off on the full bunny layer
    {
        // Entries 0 and 1 are flipped on every screen. Entries 2 to 4 flip while side button 0 is
        // pressed, and entry 5 only while layers (side 2) is open. For example, with only side 0
        // pressed, entries 0 to 4 flip and 5 is untouched.
        for (int i = 0; i < HelpText.Length; i++)
        {
            if(i < 2)
            {
                if (!HelpText[i].activeSelf)
                {
                    HelpText[i].SetActive(true);
                }
                else
                {
                    HelpText[i].SetActive(false);
                }
                
            }
            else
            {
                // The i < 5 bound together with the else branch limits this to entries 2, 3 and 4.
                if((sideButtonState[0] == true) && (i < 5))
                {
                    if (!HelpText[i].activeSelf)
                    {
                        HelpText[i].SetActive(true);
                    }
                    else
                    {
                        HelpText[i].SetActive(false);
                    }
                }
                if ((sideButtonState[2] == true) && ((i > 4) && (i < 6)))
                {
                    if (!HelpText[i].activeSelf)
                    {
                        HelpText[i].SetActive(true);
                    }
                    else
                    {
                        HelpText[i].SetActive(false);
                    }
                }
            }
        }
    }
    public void activateThoraxHelpText()//Turns correct help text on/off on the thorax layer
    {
        for (int i = 0; i < HelpText.Length; i++)
        {
            if(i < 2)
            {
                if (!HelpText[i].activeSelf)
                {
                    HelpText[i].SetActive(true);
                }
                else
                {
                    HelpText[i].SetActive(false);
                }
                
            }
            else
            {
                // Entries 2 to 4 flip when either side button 0 or 1 is pressed. Entries 6 and 7
                // flip only while layers is open.
                if((sideButtonState[0] == true) || (sideButtonState[1] == true))
                {
                    if(i < 5)
                    {
                        if (!HelpText[i].activeSelf)
                        {
                            HelpText[i].SetActive(true);
                        }
                        else
                        {
                            HelpText[i].SetActive(false);
                        }
                    }
                }
                if(sideButtonState[2] == true)
                {
                    if((i > 5) && (i < 8))
                    {
                        if (!HelpText[i].activeSelf)
                        {
                            HelpText[i].SetActive(true);
                        }
                        else
                        {
                            HelpText[i].SetActive(false);
                        }
                    }
                    // Entry 8 follows thorax bottom buttons 16 to 19, and entry 9 follows 0 to 15.
                    // Each matching pressed button sets the entry to the blur's state, so two
                    // pressed in one group show it once.
                    for (int j = 0; j < regionLogic.ThoraxBottomButtonState.Count; j++)
                    {
                        // If no button in a group is pressed, that entry is not touched and keeps
                        // whatever state it had.
                        if((j > 15) && (j < 20) && regionLogic.ThoraxBottomButtonState[j] == true)
                        {
                            if((i > 7) && (i <9))
                            {
                                if (BlurImage.activeSelf)
                                {
                                    HelpText[i].SetActive(true);
                                }
                                else
                                {
                                    HelpText[i].SetActive(false);
                                }
                            }
                            
                        }
                        if((j <= 15) && (regionLogic.ThoraxBottomButtonState[j] == true))
                        {
                            if((i > 8) && (i <10))
                            {
                                if (BlurImage.activeSelf)
                                {
                                    HelpText[i].SetActive(true);
                                }
                                else
                                {
                                    HelpText[i].SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
        public void activateAbdomenHelpText()//Turns correct help text on/off on the Abdomen layer
    {
        for (int i = 0; i < HelpText.Length; i++)
        {
            if(i < 2)
            {
                if (!HelpText[i].activeSelf)
                {
                    HelpText[i].SetActive(true);
                }
                else
                {
                    HelpText[i].SetActive(false);
                }
                
            }
            else
            {
                // Same pattern for the abdomen. Entries 2 to 4 follow side buttons 0 or 1, and
                // entries 10 and 11 flip while layers is open.
                if((sideButtonState[0] == true) || (sideButtonState[1] == true))
                {
                    if(i < 5)
                    {
                        if (!HelpText[i].activeSelf)
                        {
                            HelpText[i].SetActive(true);
                        }
                        else
                        {
                            HelpText[i].SetActive(false);
                        }
                    }
                }
                if(sideButtonState[2] == true)
                {
                    if((i > 9) && (i < 12))
                    {
                        if (!HelpText[i].activeSelf)
                        {
                            HelpText[i].SetActive(true);
                        }
                        else
                        {
                            HelpText[i].SetActive(false);
                        }
                    }
                    // Entry 12 follows abdomen buttons 31 to 34, and entry 13 follows 0 to 30; each
                    // is set to the blur's state. Button 33 also flips entry 14. That flip runs once
                    // per outer i, so it toggles many times per call.
                    for (int j = 0; j < regionLogic.AbdomenBottomButtonState.Count; j++)
                    {
                        if((j > 30) && (j < 35) && regionLogic.AbdomenBottomButtonState[j] == true)
                        {
                            if((i > 11) && (i <13))
                            {
                                if (BlurImage.activeSelf)
                                {
                                    HelpText[i].SetActive(true);
                                }
                                else
                                {
                                    HelpText[i].SetActive(false);
                                }
                            }
                            // Reads HelpText[14] directly, so HelpText needs at least 15 entries
                            // whenever abdomen button 33 is pressed.
                            if(j == 33)
                            {
                                if (!HelpText[14].activeSelf)
                                {
                                    HelpText[14].SetActive(true);
                                }
                                else
                                {
                                    HelpText[14].SetActive(false);
                                }
                            }

                            
                        }
                        if((j <= 30) && (regionLogic.AbdomenBottomButtonState[j] == true))
                        {
                            if((i > 12) && (i <14))
                            {
                                if (BlurImage.activeSelf)
                                {
                                    HelpText[i].SetActive(true);
                                }
                                else
                                {
                                    HelpText[i].SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public void activateRegionsHelpText()//Turns correct help text on/off on the Regions layer
    {
        // HelpText[0] serves as the indicator. When it is on, every region help entry is switched
        // off with it; otherwise all are switched on.
        if(HelpText[0].activeSelf)//Turns whole help screen off
        {
            HelpText[0].SetActive(false);
            foreach(GameObject i in regionHelpText)
            {
                i.SetActive(false);
            }

        }
        else//Turns pieces of the help screen on
        {
            HelpText[0].SetActive(true);
            foreach(GameObject i in regionHelpText)
            {
                i.SetActive(true);
            }
        }
    }

        public void activateHeadHelpText()//Turns correct help text on/off on the head layer
    {
        for (int i = 0; i < HelpText.Length; i++)
        {
            if(i < 2)
            {
                if (!HelpText[i].activeSelf)
                {
                    HelpText[i].SetActive(true);
                }
                else
                {
                    HelpText[i].SetActive(false);
                }
                
            }
            else
            {
                // Entries 2 to 4 follow side buttons 0 or 1, and entries 15 and 16 flip while
                // layers is open.
                if((sideButtonState[0] == true) || (sideButtonState[1] == true))
                {
                    if(i < 5)
                    {
                        if (!HelpText[i].activeSelf)
                        {
                            HelpText[i].SetActive(true);
                        }
                        else
                        {
                            HelpText[i].SetActive(false);
                        }
                    }
                }
                if(sideButtonState[2] == true)
                {
                    if((i > 14) && (i < 17))
                    {
                        if (!HelpText[i].activeSelf)
                        {
                            HelpText[i].SetActive(true);
                        }
                        else
                        {
                            HelpText[i].SetActive(false);
                        }
                    }
                    // Entry 17 follows head buttons 12 to 14, and entry 18 follows 0 to 11; each is
                    // set to the blur's state.
                    for (int j = 0; j < regionLogic.HeadBottomButtonState.Count; j++)
                    {
                        if((j > 11) && (j < 15) && regionLogic.HeadBottomButtonState[j] == true)
                        {
                            if((i > 16) && (i <18))
                            {
                                if (BlurImage.activeSelf)
                                {
                                    HelpText[i].SetActive(true);
                                }
                                else
                                {
                                    HelpText[i].SetActive(false);
                                }
                            }
                            
                        }
                        if((j <= 11) && (regionLogic.HeadBottomButtonState[j] == true))
                        {
                            if((i > 17) && (i <19))
                            {
                                if (BlurImage.activeSelf)
                                {
                                    HelpText[i].SetActive(true);
                                }
                                else
                                {
                                    HelpText[i].SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public void ChangeDrawButton()//Changes the drawbutton to the correct state
    {
        // Acts only while the draw button is marked pressed. The last assignment wins, so its
        // image ends at unpressedColor; sideButtonState is not changed here.
        ColorUtility.TryParseHtmlString("#6cb7ce", out unpressedColor);
        ColorUtility.TryParseHtmlString("#204a4f", out pressedColor);

            for(int i = 0; i < sidePanelButtons.Length; i++)
            {
                if(sidePanelButtons[i].name.Contains("Draw_Button") && sideButtonState[i] == true)
                {
                    sidePanelButtons[i].gameObject.GetComponent<Image>().color = pressedColor;
                    sidePanelButtons[i].gameObject.GetComponent<Image>().color = unpressedColor;
                }
            }
    }

    public void BottomButtonStateAndTextColor(Button b)//Cahnges the state of the bottom buttons
    {
        // Flips the state of every bottom button whose name contains b.name, but applies the
        // sprite and text colour only to b. The match is case-sensitive, so "Female Urogenital"
        // does not contain "Male Urogenital".
        for (int i = 0; i < bottomPanelbuttons.Length; i++)
        {
            if (bottomPanelbuttons[i].name.Contains(b.name))
            {
                if (bottomButtonState[i] == true)
                {
                    b.gameObject.GetComponent<Image>().sprite = unpressedbutton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                    bottomButtonState[i] = false;
                }
                else
                {
                    b.gameObject.GetComponent<Image>().sprite = pressedButton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                    bottomButtonState[i] = true;

                }
            }
        }
    }
    public void SideButtomStateAndTextColor(Button b)//Cahnges the state of the side buttons
    {
        // Same flip for side buttons, swapping sprites rather than the colours the Button cases
        // use.
        for (int i = 0; i < sidePanelButtons.Length; i++)
        {
            if (sidePanelButtons[i].name.Contains(b.name))
            {
                if (sideButtonState[i] == true)
                {
                    b.gameObject.GetComponent<Image>().sprite = unpressedbutton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                    sideButtonState[i] = false;
                }
                else
                {
                    b.gameObject.GetComponent<Image>().sprite = pressedButton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                    sideButtonState[i] = true;
                }
            }
        }
    }


    //graphics on full bunny image
    public void CheckSpriteStatus()
    {
        // Makes each full-body image's visibility match its bottom button's state, e.g. state
        // [true, false, …] shows only image 0.
        for (int i = 0; i < FullBodyImages.Length; i++)
        {
            FullBodyImages[i].gameObject.SetActive(bottomButtonState[i]);
        }
    }

    //gets the buttons in the buttom panel and automatically makes the superficial muscles layer active on the full bunny
    public void StartLayersScene()
    {
        // Replays a click on every bottom layer except male. Starting from all-off, each replay
        // toggles its layer on, so all but male end up showing; from any other state, the replays
        // flip whatever is set.
        foreach (Button i in bottomPanelbuttons)
        {
            if (i.name.Contains("Superficial Muscles"))
            {
                i.onClick.Invoke();
                // Setting isOn through the property fires the toggle's onValueChanged listeners
                // when the value changes.
                SuperficialTogle.isOn = true;
            }
            else if (i.name.Contains("Rib Cage"))
            {
                i.onClick.Invoke();
            }
            else if (i.name.Contains("Respiratory Sys"))
            {
                i.onClick.Invoke();
            }
            else if (i.name.Contains("Digestive Sys"))
            {
                i.onClick.Invoke();
            }
            else if (i.name.Contains("Body Cavities"))
            {
                i.onClick.Invoke();
            }
            else if (i.name.Contains("Female Urogenital"))
            {
                i.onClick.Invoke();
            }
            else if (i.name.Contains("Male Urogenital"))
            {
                continue;
            }
            else
            {
                Debug.Log("NONE");
            }
        }
    }

    public void OpacityClick(Toggle t)
    {
        Debug.Log("TOGGLE IS " + t.isOn);
        // The toggle's grandparent object name identifies its layer.
        Debug.Log(t.gameObject.transform.parent.gameObject.transform.parent.gameObject.name);
        for (int i = 0; i < bottomPanelbuttons.Length; i++)
        {
            // Matches when the grandparent's name contains a bottom button's name. For example, a
            // grandparent named after "Rib Cage" applies the toggle to FullBodyImages at the Rib
            // Cage index.
            if (t.gameObject.transform.parent.gameObject.transform.parent.gameObject.name.Contains
                (bottomPanelbuttons[i].name))
            {
                ChangeAlpha(FullBodyImages[i], t.isOn);
            }
        }
    }

    //changes the transparency of the graphics based on the value from the toggles    
    public void ChangeAlpha(Image image, bool HalfAlpha)
    {
        // Color is a struct and image.color returns a copy, so the alpha is edited on the copy and
        // then assigned back.
        Color myColor = image.color;
        if (HalfAlpha)
        {
            myColor.a = OpacityAmount;
            image.color = myColor;
        }
        else
        {
            myColor.a = 1.0f;
            image.color = myColor;
        }
    }

    public void SetColor(Button b)
    {
    }

    public void UndoDraw()//telss the draw script to undo the last line you drew
    {
        // Undo is left to the Draw component.
        myDrawTool.Undo();
    }

    public void ClearDraw()//telss the draw script to clear everything
    {
        // Also called from the full-body, region and home paths, so switching views wipes the
        // drawing.
        myDrawTool.Clear();
    }
}
