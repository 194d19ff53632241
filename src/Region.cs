/*
 * Switches a Unity UI between a full-body picture and three region views (head, thorax and
 * abdomen), each with a bottom panel of layer buttons, slide-in layer groups, ventral images and a
 * skin overlay. Click handlers only set bool flags, restyle buttons and start fade coroutines.
 * Update then moves each flagged object part of the way to its target every frame and clears the
 * flag once its position stops changing. Per-region bool lists hold each bottom-panel button's
 * pressed state by index and decide which ventral images show. Alphas saved when a view is left
 * are faded back when it reopens, and a shared ButtonLogic supplies the screen value, panels,
 * sprites and side buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every public reference below must be assigned before Start runs. Start at once reads the Image
/// and Button of Head, Thorax and Abdomen, the three skins, Abdomen_Mask and FullBunnyScreen's
/// bottom-panel position. Any of these left empty stops Start with an exception partway through,
/// and the fields after that point keep their defaults.
/// </summary>
public class Region : MonoBehaviour {


    /// <summary>
    /// Region overlays shown over the full-body picture. Each needs an Image and a Button. Start
    /// makes them transparent and unclickable, ChangeRegionBool and the DrawRegionFrom methods fade
    /// them to full alpha, and TurnOnMessage and TurnOffMessage switch their buttons off and on.
    /// </summary>
    public GameObject Head, Thorax, Abdomen;
    public GameObject RegionMessage;
    /// <summary>
    /// The three bottom panels share FullBunnyScreen's two panel positions. Each is parked at
    /// bottomPnlOrigPos in Start and slides between that point and bottomPanelPos while its flag is
    /// set. Button keeps only the chosen region's panel active.
    /// </summary>
    public GameObject bottom_Panel_Thorax;
	public GameObject bottom_Panel_Abdomen;
    public GameObject bottom_Panel_Head;
    /// <summary>
    /// Per-region pictures. The ActivateXRegion methods fade them to full alpha, the DrawRegionFrom
    /// methods and DrawFullBody fade them to zero, and TurnOnSillohette swaps their sprites.
    /// </summary>
    public GameObject ThoraxBunny;
	public GameObject AbdomenBunny;
    public GameObject HeadBunny;
	/// <summary>
	/// Slides to moreLayersDigestBtn_Pos when the digestive group is chosen, and back to
	/// moreLayersDigestBtn_OrigPos when any other abdomen group is chosen.
	/// </summary>
	public GameObject moreLayersDigest_btn;
	public GameObject moreLayersDigestBtn_Pos;
	public GameObject moreLayersDigestBtn_OrigPos;
    /// <summary>
    /// These objects are read only for their transform positions. Layer groups slide in to
    /// SubLayersPos, HeadSubLayersPos or AbdomenSubLayersPos. They slide out toward
    /// LastSubLayersPos, HeadRightPos or AbdomenLastSubLayersPos and are then parked at the
    /// matching Orig position, where the next entry slide starts from.
    /// </summary>
    public GameObject OrigSubLayersPos;
    public GameObject SubLayersPos;
    public GameObject HeadOrigSubLayersPos, HeadSubLayersPos;
    public GameObject AbdomenLastSubLayersPos;
    public GameObject AbdomenOrigSubLayersPos;
    public GameObject AbdomenSubLayersPos;
    public GameObject LastSubLayersPos;
    /// <summary>
    /// Layer groups of each region. All groups of one region share a single entry position, so
    /// whenever Button slides a group in, it slides the previously chosen group out in the same
    /// call.
    /// </summary>
    public GameObject ThoraxSuperficialAnatomyLayers;
    public GameObject ThoraxInternalOrgansLayers;
    public GameObject ThoraxSectionedOtgansLayers;
    public GameObject ThoraxDeepAnatomyLayers;
    public GameObject AbdomenSuperficialAnatomyLayers;
	/// <summary>
	/// Two versions of the digestive group. FullBunnyScreen.isMoreDigestActive decides in Button
	/// which one enters and which one leaves, and the MoveMoreDigest slides in Update swap the two.
	/// </summary>
	public GameObject AbdomenDigestiveLayers;
	public GameObject AbdomenDigestiveLayers_2;
    public GameObject AbdomenFemaleLayers;
    public GameObject AbdomenDeepAnatomyLayers;
    public GameObject MoreDigestLayersPos;
    /// <summary>
    /// Active only while the abdomen view is open. Each region case of Button sets it, and Start
    /// turns it off.
    /// </summary>
    public GameObject Abdomen_Mask;
    public GameObject HeadSuperficialAnatomyLayers, HeadCraniumLayers, HeadOrbitLayers;
    /// <summary>
    /// ToggleSkin switches HeadSkin, ThoraxSkin and AbdomenSkin on and off. Their alpha is what the
    /// ActivateXRegion methods fade in when a view reopens, but only while the skin is active.
    /// </summary>
    public GameObject HeadRightPos, HeadSkin, ThoraxSkin;

    /// <summary>
    /// Silhouette buttons slide between their SilhouetteBtnPos and SilhouetteBtnOrigPos objects in
    /// MoveSihouettes. TurnOnSillohette starts the forward slide for the current region.
    /// </summary>
    public GameObject SilhouetterBtn_Head, SilhouetterBtn_Thorax, SilhouetterBtn_Abdomen;
    public GameObject SilhouetteBtnPos_Head, SilhouetteBtnPos_Thorax, SilhouetteBtnPos_Abdomen;
    public GameObject SilhouetteBtnOrigPos_Head, SilhouetteBtnOrigPos_Thorax, SilhouetteBtnOrigPos_Abdomen;
	public GameObject AbdomenSkin;
    /// <summary>
    /// Shared screen controller. This class reads and writes its currentScreen, its side buttons
    /// and their states, its moveButtons flags, its bottom-panel positions, its pressed and
    /// unpressed sprites and its full-body images.
    /// </summary>
    public ButtonLogic FullBunnyScreen;

    //Movement 
    public float MoveWaitTime;
    /// <summary>
    /// Used as the Lerp factor per second: each frame a moving object covers MoveSpeed × deltaTime
    /// of the gap left to its target. With MoveSpeed 6 at 50 fps the factor is 0.12, so a 100-unit
    /// gap shrinks to 88, then about 77.4, and so on. A factor of 1 or more lands on the target in
    /// one frame, because Vector3.Lerp clamps.
    /// </summary>
    public float MoveSpeed;
    private float tempMovePosHead;
    private float tempMovePosAbdomen;
    private float tempMovePosThorax;
    /// <summary>
    /// Holds last frame's coordinate for each moving object, keyed by the GameObject being moved. A
    /// key never written reads as 0 through GetValueOrDefault. So if an object's first slide leaves
    /// its coordinate at exactly 0 after the first step, that slide stops at once.
    /// </summary>
    private Dictionary<GameObject, float> movePanelTempPos = new Dictionary<GameObject, float>();
    private Dictionary<GameObject, float> movePanelTempbackPos = new Dictionary<GameObject, float>();

    //Alpha stuff
    public float changeTime;
    /// <summary>
    /// World-unit margin for the bottom-panel slides. moveLayersOptions is set on any frame where
    /// the panel's y is above the stored y minus this value.
    /// </summary>
    public float waitToMoveLayer;

    public Button[] TopLayerThoraxVentralBtns;
	public Button[] regionBtns;
    private static Dictionary<string, int> regionValues;
    
    /// <summary>
    /// False while the full-body picture is showing. ChangeRegionBool's first branch sets it after
    /// fading in the overlays and saving the full-body alphas, and DrawFullBody sets it back. Its
    /// value picks which branch ChangeRegionBool takes.
    /// </summary>
    public bool ChangeColor;

    //bools for layer buttons \\

    public bool MoveHeadLayerButtons, MoveHeadLayerButtonsBack;
    public bool MoveThoraxLayerButtons;
	public bool MoveThoraxLayerButtonsBack;
    public bool moveLayersOptions;
    public bool moveSuperficialLayers, moveSuperficialLayersBack;
    public bool moveInternalLayers, moveInternalLayersBack;
    public bool moveSectionedLayers, moveSectionedLayersBack;
    public bool moveDeepLayers, moveDeepLayersBack;
	public bool MoveAbdomenLayerButtonsBack;
	public bool MoveAbdomenLayerButtons;
    public bool MoveAbdomenDeepLayers, MoveAbdomenDeepLayersBack;
    public bool MoveAbdomenFemaleLayers, MoveAbdomenFemaleLayersBack;
	public bool MoveAbdomenDigestiveLayers, MoveAbdomenDigestiveLayersBack;
	public bool MoveAbdomenDigestiveLayers_2, MoveAbdomenDigestiveLayersBack_2;
    public bool MoveAbdomenSuperficialLayers, MoveAbdomenSuperficialLayersBack;
    public bool MoveMoreDigest, MoveMoreDigestBack;
	public bool moveMoreLayersBtn, moveMoreLayersBtnBack;
    public bool moveSuperficialLayers_Head, moveSuperficialLayersBack_Head;
    public bool moveOrbitLayers, moveOrbitLayersBack;
    public bool moveCraniumLayers, moveCraniumLayersBack;
    public bool moveSectionedLayers_Head, moveSectionedLayersBack_Head;
	public bool fadeTo, fadeBack;
    public bool isFirstDigestActive;
    /// <summary>
    /// Alphas of FullBunnyScreen.FullBodyImages, one per image in array order. ChangeRegionBool
    /// appends them and DrawFullBody reads them back by index and then empties the list.
    /// </summary>
    private List<float> fullBodyAlphaChannel;
    /// <summary>
    /// Alphas of each region's ventral images, saved when that view is left. The DrawRegionFrom
    /// methods and DrawFullBody append them, and the region cases of Button empty them after
    /// starting the restore fades.
    /// </summary>
    private List<float> ventralThoraxAlphaChannel;
    private List<float> ventralAbdomenAlphaChannel;
    private List<float> ventralHeadAlphaChannel;
    /// <summary>
    /// Which layer group of each region is slid in: 0 to 3, in the order the group cases of Button
    /// use. Start sets 9, which matches no case, so the first choice in a region sends nothing
    /// back.
    /// </summary>
    private int activeElement, activeAbdomenElement, activeElementHead;
    /// <summary>
    /// Step of each region's skin cycle in ToggleSkin. 0 means the skin is off, 1 means it is shown
    /// at half alpha and 2 means full alpha. The next press acts on the current value.
    /// </summary>
    private int OpacityVersion_Head, OpacityVersion_Thorax, OpacityVersion_Abdomen;
    private bool isFirstTimeSlectingLayer;
    private bool isSkinOn;
    /// <summary>
    /// TurnOnSillohette sets these, and MoveSihouettes clears each one once its button's y stops
    /// changing.
    /// </summary>
    private bool MoveSilhouetteBtn_Head, MoveSilhouetteBtn_Thorax,MoveSilhouetteBtn_Abdomen;
    private bool MoveSilhouetteButtonback_Head, MoveSilhouetteButtonback_Thorax, MoveSilhouetteButtonback_Abdomen;
    /// <summary>
    /// Index i of each bottom-panel array pairs with index i of the matching state list and of the
    /// matching ventral image array. CheckSpriteStatus, OpacityClick, Clear and the toggle methods
    /// all depend on that order.
    /// </summary>
    public Button[] ThoraxBottomPanelButtons;
	public Button[] AbdomenBottomPanelButtons;
    public Button[] HeadBottomPanelButtons;

    /// <summary>
    /// One pressed flag per bottom-panel button. The StateAndTextColor methods flip it together
    /// with the button's sprite and text colour, and the CheckSpriteStatus methods read it to show
    /// or hide the ventral image with the same index.
    /// </summary>
    public List<bool> ThoraxBottomButtonState;
	public List<bool> AbdomenBottomButtonState;
    public List<bool> HeadBottomButtonState;
    /// <summary>
    /// ThoraxVentralImages[i] is the image shown for ThoraxBottomPanelButtons[i]. The abdomen and
    /// head arrays pair the same way. checkDeepAnatomyStates also swaps the sprites of thorax
    /// images 12 and 13.
    /// </summary>
    public Image[] ThoraxVentralImages;
	public Image[] AbdomenVentralImages;
    public Image[] HeadVentralImages;
	public List<GameObject> skins;
    /// <summary>
    /// TurnOnSillohette reads entries 1, 2 and 3, so the array needs at least four entries.
    /// </summary>
    public Sprite[] SillohetteImages;
    /// <summary>
    /// Button colours that ToggleSkin applies for its 50% step (zero), its 100% step (one) and its
    /// silhouette step (two).
    /// </summary>
    public Color zero;
    public Color one;
    public Color two;
    /// <summary>
    /// Sprites that checkDeepAnatomyStates assigns to thorax ventral images 12 and 13, depending on
    /// the states of entries 12, 13 and 15.
    /// </summary>
    public Sprite GI_Isolated;
    public Sprite AV_Isolated;
    public Sprite AV_1b;
    public Sprite GI_4_5;
    public Sprite AV_4_6;
    public Sprite GI_AV_4_4a;
    public Sprite GI_AV_4_4b;
	// Use this for initialization
	void Start () {
        
        // Runs once before the first Update. It clears the motion and fade flags, fills the state
        // lists, hides the three region overlays and parks every bottom panel at
        // FullBunnyScreen.bottomPnlOrigPos. Nothing slides until a handler sets a flag.
        isFirstTimeSlectingLayer = false;
        Abdomen_Mask.SetActive(false);
        isSkinOn = false;
        OpacityVersion_Head = 0;
        OpacityVersion_Thorax = 0;
        OpacityVersion_Abdomen = 0;
        // Appends one false per bottom-panel button after any entries the inspector already holds.
        // Index i of a state list therefore lines up with button i only if the list starts empty.
        foreach (var b in ThoraxBottomPanelButtons)
        {
            ThoraxBottomButtonState.Add(false);
        }
		foreach (var b in AbdomenBottomPanelButtons)
		{
			AbdomenBottomButtonState.Add(false);
		}
        foreach (var b in HeadBottomPanelButtons)
        {
            HeadBottomButtonState.Add(false);
        }
        MoveHeadLayerButtons   = false;
        MoveHeadLayerButtonsBack = false;
		MoveThoraxLayerButtonsBack = false;
        moveLayersOptions = false;
        moveSuperficialLayers = false;
        moveSuperficialLayersBack = false;
        moveInternalLayers = false;
        moveInternalLayersBack = false;
        moveSectionedLayers = false;
        moveSectionedLayersBack = false;
        moveDeepLayers = false;
        moveDeepLayersBack = false;
		MoveAbdomenLayerButtonsBack = false;
		MoveAbdomenLayerButtons = false;
        MoveAbdomenDeepLayers = false;
        MoveAbdomenDeepLayersBack = false;
		MoveAbdomenDigestiveLayers = false;
		MoveAbdomenDigestiveLayersBack = false;
        MoveAbdomenFemaleLayers = false;
        MoveAbdomenFemaleLayersBack = false;
        MoveAbdomenSuperficialLayers = false;
        MoveAbdomenSuperficialLayersBack = false;
        MoveMoreDigest = false;
        MoveMoreDigestBack = false;
        isFirstDigestActive = false;
		moveMoreLayersBtn = false;
		moveMoreLayersBtnBack = false;
        moveSuperficialLayers_Head = false;
        moveSuperficialLayersBack_Head = false;
        moveCraniumLayers = false;
        moveCraniumLayersBack = false;
        moveOrbitLayers = false;
        moveOrbitLayersBack = false;
        moveSectionedLayers_Head = false;
        moveSectionedLayersBack_Head = false;
        MoveSilhouetteBtn_Head = false;
        MoveSilhouetteButtonback_Head = false;

        // The alpha lists start empty. The region cases of Button test Count before restoring, so
        // opening a view for the first time fades nothing back.
        fullBodyAlphaChannel = new List<float>();
        ventralThoraxAlphaChannel = new List<float>();
        ventralAbdomenAlphaChannel = new List<float>();
        ventralHeadAlphaChannel = new List<float>();
        // Replaces whatever the inspector assigned to skins with HeadSkin, ThoraxSkin and
        // AbdomenSkin, in that order.
        skins = new List<GameObject>();
        skins.Add(HeadSkin);
        skins.Add(ThoraxSkin);
        skins.Add(AbdomenSkin);
		fadeTo = false;
		fadeBack = false;
		Head.GetComponent<Button> ().interactable = false;
		Thorax.GetComponent<Button> ().interactable = false;
		Abdomen.GetComponent<Button> ().interactable = false;
		MoveThoraxLayerButtons = false;
		// Color is a struct, so each colour is copied, given alpha 0 and written back. The
		// overlays keep their RGB here, but the later fades force it to white.
		var colorH = (Head.GetComponent<Image>().color);
		var colorT = (Thorax.GetComponent<Image>().color);
		var colorA = (Abdomen.GetComponent<Image>().color);
		colorH.a =0;
		colorT.a = 0;
		colorA.a = 0;
		Head.GetComponent<Image>().color = colorH;
		Thorax.GetComponent<Image>().color = colorT;
		Abdomen.GetComponent<Image>().color = colorA;
        ChangeColor = false;
       
		// All three bottom panels start at the same parked point, which is also the target of
		// their backward slides.
		bottom_Panel_Thorax.transform.position = FullBunnyScreen.bottomPnlOrigPos.transform.position;
        bottom_Panel_Head.transform.position = FullBunnyScreen.bottomPnlOrigPos.transform.position;
		bottom_Panel_Abdomen.transform.position = FullBunnyScreen.bottomPnlOrigPos.transform.position;
        // 9 falls to the default branch of every group switch in Button, so the first group picked
        // in each region only slides in.
        activeElement = 9;
        activeAbdomenElement = 9;
        activeElementHead = 9;
	}


	// Update is called once per frame
	void Update () {
        // Every forward slide in Update, HeadButtonMovement and MoveSihouettes stores the moving
        // object's last y in movePanelTempPos, and every backward slide stores its last x or y in
        // movePanelTempbackPos. Both keep one value per object, so slides of different objects
        // that run in the same frames don't compare against each other's values.
        if (MoveThoraxLayerButtons)
        {
            // Lerp covers a fixed fraction of the remaining gap, so the panel approaches
            // bottomPanelPos without ever reaching it exactly. The slide ends when y no longer
            // differs from the value stored last frame, and the panel is then snapped exactly onto
            // the target.
            bottom_Panel_Thorax.transform.position = Vector3.Lerp(bottom_Panel_Thorax.transform.position, FullBunnyScreen.bottomPanelPos.transform.position, MoveSpeed * Time.deltaTime);
            // With stored y 100 and waitToMoveLayer 5, a frame at y 96 sets moveLayersOptions (96
            // > 95) and a frame at y 94 does not. Once set it stays true, because nothing in this
            // class clears it after Start.
            if (bottom_Panel_Thorax.transform.position.y > movePanelTempPos.GetValueOrDefault(bottom_Panel_Thorax) - waitToMoveLayer)
            {
                moveLayersOptions = true;
            }
            // Float equality works here because the shrinking steps eventually round to no change
            // at all. If the flag is set again while the panel already rests on the target, the y
            // stored by the last slide matches on the first frame and the flag drops again.
            if (bottom_Panel_Thorax.transform.position.y == movePanelTempPos.GetValueOrDefault(bottom_Panel_Thorax))
            {
                MoveThoraxLayerButtons = false;
                bottom_Panel_Thorax.transform.position = FullBunnyScreen.bottomPanelPos.transform.position;
                // Resets to a far-off sentinel so that the first frame of the next slide cannot
                // match this slide's final y and stop at once. The line after this block
                // overwrites it in the same frame, so the sentinel only matters when another block
                // for the same panel runs in between.
                movePanelTempPos[bottom_Panel_Thorax] = -1000000.0f;
            }
            movePanelTempPos[bottom_Panel_Thorax] = bottom_Panel_Thorax.transform.position.y;
        }
        // The backward slide aims at bottomPnlOrigPos and ends on the same test, using
        // movePanelTempbackPos, so it does not read the forward slide's stored y.
        if (MoveThoraxLayerButtonsBack)
        {
            bottom_Panel_Thorax.transform.position = Vector3.Lerp(bottom_Panel_Thorax.transform.position, FullBunnyScreen.bottomPnlOrigPos.transform.position, MoveSpeed * Time.deltaTime);
            if (bottom_Panel_Thorax.transform.position.y == movePanelTempbackPos.GetValueOrDefault(bottom_Panel_Thorax))
            {
                MoveThoraxLayerButtonsBack = false;
                bottom_Panel_Thorax.transform.position = FullBunnyScreen.bottomPnlOrigPos.transform.position;
                movePanelTempbackPos[bottom_Panel_Thorax] = -1000000.0f;
            }
            movePanelTempbackPos[bottom_Panel_Thorax] = bottom_Panel_Thorax.transform.position.y;
        }

		// The abdomen panel uses the same two FullBunnyScreen positions and the same shared
		// moveLayersOptions flag as the thorax panel.
		if (MoveAbdomenLayerButtons)
		{
			bottom_Panel_Abdomen.transform.position = Vector3.Lerp(bottom_Panel_Abdomen.transform.position, FullBunnyScreen.bottomPanelPos.transform.position, MoveSpeed * Time.deltaTime);
			if (bottom_Panel_Abdomen.transform.position.y > movePanelTempPos.GetValueOrDefault(bottom_Panel_Abdomen) - waitToMoveLayer)
			{
				moveLayersOptions = true;
			}
			if (bottom_Panel_Abdomen.transform.position.y == movePanelTempPos.GetValueOrDefault(bottom_Panel_Abdomen))
			{
				MoveAbdomenLayerButtons = false;
				bottom_Panel_Abdomen.transform.position = FullBunnyScreen.bottomPanelPos.transform.position;
				movePanelTempPos[bottom_Panel_Abdomen] = -1000000.0f;
			}
			movePanelTempPos[bottom_Panel_Abdomen] = bottom_Panel_Abdomen.transform.position.y;
		}

		if (MoveAbdomenLayerButtonsBack)
		{
			bottom_Panel_Abdomen.transform.position = Vector3.Lerp(bottom_Panel_Abdomen.transform.position, FullBunnyScreen.bottomPnlOrigPos.transform.position, MoveSpeed * Time.deltaTime);
			if (bottom_Panel_Abdomen.transform.position.y == movePanelTempbackPos.GetValueOrDefault(bottom_Panel_Abdomen))
			{
				MoveAbdomenLayerButtonsBack = false;
				bottom_Panel_Abdomen.transform.position = FullBunnyScreen.bottomPnlOrigPos.transform.position;
				movePanelTempbackPos[bottom_Panel_Abdomen] = -1000000.0f;
			}
			movePanelTempbackPos[bottom_Panel_Abdomen] = bottom_Panel_Abdomen.transform.position.y;
		}

        // All four thorax groups enter at SubLayersPos. Button clears the leaving group's forward
        // flag before setting its back flag, so the in and out blocks never pull one group both
        // ways in the same frame.
        if (moveSuperficialLayers)
        {
            ThoraxSuperficialAnatomyLayers.transform.position = Vector3.Lerp(ThoraxSuperficialAnatomyLayers.transform.position, SubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxSuperficialAnatomyLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(ThoraxSuperficialAnatomyLayers))
            {
                moveSuperficialLayers = false;
                ThoraxSuperficialAnatomyLayers.transform.position = SubLayersPos.transform.position;
                movePanelTempPos[ThoraxSuperficialAnatomyLayers] = -1000000.0f;
            }
            movePanelTempPos[ThoraxSuperficialAnatomyLayers] = ThoraxSuperficialAnatomyLayers.transform.position.y;
        }
        if (moveSuperficialLayersBack)
        {
            // The exit slide aims at LastSubLayersPos and ends when x, not y, stops changing. The
            // group is then placed at OrigSubLayersPos instead of the point it slid toward, so the
            // next entry slide starts from OrigSubLayersPos.
            ThoraxSuperficialAnatomyLayers.transform.position = Vector3.Lerp(ThoraxSuperficialAnatomyLayers.transform.position, LastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxSuperficialAnatomyLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(ThoraxSuperficialAnatomyLayers))
            {
                moveSuperficialLayersBack = false;
                ThoraxSuperficialAnatomyLayers.transform.position = OrigSubLayersPos.transform.position;
                movePanelTempbackPos[ThoraxSuperficialAnatomyLayers] = -1000000.0f;
            }
            movePanelTempbackPos[ThoraxSuperficialAnatomyLayers] = ThoraxSuperficialAnatomyLayers.transform.position.x;
        }

        if (moveInternalLayers)
        {
            ThoraxInternalOrgansLayers.transform.position = Vector3.Lerp(ThoraxInternalOrgansLayers.transform.position, SubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxInternalOrgansLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(ThoraxInternalOrgansLayers))
            {
                moveInternalLayers = false;
                ThoraxInternalOrgansLayers.transform.position = SubLayersPos.transform.position;
                movePanelTempPos[ThoraxInternalOrgansLayers] = -1000000.0f;
            }
            movePanelTempPos[ThoraxInternalOrgansLayers] = ThoraxInternalOrgansLayers.transform.position.y;
        }
        if (moveInternalLayersBack)
        {
            ThoraxInternalOrgansLayers.transform.position = Vector3.Lerp(ThoraxInternalOrgansLayers.transform.position, LastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxInternalOrgansLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(ThoraxInternalOrgansLayers))
            {
                moveInternalLayersBack = false;
                ThoraxInternalOrgansLayers.transform.position = OrigSubLayersPos.transform.position;
                movePanelTempbackPos[ThoraxInternalOrgansLayers] = -1000000.0f;
            }
            movePanelTempbackPos[ThoraxInternalOrgansLayers] = ThoraxInternalOrgansLayers.transform.position.x;
        }

        if (moveSectionedLayers)
        {
            ThoraxSectionedOtgansLayers.transform.position = Vector3.Lerp(ThoraxSectionedOtgansLayers.transform.position, SubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxSectionedOtgansLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(ThoraxSectionedOtgansLayers))
            {
                moveSectionedLayers = false;
                ThoraxSectionedOtgansLayers.transform.position = SubLayersPos.transform.position;
                movePanelTempPos[ThoraxSectionedOtgansLayers] = -1000000.0f;
            }
            movePanelTempPos[ThoraxSectionedOtgansLayers] = ThoraxSectionedOtgansLayers.transform.position.y;
        }
        if (moveSectionedLayersBack)
        {
            ThoraxSectionedOtgansLayers.transform.position = Vector3.Lerp(ThoraxSectionedOtgansLayers.transform.position, LastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxSectionedOtgansLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(ThoraxSectionedOtgansLayers))
            {
                moveSectionedLayersBack = false;
                ThoraxSectionedOtgansLayers.transform.position = OrigSubLayersPos.transform.position;
                movePanelTempbackPos[ThoraxSectionedOtgansLayers] = -1000000.0f;
            }
            movePanelTempbackPos[ThoraxSectionedOtgansLayers] = ThoraxSectionedOtgansLayers.transform.position.x;
        }

        if (moveDeepLayers)
        {
            ThoraxDeepAnatomyLayers.transform.position = Vector3.Lerp(ThoraxDeepAnatomyLayers.transform.position, SubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxDeepAnatomyLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(ThoraxDeepAnatomyLayers))
            {
                moveDeepLayers = false;
                ThoraxDeepAnatomyLayers.transform.position = SubLayersPos.transform.position;
                movePanelTempPos[ThoraxDeepAnatomyLayers] = -1000000.0f;
            }
            movePanelTempPos[ThoraxDeepAnatomyLayers] = ThoraxDeepAnatomyLayers.transform.position.y;
        }
        if (moveDeepLayersBack)
        {
            ThoraxDeepAnatomyLayers.transform.position = Vector3.Lerp(ThoraxDeepAnatomyLayers.transform.position, LastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (ThoraxDeepAnatomyLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(ThoraxDeepAnatomyLayers))
            {
                moveDeepLayersBack = false;
                ThoraxDeepAnatomyLayers.transform.position = OrigSubLayersPos.transform.position;
                movePanelTempbackPos[ThoraxDeepAnatomyLayers] = -1000000.0f;
            }
            movePanelTempbackPos[ThoraxDeepAnatomyLayers] = ThoraxDeepAnatomyLayers.transform.position.x;
        }
      
        // Abdomen groups follow the thorax pattern with AbdomenSubLayersPos as the entry point,
        // AbdomenLastSubLayersPos as the exit target and AbdomenOrigSubLayersPos as the parking
        // point.
        if (MoveAbdomenDeepLayers)
        {
            AbdomenDeepAnatomyLayers.transform.position = Vector3.Lerp(AbdomenDeepAnatomyLayers.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (AbdomenDeepAnatomyLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(AbdomenDeepAnatomyLayers))
            {
                MoveAbdomenDeepLayers = false;
                AbdomenDeepAnatomyLayers.transform.position = AbdomenSubLayersPos.transform.position;
                movePanelTempPos[AbdomenDeepAnatomyLayers] = -1000000.0f;
            }
            movePanelTempPos[AbdomenDeepAnatomyLayers] = AbdomenDeepAnatomyLayers.transform.position.y;
        }
        if (MoveAbdomenDeepLayersBack)
        {
            AbdomenDeepAnatomyLayers.transform.position = Vector3.Lerp(AbdomenDeepAnatomyLayers.transform.position, AbdomenLastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (AbdomenDeepAnatomyLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(AbdomenDeepAnatomyLayers))
            {
                MoveAbdomenDeepLayersBack = false;
                AbdomenDeepAnatomyLayers.transform.position = AbdomenOrigSubLayersPos.transform.position;
                movePanelTempbackPos[AbdomenDeepAnatomyLayers] = -1000000.0f;
            }
            movePanelTempbackPos[AbdomenDeepAnatomyLayers] = AbdomenDeepAnatomyLayers.transform.position.x;
        }

        if (MoveAbdomenFemaleLayers)
        {
            AbdomenFemaleLayers.transform.position = Vector3.Lerp(AbdomenFemaleLayers.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (AbdomenFemaleLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(AbdomenFemaleLayers))
            {
                MoveAbdomenFemaleLayers = false;
                AbdomenFemaleLayers.transform.position = AbdomenSubLayersPos.transform.position;
                movePanelTempPos[AbdomenFemaleLayers] = -1000000.0f;
            }
            movePanelTempPos[AbdomenFemaleLayers] = AbdomenFemaleLayers.transform.position.y;
        }
        if (MoveAbdomenFemaleLayersBack)
        {
            AbdomenFemaleLayers.transform.position = Vector3.Lerp(AbdomenFemaleLayers.transform.position, AbdomenLastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (AbdomenFemaleLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(AbdomenFemaleLayers))
            {
                MoveAbdomenFemaleLayersBack = false;
                AbdomenFemaleLayers.transform.position = AbdomenOrigSubLayersPos.transform.position;
                movePanelTempbackPos[AbdomenFemaleLayers] = -1000000.0f;
            }
            movePanelTempbackPos[AbdomenFemaleLayers] = AbdomenFemaleLayers.transform.position.x;
        }

        if (MoveAbdomenSuperficialLayers)
        {
            AbdomenSuperficialAnatomyLayers.transform.position = Vector3.Lerp(AbdomenSuperficialAnatomyLayers.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (AbdomenSuperficialAnatomyLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(AbdomenSuperficialAnatomyLayers))
            {
                MoveAbdomenSuperficialLayers = false;
                AbdomenSuperficialAnatomyLayers.transform.position = AbdomenSubLayersPos.transform.position;
                movePanelTempPos[AbdomenSuperficialAnatomyLayers] = -1000000.0f;
            }
            movePanelTempPos[AbdomenSuperficialAnatomyLayers] = AbdomenSuperficialAnatomyLayers.transform.position.y;
        }
        if (MoveAbdomenSuperficialLayersBack)
        {
            AbdomenSuperficialAnatomyLayers.transform.position = Vector3.Lerp(AbdomenSuperficialAnatomyLayers.transform.position, AbdomenLastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (AbdomenSuperficialAnatomyLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(AbdomenSuperficialAnatomyLayers))
            {
                MoveAbdomenSuperficialLayersBack = false;
                AbdomenSuperficialAnatomyLayers.transform.position = AbdomenOrigSubLayersPos.transform.position;
                movePanelTempbackPos[AbdomenSuperficialAnatomyLayers] = -1000000.0f;
            }
            movePanelTempbackPos[AbdomenSuperficialAnatomyLayers] = AbdomenSuperficialAnatomyLayers.transform.position.x;
        }

		// Entry and exit of the first digestive set. Button picks between this pair and the _2
		// pair below from FullBunnyScreen.isMoreDigestActive.
		if (MoveAbdomenDigestiveLayers)
		{
			AbdomenDigestiveLayers.transform.position = Vector3.Lerp(AbdomenDigestiveLayers.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			if (AbdomenDigestiveLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(AbdomenDigestiveLayers))
			{
				MoveAbdomenDigestiveLayers = false;
				AbdomenDigestiveLayers.transform.position = AbdomenSubLayersPos.transform.position;
				movePanelTempPos[AbdomenDigestiveLayers] = -1000000.0f;
			}
			movePanelTempPos[AbdomenDigestiveLayers] = AbdomenDigestiveLayers.transform.position.y;
		}
		if (MoveAbdomenDigestiveLayersBack)
		{
			AbdomenDigestiveLayers.transform.position = Vector3.Lerp(AbdomenDigestiveLayers.transform.position, AbdomenLastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			if (AbdomenDigestiveLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(AbdomenDigestiveLayers))
			{
				MoveAbdomenDigestiveLayersBack = false;
				AbdomenDigestiveLayers.transform.position = AbdomenOrigSubLayersPos.transform.position;
				movePanelTempbackPos[AbdomenDigestiveLayers] = -1000000.0f;
			}
			movePanelTempbackPos[AbdomenDigestiveLayers] = AbdomenDigestiveLayers.transform.position.x;
		}

		if (MoveAbdomenDigestiveLayers_2)
		{
			AbdomenDigestiveLayers_2.transform.position = Vector3.Lerp(AbdomenDigestiveLayers_2.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			if (AbdomenDigestiveLayers_2.transform.position.y == movePanelTempPos.GetValueOrDefault(AbdomenDigestiveLayers_2))
			{
				MoveAbdomenDigestiveLayers_2 = false;
				AbdomenDigestiveLayers_2.transform.position = AbdomenSubLayersPos.transform.position;
				movePanelTempPos[AbdomenDigestiveLayers_2] = -1000000.0f;
			}
			movePanelTempPos[AbdomenDigestiveLayers_2] = AbdomenDigestiveLayers_2.transform.position.y;
		}
		if (MoveAbdomenDigestiveLayersBack_2)
		{
			AbdomenDigestiveLayers_2.transform.position = Vector3.Lerp(AbdomenDigestiveLayers_2.transform.position, AbdomenLastSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			if (AbdomenDigestiveLayers_2.transform.position.x == movePanelTempbackPos.GetValueOrDefault(AbdomenDigestiveLayers_2))
			{
				MoveAbdomenDigestiveLayersBack_2 = false;
				AbdomenDigestiveLayers_2.transform.position = AbdomenOrigSubLayersPos.transform.position;
				movePanelTempbackPos[AbdomenDigestiveLayers_2] = -1000000.0f;
			}
			movePanelTempbackPos[AbdomenDigestiveLayers_2] = AbdomenDigestiveLayers_2.transform.position.x;
		}

		// Moves both digestive sets at once: the first moves on to MoreDigestLayersPos while the
		// second takes its place at AbdomenSubLayersPos. Nothing else in this class sets
		// MoveMoreDigest, and Button only ever clears it.
		if (MoveMoreDigest)
		{
			AbdomenDigestiveLayers.transform.position = Vector3.Lerp(AbdomenDigestiveLayers.transform.position, MoreDigestLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			AbdomenDigestiveLayers_2.transform.position = Vector3.Lerp(AbdomenDigestiveLayers_2.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			// Only the second set's y ends the move. The first set is snapped onto
			// MoreDigestLayersPos at that moment, wherever it has reached.
			if (AbdomenDigestiveLayers_2.transform.position.y == movePanelTempPos.GetValueOrDefault(AbdomenDigestiveLayers_2))
			{
				print ("MOOOVVVVEEEDDD");
				MoveMoreDigest = false;
				AbdomenDigestiveLayers_2.transform.position = AbdomenSubLayersPos.transform.position;
				AbdomenDigestiveLayers.transform.position = MoreDigestLayersPos.transform.position;
				movePanelTempPos[AbdomenDigestiveLayers_2] = -1000000.0f;
			}
			movePanelTempPos[AbdomenDigestiveLayers_2] = AbdomenDigestiveLayers_2.transform.position.y;
		}
		// Reverses the swap: the first set returns to AbdomenSubLayersPos and the second to
		// AbdomenOrigSubLayersPos. Unlike the group exits, this backward move tests y.
		if (MoveMoreDigestBack)
		{
			AbdomenDigestiveLayers.transform.position = Vector3.Lerp(AbdomenDigestiveLayers.transform.position, AbdomenSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			AbdomenDigestiveLayers_2.transform.position = Vector3.Lerp(AbdomenDigestiveLayers_2.transform.position, AbdomenOrigSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
			if (AbdomenDigestiveLayers_2.transform.position.y == movePanelTempbackPos.GetValueOrDefault(AbdomenDigestiveLayers_2))
			{
				print ("MOOOVVVVEEEDDD    BBBAACCCKKK");
				MoveMoreDigestBack = false;
				AbdomenDigestiveLayers_2.transform.position = AbdomenOrigSubLayersPos.transform.position;
				AbdomenDigestiveLayers.transform.position = AbdomenSubLayersPos.transform.position;
				movePanelTempbackPos[AbdomenDigestiveLayers_2] = -1000000.0f;
			}
			movePanelTempbackPos[AbdomenDigestiveLayers_2] = AbdomenDigestiveLayers_2.transform.position.y;
		}


		// For the digest button, moveMoreLayersBtnBack reads and writes movePanelTempPos, while
		// moveMoreLayersBtn below reads and writes movePanelTempbackPos. Each dictionary still
		// holds a single value per object.
		if (moveMoreLayersBtnBack)
		{
			moreLayersDigest_btn.transform.position = Vector3.Lerp(moreLayersDigest_btn.transform.position, moreLayersDigestBtn_OrigPos.transform.position, MoveSpeed * Time.deltaTime);
			if (moreLayersDigest_btn.transform.position.y == movePanelTempPos.GetValueOrDefault(moreLayersDigest_btn))
			{
				moveMoreLayersBtnBack = false;
				moreLayersDigest_btn.transform.position = moreLayersDigestBtn_OrigPos.transform.position;
				movePanelTempPos[moreLayersDigest_btn] = -1000000.0f;
			}
			movePanelTempPos[moreLayersDigest_btn] = moreLayersDigest_btn.transform.position.y;
		}
		if (moveMoreLayersBtn)
		{
			moreLayersDigest_btn.transform.position = Vector3.Lerp(moreLayersDigest_btn.transform.position, moreLayersDigestBtn_Pos.transform.position, MoveSpeed * Time.deltaTime);
			if (moreLayersDigest_btn.transform.position.y == movePanelTempbackPos.GetValueOrDefault(moreLayersDigest_btn))
			{
				moveMoreLayersBtn = false;
				moreLayersDigest_btn.transform.position = moreLayersDigestBtn_Pos.transform.position;
				movePanelTempbackPos[moreLayersDigest_btn] = -1000000.0f;
			}
			movePanelTempbackPos[moreLayersDigest_btn] = moreLayersDigest_btn.transform.position.y;
		}

        // The head panel, the head groups and the silhouette buttons move after all the blocks
        // above in the same frame, with the same finish test.
        HeadButtonMovement();
        MoveSihouettes();
    }


    /// <summary>
    /// Per-frame slides for the head bottom panel and the head layer groups, called from Update.
    /// The head panel also sets the shared moveLayersOptions flag, on the same margin test as the
    /// thorax and abdomen panels.
    /// </summary>
    public void HeadButtonMovement()
    {

        if (MoveHeadLayerButtons)
        {
            bottom_Panel_Head.transform.position = Vector3.Lerp(bottom_Panel_Head.transform.position, FullBunnyScreen.bottomPanelPos.transform.position, MoveSpeed * Time.deltaTime);
            if (bottom_Panel_Head.transform.position.y > movePanelTempPos.GetValueOrDefault(bottom_Panel_Head) - waitToMoveLayer)
            {
                moveLayersOptions = true;
            }
            if (bottom_Panel_Head.transform.position.y == movePanelTempPos.GetValueOrDefault(bottom_Panel_Head))
            {
                MoveHeadLayerButtons = false;
                bottom_Panel_Head.transform.position = FullBunnyScreen.bottomPanelPos.transform.position;
                movePanelTempPos[bottom_Panel_Head] = -1000000.0f;
            }
            movePanelTempPos[bottom_Panel_Head] = bottom_Panel_Head.transform.position.y;
        }
        if (MoveHeadLayerButtonsBack)
        {
            bottom_Panel_Head.transform.position = Vector3.Lerp(bottom_Panel_Head.transform.position, FullBunnyScreen.bottomPnlOrigPos.transform.position, MoveSpeed * Time.deltaTime);
            if (bottom_Panel_Head.transform.position.y == movePanelTempbackPos.GetValueOrDefault(bottom_Panel_Head))
            {
                MoveHeadLayerButtonsBack = false;
                bottom_Panel_Head.transform.position = FullBunnyScreen.bottomPnlOrigPos.transform.position;
                movePanelTempbackPos[bottom_Panel_Head] = -1000000.0f;
            }
            movePanelTempbackPos[bottom_Panel_Head] = bottom_Panel_Head.transform.position.y;
        }

        if (moveSuperficialLayers_Head)
        {
            HeadSuperficialAnatomyLayers.transform.position = Vector3.Lerp(HeadSuperficialAnatomyLayers.transform.position, HeadSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (HeadSuperficialAnatomyLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(HeadSuperficialAnatomyLayers))
            {
                moveSuperficialLayers_Head = false;
                HeadSuperficialAnatomyLayers.transform.position = HeadSubLayersPos.transform.position;
                movePanelTempPos[HeadSuperficialAnatomyLayers] = -1000000.0f;
            }
            movePanelTempPos[HeadSuperficialAnatomyLayers] = HeadSuperficialAnatomyLayers.transform.position.y;
        }
        if (moveSuperficialLayersBack_Head)
        {
            // Head groups leave toward HeadRightPos, end when x stops changing, and are then
            // parked at HeadOrigSubLayersPos, which is where the next entry slide to
            // HeadSubLayersPos starts.
            HeadSuperficialAnatomyLayers.transform.position = Vector3.Lerp(HeadSuperficialAnatomyLayers.transform.position, HeadRightPos.transform.position, MoveSpeed * Time.deltaTime);
            if (HeadSuperficialAnatomyLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(HeadSuperficialAnatomyLayers))
            {
                moveSuperficialLayersBack_Head = false;
                HeadSuperficialAnatomyLayers.transform.position = HeadOrigSubLayersPos.transform.position;
                movePanelTempbackPos[HeadSuperficialAnatomyLayers] = -1000000.0f;
            }
            movePanelTempbackPos[HeadSuperficialAnatomyLayers] = HeadSuperficialAnatomyLayers.transform.position.x;
        }
        if (moveCraniumLayers)
        {

            HeadCraniumLayers.transform.position = Vector3.Lerp(HeadCraniumLayers.transform.position, HeadSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (HeadCraniumLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(HeadCraniumLayers))
            {
                moveCraniumLayers = false;
                HeadCraniumLayers.transform.position = HeadSubLayersPos.transform.position;
                movePanelTempPos[HeadCraniumLayers] = -1000000.0f;
            }
            movePanelTempPos[HeadCraniumLayers] = HeadCraniumLayers.transform.position.y;
        }
        if (moveCraniumLayersBack)
        {
            HeadCraniumLayers.transform.position = Vector3.Lerp(HeadCraniumLayers.transform.position, HeadRightPos.transform.position, MoveSpeed * Time.deltaTime);
            if (HeadCraniumLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(HeadCraniumLayers))
            {
                moveCraniumLayersBack = false;
                HeadCraniumLayers.transform.position = HeadOrigSubLayersPos.transform.position;
                movePanelTempbackPos[HeadCraniumLayers] = -1000000.0f;
            }
            movePanelTempbackPos[HeadCraniumLayers] = HeadCraniumLayers.transform.position.x;
        }
        if (moveOrbitLayers)
        {
            HeadOrbitLayers.transform.position = Vector3.Lerp(HeadOrbitLayers.transform.position, HeadSubLayersPos.transform.position, MoveSpeed * Time.deltaTime);
            if (HeadOrbitLayers.transform.position.y == movePanelTempPos.GetValueOrDefault(HeadOrbitLayers))
            {
                moveOrbitLayers = false;
                HeadOrbitLayers.transform.position = HeadSubLayersPos.transform.position;
                movePanelTempPos[HeadOrbitLayers] = -1000000.0f;
            }
            movePanelTempPos[HeadOrbitLayers] = HeadOrbitLayers.transform.position.y;
        }
        if (moveOrbitLayersBack)
        {
            HeadOrbitLayers.transform.position = Vector3.Lerp(HeadOrbitLayers.transform.position, HeadRightPos.transform.position, MoveSpeed * Time.deltaTime);
            if (HeadOrbitLayers.transform.position.x == movePanelTempbackPos.GetValueOrDefault(HeadOrbitLayers))
            {
                moveOrbitLayersBack = false;
                HeadOrbitLayers.transform.position = HeadOrigSubLayersPos.transform.position;
                movePanelTempbackPos[HeadOrbitLayers] = -1000000.0f;
            }
            movePanelTempbackPos[HeadOrbitLayers] = HeadOrbitLayers.transform.position.x;
        }


    }

    /// <summary>
    /// Per-frame slides for the three silhouette buttons, called from Update: forward to their
    /// SilhouetteBtnPos and back to their SilhouetteBtnOrigPos. Both directions test y and snap
    /// onto the target when y stops changing.
    /// </summary>
    public void MoveSihouettes()
    {
        if (MoveSilhouetteBtn_Head)
        {
            SilhouetterBtn_Head.transform.position = Vector3.Lerp(SilhouetterBtn_Head.transform.position, SilhouetteBtnPos_Head.transform.position, MoveSpeed * Time.deltaTime);
            if (SilhouetterBtn_Head.transform.position.y == movePanelTempPos.GetValueOrDefault(SilhouetterBtn_Head))
            {
                MoveSilhouetteBtn_Head = false;
                SilhouetterBtn_Head.transform.position = SilhouetteBtnPos_Head.transform.position;
                movePanelTempPos[SilhouetterBtn_Head] = -1000000f;
            }
            movePanelTempPos[SilhouetterBtn_Head] = SilhouetterBtn_Head.transform.position.y;
        }
        if (MoveSilhouetteButtonback_Head)
        {
            SilhouetterBtn_Head.transform.position = Vector3.Lerp(SilhouetterBtn_Head.transform.position, SilhouetteBtnOrigPos_Head.transform.position, MoveSpeed * Time.deltaTime);
            if (SilhouetterBtn_Head.transform.position.y == movePanelTempbackPos.GetValueOrDefault(SilhouetterBtn_Head))
            {
                MoveSilhouetteButtonback_Head = false;
                SilhouetterBtn_Head.transform.position = SilhouetteBtnOrigPos_Head.transform.position;
                movePanelTempbackPos[SilhouetterBtn_Head] = -1000000f;
            }
            movePanelTempbackPos[SilhouetterBtn_Head] = SilhouetterBtn_Head.transform.position.y;
        }

        if (MoveSilhouetteBtn_Thorax)
        {
            SilhouetterBtn_Thorax.transform.position = Vector3.Lerp(SilhouetterBtn_Thorax.transform.position, SilhouetteBtnPos_Thorax.transform.position, MoveSpeed * Time.deltaTime);
            if (SilhouetterBtn_Thorax.transform.position.y == movePanelTempPos.GetValueOrDefault(SilhouetterBtn_Thorax))
            {
                MoveSilhouetteBtn_Thorax = false;
                SilhouetterBtn_Thorax.transform.position = SilhouetteBtnPos_Thorax.transform.position;
                movePanelTempPos[SilhouetterBtn_Thorax] = -1000000f;
            }
            movePanelTempPos[SilhouetterBtn_Thorax] = SilhouetterBtn_Thorax.transform.position.y;
        }
        if (MoveSilhouetteButtonback_Thorax)
        {
            SilhouetterBtn_Thorax.transform.position = Vector3.Lerp(SilhouetterBtn_Thorax.transform.position, SilhouetteBtnOrigPos_Thorax.transform.position, MoveSpeed * Time.deltaTime);
            if (SilhouetterBtn_Thorax.transform.position.y == movePanelTempbackPos.GetValueOrDefault(SilhouetterBtn_Thorax))
            {
                MoveSilhouetteButtonback_Thorax = false;
                SilhouetterBtn_Thorax.transform.position = SilhouetteBtnOrigPos_Thorax.transform.position;
                movePanelTempbackPos[SilhouetterBtn_Thorax] = -1000000f;
            }
            movePanelTempbackPos[SilhouetterBtn_Thorax] = SilhouetterBtn_Thorax.transform.position.y;
        }

        if (MoveSilhouetteBtn_Abdomen)
        {
            SilhouetterBtn_Abdomen.transform.position = Vector3.Lerp(SilhouetterBtn_Abdomen.transform.position, SilhouetteBtnPos_Abdomen.transform.position, MoveSpeed * Time.deltaTime);
            if (SilhouetterBtn_Abdomen.transform.position.y == movePanelTempPos.GetValueOrDefault(SilhouetterBtn_Abdomen))
            {
                MoveSilhouetteBtn_Abdomen = false;
                SilhouetterBtn_Abdomen.transform.position = SilhouetteBtnPos_Abdomen.transform.position;
                movePanelTempPos[SilhouetterBtn_Abdomen] = -1000000f;
            }
            movePanelTempPos[SilhouetterBtn_Abdomen] = SilhouetterBtn_Abdomen.transform.position.y;
        }
        if (MoveSilhouetteButtonback_Abdomen)
        {
            SilhouetterBtn_Abdomen.transform.position = Vector3.Lerp(SilhouetterBtn_Abdomen.transform.position, SilhouetteBtnOrigPos_Abdomen.transform.position, MoveSpeed * Time.deltaTime);
            if (SilhouetterBtn_Abdomen.transform.position.y == movePanelTempbackPos.GetValueOrDefault(SilhouetterBtn_Abdomen))
            {
                MoveSilhouetteButtonback_Abdomen = false;
                SilhouetterBtn_Abdomen.transform.position = SilhouetteBtnOrigPos_Abdomen.transform.position;
                movePanelTempbackPos[SilhouetterBtn_Abdomen] = -1000000f;
            }
            movePanelTempbackPos[SilhouetterBtn_Abdomen] = SilhouetterBtn_Abdomen.transform.position.y;
        }

    }
	/// <summary>
	/// Single click handler for the three region buttons and for every layer-group button,
	/// dispatched on the clicked GameObject's name. A renamed button falls to the default case and
	/// does nothing beyond the log line. Region cases switch the visible panel and screen, and
	/// group cases send the current group out and bring the chosen one in.
	/// </summary>
	public void Button(Button b){
        Debug.Log("in Button Method");
		switch (b.name) {
//NAVIGATION BUTTONS
		case "Head_Region_Button":
                // Only the head panel stays active. The full-body bottom panel is hidden, and the
                // abdomen mask is turned off because it belongs to the abdomen view only.
                Abdomen_Mask.SetActive(false);
                bottom_Panel_Head.SetActive (true);
                bottom_Panel_Thorax.SetActive(false);
				bottom_Panel_Abdomen.SetActive(false);
				FullBunnyScreen.bottomPanel.SetActive (false);
			ActivateHeadRegion ();
				FullBunnyScreen.moveButtonsBack = false;
				FullBunnyScreen.moveButtons = true;
				// The screen value set here is what OpacityClick, Clear, ToggleSkin,
				// TurnOnSillohette and ChangeRegionBool later switch on.
				FullBunnyScreen.currentScreen = ButtonLogic.ActiveScreen.Head_Ventral;
                // The fade restores alphas saved when the view was last left. Before the first
                // save the list is empty and nothing is faded. Indices 0..n-1 read the first set
                // saved since the view was last opened, and the list is emptied once read.
                for (int t = 0; t < HeadVentralImages.Length; t++) {
                    if (ventralHeadAlphaChannel.Count > 0)
                    {
                        StartCoroutine(FadeBack(ventralHeadAlphaChannel[t], changeTime, HeadVentralImages[t]));
                    }
                }
                ventralHeadAlphaChannel.Clear();
                // Fades ThoraxSkin to 0 when the head view opens. If the skin's image carries a
                // Button that is already at alpha 0, FadeBack also disables that button.
                StartCoroutine(FadeBack(0.0f, changeTime, ThoraxSkin.GetComponent<Image>()));
                // All regionBtns are disabled here, and no method in this class enables them
                // again.
                foreach (var button in regionBtns)
                {
                    button.interactable = false;
                }
                break;

        case "Thorax_Region_Button":
            Abdomen_Mask.SetActive(false);
            bottom_Panel_Thorax.SetActive(true);
            bottom_Panel_Head.SetActive(false);
			bottom_Panel_Abdomen.SetActive(false);
			FullBunnyScreen.bottomPanel.SetActive (false);
			ActivateThoraxRegion ();
			FullBunnyScreen.moveButtonsBack = false;
			FullBunnyScreen.moveButtons = true;
            FullBunnyScreen.currentScreen = ButtonLogic.ActiveScreen.Thorax_Ventral;
            for (int t = 0; t < ThoraxVentralImages.Length; t++)
            {
                if (ventralThoraxAlphaChannel.Count > 0)
                {
                    StartCoroutine(FadeBack(ventralThoraxAlphaChannel[t], changeTime, ThoraxVentralImages[t]));
                }
            }
            ventralThoraxAlphaChannel.Clear();
                foreach (var button in regionBtns)
                {
                    button.interactable = false;
                }
                break;

		case "Abdomen_Region_Button":
				// The abdomen case is the only one that turns the mask on. It otherwise mirrors
				// the head and thorax cases with the abdomen panel, images and alpha list.
				Abdomen_Mask.SetActive(true);
				bottom_Panel_Thorax.SetActive(false);
				bottom_Panel_Head.SetActive(false);
			bottom_Panel_Abdomen.SetActive(true);
				FullBunnyScreen.bottomPanel.SetActive (false);
				ActivateAbdomenRegion ();
				FullBunnyScreen.moveButtonsBack = false;
				FullBunnyScreen.moveButtons = true;
				FullBunnyScreen.currentScreen = ButtonLogic.ActiveScreen.Abdomen_Ventral;
			for (int t = 0; t < AbdomenVentralImages.Length; t++)
				{
					if (ventralAbdomenAlphaChannel.Count > 0)
					{
						StartCoroutine(FadeBack(ventralAbdomenAlphaChannel[t], changeTime, AbdomenVentralImages[t]));
					}
				}
				ventralAbdomenAlphaChannel.Clear();
				foreach (var button in regionBtns)
				{
					button.interactable = false;
				}
				break;

// THORAX
            case "Superficial Anatomy":
                // Presses the button only if it is not already pressed. Picking the group that is
                // already in does not unpress it.
                CheckIfAlreadyChosen(b);
                // Only the group recorded in activeElement is sent out. Example: with Internal
                // Organs in (1), pressing Deep Anatomy sets moveInternalLayersBack and
                // moveDeepLayers and then stores 3.
                switch (activeElement)
                {
                    case 0: 
                        break;
                    case 1:
                        moveInternalLayers = false;
                        moveInternalLayersBack = true;
                        break;
                    case 2:
                        moveSectionedLayers = false;
                        moveSectionedLayersBack = true;
                        break;
                    case 3:
                        moveDeepLayers = false;
                        moveDeepLayersBack = true;
                        break;
                    default: break;
                }
                // When the chosen group is already in, its case is empty and only its entry slide
                // restarts. Since the group rests at SubLayersPos, the finish test in Update
                // matches on the first frame and the flag drops again.
                moveSuperficialLayersBack = false;
                moveSuperficialLayers = true;
                activeElement = 0;
                break;
            case "Internal Organs":
                CheckIfAlreadyChosen(b);
                switch (activeElement)
                {
                    case 0:
                        moveSuperficialLayers = false;
                        moveSuperficialLayersBack = true;
                        break;
                    case 1:
                        break;
                    case 2:
                        moveSectionedLayers = false;
                        moveSectionedLayersBack = true;
                        break;
                    case 3:
                        moveDeepLayers = false;
                        moveDeepLayersBack = true;
                        break;
                    default:
                        break;
                }
                moveInternalLayersBack = false;
                moveInternalLayers = true;
                activeElement = 1;
                break;
            case "Sectioned Organs":
                CheckIfAlreadyChosen(b);
                switch (activeElement)
                {
                    case 0:
                        moveSuperficialLayers = false;
                        moveSuperficialLayersBack = true;
                        break;
                    case 1:
                        moveInternalLayers = false;
                        moveInternalLayersBack = true;
                        break;
                    case 2:
                        break;
                    case 3:
                        moveDeepLayers = false;
                        moveDeepLayersBack = true;
                        break;
                    default:
                        break;
                }
                moveSectionedLayersBack = false;
                moveSectionedLayers = true;
                activeElement = 2;
                break;
            case "Deep Anatomy":
                CheckIfAlreadyChosen(b);
                switch (activeElement)
                {
                    case 0:
                        moveSuperficialLayers = false;
                        moveSuperficialLayersBack = true;
                        break;
                    case 1:
                        moveInternalLayers = false;
                        moveInternalLayersBack = true;
                        break;
                    case 2:
                        moveSectionedLayers = false;
                        moveSectionedLayersBack = true;
                        break;
                    case 3:
                        break;
                    default:
                        break;
                }
                moveDeepLayersBack = false;
                moveDeepLayers = true;
                activeElement = 3;
                break;
//ABDOMEN
		case "Deep Anatomy Abdomen":

            // Abdomen groups use 0 superficial, 1 digestive, 2 female and 3 deep, as set at the
            // end of each case. For case 1 the digestive set sent out is the one
            // FullBunnyScreen.isMoreDigestActive names at the time of this click.
            CheckIfAlreadyChosenAbdomen(b);
            switch (activeAbdomenElement)
            {
					case 0:
						MoveAbdomenSuperficialLayers = false;
						MoveAbdomenSuperficialLayersBack = true;
						break;
					case 1:
					if(!FullBunnyScreen.isMoreDigestActive){
						MoveAbdomenDigestiveLayers = false;
						MoveAbdomenDigestiveLayersBack = true;
					}else{
						
						MoveAbdomenDigestiveLayers_2 = false;
						MoveAbdomenDigestiveLayersBack_2 = true;
					}
						
						break;
					case 2:
						MoveAbdomenFemaleLayers = false;
						MoveAbdomenFemaleLayersBack = true;
						break;
					case 3:
						break;
					default:
						break;
            }
			MoveAbdomenDeepLayersBack = false;
			MoveAbdomenDeepLayers = true;
			// Every abdomen choice other than digestive slides the more-layers button back to its
			// parked position and cancels both combined digestive moves.
			moveMoreLayersBtn = false;
			moveMoreLayersBtnBack = true;
			MoveMoreDigest = false;
			MoveMoreDigestBack = false;
			activeAbdomenElement = 3;
			break;
            
// HEAD

        case "Superficial Anatomy Head":
            Debug.Log("IN ANATOMY HEADs");
            // Head groups use 0 superficial, 1 orbit and 2 cranium, with the same
            // send-out-then-bring-in order as thorax. CheckIfAlreadyChosenHead matches names
            // exactly rather than by substring.
            CheckIfAlreadyChosenHead(b);
            switch (activeElementHead)
            {
                case 0:
                    break;
                case 1:
                    moveOrbitLayers = false;
                    moveOrbitLayersBack = true;
                    break;
                case 2:
                    moveCraniumLayers = false;
                    moveCraniumLayersBack = true;
                    break;
                case 3:
                    moveSectionedLayers_Head = false;
                    moveSectionedLayersBack_Head = true;
                    break;
                default:
                    break;
            }
            moveSuperficialLayersBack_Head = false;
            moveSuperficialLayers_Head = true;
            activeElementHead = 0;
            break;
        case "Orbit":
            CheckIfAlreadyChosenHead(b);
            switch (activeElementHead)
            {
                case 0:
                    moveSuperficialLayers_Head = false;
                    moveSuperficialLayersBack_Head = true;
                    break;
                case 1:
                    break;
                case 2:
                    moveCraniumLayers = false;
                    moveCraniumLayersBack = true;
                    break;
                case 3:
                    moveSectionedLayers_Head = false;
                    moveSectionedLayersBack_Head = true;
                    break;
                default:
                    break;
            }
            moveOrbitLayersBack = false;
            moveOrbitLayers = true;
            activeElementHead = 1;
            break;
        case "Cranium":
            CheckIfAlreadyChosenHead(b);
            switch (activeElementHead)
            {
                case 0:
                    moveSuperficialLayers_Head = false;
                    moveSuperficialLayersBack_Head = true;
                    break;
                case 1:
                    moveOrbitLayers = false;
                    moveOrbitLayersBack = true;
                    break;
                case 2:
                    break;
                case 3:
                    moveSectionedLayers_Head = false;
                    moveSectionedLayersBack_Head = true;
                    break;
                default:
                    break;
            }
            moveCraniumLayersBack = false;
            moveCraniumLayers = true;
            activeElementHead = 2;
            break;

			// Brings in a digestive set and slides the more-layers button into view at
			// moreLayersDigestBtn_Pos. Unlike the other abdomen cases, it leaves MoveMoreDigest
			// and MoveMoreDigestBack as they are.
			case "Digestive System":
            CheckIfAlreadyChosenAbdomen(b);
            switch (activeAbdomenElement)
            {
					case 0:
						MoveAbdomenSuperficialLayers = false;
						MoveAbdomenSuperficialLayersBack = true;
						break;
					case 1:
						break;
					case 2:
						MoveAbdomenFemaleLayers = false;
						MoveAbdomenFemaleLayersBack = true;
						break;
					case 3:
						MoveAbdomenDeepLayers = false;
						MoveAbdomenDeepLayersBack = true;
						break;
					default:
						break;
            }
			// Which digestive set enters depends on FullBunnyScreen.isMoreDigestActive at the
			// moment of the click. The same flag later decides which set the other abdomen cases
			// send out.
			if(!FullBunnyScreen.isMoreDigestActive){
						MoveAbdomenDigestiveLayersBack = false;
						MoveAbdomenDigestiveLayers = true;
					}else{
						MoveAbdomenDigestiveLayersBack_2 = false;
						MoveAbdomenDigestiveLayers_2 =true;
					}
			moveMoreLayersBtnBack = false;
			moveMoreLayersBtn = true;
			activeAbdomenElement = 1;
			break;

            case "Female Urogenital":
            CheckIfAlreadyChosenAbdomen(b);
            switch (activeAbdomenElement)
            {
					case 0:
						MoveAbdomenSuperficialLayers = false;
						MoveAbdomenSuperficialLayersBack = true;
						break;
					case 1:
					if(!FullBunnyScreen.isMoreDigestActive){
						MoveAbdomenDigestiveLayers = false;
						MoveAbdomenDigestiveLayersBack = true;
					}else{
						MoveAbdomenDigestiveLayers_2 = false;
						MoveAbdomenDigestiveLayersBack_2 = true;
					}
						break;
					case 2:
						break;
					case 3:
						MoveAbdomenDeepLayers = false;
						MoveAbdomenDeepLayersBack = true;
						break;
					default:
						break;
            }
			MoveAbdomenFemaleLayersBack = false;
			MoveAbdomenFemaleLayers = true;
			moveMoreLayersBtn = false;
			moveMoreLayersBtnBack = true;
			MoveMoreDigest = false;
			MoveMoreDigestBack = false;
			activeAbdomenElement = 2;
			break;

            case "Superficial Anatomy Abdomen":
            CheckIfAlreadyChosenAbdomen(b);
            switch (activeAbdomenElement)
            {
					case 0:
						break;
					case 1:
					if(!FullBunnyScreen.isMoreDigestActive){
						MoveAbdomenDigestiveLayers = false;
						MoveAbdomenDigestiveLayersBack = true;
					}else{
						MoveAbdomenDigestiveLayers_2 = false;
						MoveAbdomenDigestiveLayersBack_2 = true;
					}
						break;
					case 2:
						MoveAbdomenFemaleLayers = false;
						MoveAbdomenFemaleLayersBack = true;
						break;
					case 3:
						MoveAbdomenDeepLayers = false;
						MoveAbdomenDeepLayersBack = true;
						break;
					default:
						break;
            }
			MoveAbdomenSuperficialLayersBack = false;
			MoveAbdomenSuperficialLayers = true;
			moveMoreLayersBtn = false;
			moveMoreLayersBtnBack = true;
			MoveMoreDigest = false;
			MoveMoreDigestBack = false;
			activeAbdomenElement = 0;
			break;
			default:
			break;
		}
	}
    /// <summary>
    /// Finds every thorax panel button whose name contains b.name (a substring match) and, for each
    /// such entry that is not pressed, runs the radio-style toggle for b. An entry already pressed
    /// is left alone.
    /// </summary>
    public void CheckIfAlreadyChosen(Button b)
    {
        for (int i = 0; i < ThoraxBottomPanelButtons.Length; i++)
        {
            if (ThoraxBottomPanelButtons[i].name.Contains(b.name))
            {
				if(ThoraxBottomButtonState[i] == false){

					ThoraxBottomButtonStateAndTextColorArray(b);
				}
            }
        }
    }
	/// <summary>
	/// Abdomen version of CheckIfAlreadyChosen: a substring match, acting only on entries that are
	/// not pressed, and logging each such entry's name.
	/// </summary>
	public void CheckIfAlreadyChosenAbdomen(Button b)
		{
			for (int i = 0; i < AbdomenBottomPanelButtons.Length; i++)
		{
				if (AbdomenBottomPanelButtons[i].name.Contains(b.name))
				{
					if(AbdomenBottomButtonState[i] == false){
					print(AbdomenBottomPanelButtons[i].name);
						AbdomenBottomButtonStateAndTextColorArray(b);
					}
				}
			}
		}
    /// <summary>
    /// Head version with an exact name match. It logs the matched entry's state and name before
    /// toggling.
    /// </summary>
    public void CheckIfAlreadyChosenHead(Button b)
    {
        Debug.Log("IN IF ALREADY CHOSEN HEAD");
        for (int i = 0; i < HeadBottomPanelButtons.Length; i++)
        {
            if (HeadBottomPanelButtons[i].name.Equals(b.name))
            {
                Debug.Log(HeadBottomButtonState[i]);

                if (HeadBottomButtonState[i] == false)
                {
                    print(HeadBottomPanelButtons[i].name);
                    HeadBottomButtonStateAndTextColorArray(b);
                }
            }
        }
    }

    /// <summary>
    /// Handler for an ordinary thorax layer button. It flips the button's pressed state and look,
    /// recomputes the sprites of images 12 and 13, then shows or hides every thorax ventral image
    /// to match the state list.
    /// </summary>
    public void ThoraxventralLayersButton(Button b)
    {
       

            ThoraxBottomButtonStateAndTextColor(b);

        CheckSpriteStatus();

    }
	/// <summary>
	/// Abdomen version of the layer-button handler: it toggles with the Abdominal Cavity linking,
	/// then resyncs the abdomen images. There is no deep-anatomy sprite step.
	/// </summary>
	public void AbdomenventralLayersButton(Button b)
	{
		

		AbdomenBottomButtonStateAndTextColor(b);

		CheckSpriteStatusAbdomen();

	}
    /// <summary>
    /// Image i is active exactly when state i is true. The state list must be at least as long as
    /// the image array, but Start only guarantees one entry per panel button.
    /// </summary>
    public void CheckSpriteStatus()
    {
        for (int i = 0; i < ThoraxVentralImages.Length; i++)
        {
            ThoraxVentralImages[i].gameObject.SetActive(ThoraxBottomButtonState[i]);
        }
    }
	public void CheckSpriteStatusAbdomen()
	{
		for (int i = 0; i < AbdomenVentralImages.Length; i++)
		{
			AbdomenVentralImages[i].gameObject.SetActive(AbdomenBottomButtonState[i]);
		}
	}
    public void CheckSpriteStatusHead()
    {
        for (int i = 0; i < HeadVentralImages.Length; i++)
        {
            HeadVentralImages[i].gameObject.SetActive(HeadBottomButtonState[i]);
        }
    }
    /// <summary>
    /// Every entry whose name contains b.name flips on its own state, while the sprite and text
    /// colour are always set on b. With a single match, the state and b's look change together.
    /// </summary>
    public void ThoraxBottomButtonStateAndTextColor(Button b)
    {
        for (int i = 0; i < ThoraxBottomPanelButtons.Length; i++)
        {
            if (ThoraxBottomPanelButtons[i].name.Contains(b.name))
            {

				if (ThoraxBottomButtonState[i] == true) {

					b.gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					b.gameObject.GetComponentInChildren<Text> ().color = Color.black;
					ThoraxBottomButtonState [i] = false;
				} else {
					b.gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
					b.gameObject.GetComponentInChildren<Text> ().color = Color.white;
					ThoraxBottomButtonState [i] = true;

				}
				

            }
        }
        // Runs after every thorax toggle through this method, even when b matched nothing, so
        // images 12 and 13 always follow the current states.
        checkDeepAnatomyStates();
    }
    /// <summary>
    /// Chooses the sprites of thorax images 12 and 13 from the states of entries 12, 13 and 15. It
    /// needs at least 16 state entries and 14 images.
    /// </summary>
    public void checkDeepAnatomyStates()
    {
        // Example: with 12 and 13 on and 15 off, the pair becomes GI_Isolated and AV_1b. Turning
        // 15 on gives GI_AV_4_4a and GI_AV_4_4b. Then turning 13 off gives GI_4_5 and AV_4_6.
        if (ThoraxBottomButtonState[15] == false)
        {
            if (ThoraxBottomButtonState[12] == true && ThoraxBottomButtonState[13] == true)
            {
                ThoraxVentralImages[12].sprite = GI_Isolated;
                ThoraxVentralImages[13].sprite = AV_1b;
            }
            else
            {
                
                ThoraxVentralImages[12].sprite = GI_Isolated;
                ThoraxVentralImages[13].sprite = AV_Isolated;
            }
          
           
        }
        else
        {
            if (ThoraxBottomButtonState[12] == true && ThoraxBottomButtonState[13] == true)
            {
                ThoraxVentralImages[12].sprite = GI_AV_4_4a;
                ThoraxVentralImages[13].sprite = GI_AV_4_4b;
            }
            else
            {
                ThoraxVentralImages[12].sprite = GI_4_5;
                ThoraxVentralImages[13].sprite = AV_4_6;
            }
        }
    }
    /// <summary>
    /// Head toggle with an exact name match. It has no linked entries and no sprite recomputation.
    /// </summary>
    public void HeadBottomButtonStateAndTextColor(Button b)
    {
        for (int i = 0; i < HeadBottomPanelButtons.Length; i++)
        {
            if (HeadBottomPanelButtons[i].name.Equals(b.name))
            {
                Debug.Log(b.name);
                if (HeadBottomButtonState[i] == true)
                {

                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                    HeadBottomButtonState[i] = false;
                }
                else
                {
                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.pressedButton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                    HeadBottomButtonState[i] = true;

                }


            }
        }
    }
	/// <summary>
	/// Abdomen toggle by substring match. The three Abdominal Cavity names form a linked set on
	/// entries 1, 29 and 30, so pressing or releasing one gives the other two the same state and
	/// look.
	/// </summary>
	public void AbdomenBottomButtonStateAndTextColor(Button b)
	{
		for (int i = 0; i < AbdomenBottomPanelButtons.Length; i++)
		{
			if (AbdomenBottomPanelButtons[i].name.Contains(b.name))
			{

			if (AbdomenBottomButtonState[i] == true) {

					b.gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					b.gameObject.GetComponentInChildren<Text> ().color = Color.black;
				AbdomenBottomButtonState[i] = false;
				// Release branch. "Abdominal Cavity" releases 29 and 30, "(1)" releases 1 and 30,
				// and "(2)" releases 1 and 29. These tests use Equals on b.name, while the outer
				// match uses Contains.
				if (b.name.Equals("Abdominal Cavity"))
                    {
					AbdomenBottomPanelButtons[29].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					AbdomenBottomPanelButtons[29].gameObject.GetComponentInChildren<Text> ().color = Color.black;
					AbdomenBottomButtonState[29] = false;
					AbdomenBottomPanelButtons[30].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					AbdomenBottomPanelButtons[30].gameObject.GetComponentInChildren<Text> ().color = Color.black;
					AbdomenBottomButtonState[30] = false;
					}
				if (b.name.Equals("Abdominal Cavity (1)"))
				{
					AbdomenBottomPanelButtons[1].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					AbdomenBottomPanelButtons[1].gameObject.GetComponentInChildren<Text> ().color = Color.black;
					AbdomenBottomButtonState[1] = false;
					AbdomenBottomPanelButtons[30].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					AbdomenBottomPanelButtons[30].gameObject.GetComponentInChildren<Text> ().color = Color.black;
					AbdomenBottomButtonState[30] = false;
				}
				if (b.name.Equals("Abdominal Cavity (2)"))
				{
					AbdomenBottomPanelButtons[1].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					AbdomenBottomPanelButtons[1].gameObject.GetComponentInChildren<Text> ().color = Color.black;
					AbdomenBottomButtonState[1] = false;
					AbdomenBottomPanelButtons[29].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.unpressedbutton;
					AbdomenBottomPanelButtons[29].gameObject.GetComponentInChildren<Text> ().color = Color.black;
					AbdomenBottomButtonState[29] = false;
				}
			} else {
			b.gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
			b.gameObject.GetComponentInChildren<Text> ().color = Color.white;
					AbdomenBottomButtonState [i] = true;

						// Press branch, with the same pairing as the release branch: each
						// Abdominal Cavity name presses the other two entries of the set.
						if (b.name.Equals("Abdominal Cavity"))
						{
						AbdomenBottomPanelButtons[29].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
						AbdomenBottomPanelButtons[29].gameObject.GetComponentInChildren<Text> ().color = Color.white;
						AbdomenBottomButtonState[29] = true;
						AbdomenBottomPanelButtons[30].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
						AbdomenBottomPanelButtons[30].gameObject.GetComponentInChildren<Text> ().color = Color.white;
						AbdomenBottomButtonState[30] = true;
						}
						if (b.name.Equals("Abdominal Cavity (1)"))
						{
						AbdomenBottomPanelButtons[1].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
						AbdomenBottomPanelButtons[1].gameObject.GetComponentInChildren<Text> ().color = Color.white;
						AbdomenBottomButtonState[1] = true;
						AbdomenBottomPanelButtons[30].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
						AbdomenBottomPanelButtons[30].gameObject.GetComponentInChildren<Text> ().color = Color.white;
						AbdomenBottomButtonState[30] = true;
						}
						if (b.name.Equals("Abdominal Cavity (2)"))
						{
						AbdomenBottomPanelButtons[1].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
						AbdomenBottomPanelButtons[1].gameObject.GetComponentInChildren<Text> ().color = Color.white;
						AbdomenBottomButtonState[1] = true;
						AbdomenBottomPanelButtons[29].gameObject.GetComponent<Image> ().sprite = FullBunnyScreen.pressedButton;
						AbdomenBottomPanelButtons[29].gameObject.GetComponentInChildren<Text> ().color = Color.white;
						AbdomenBottomButtonState[29] = true;
						}
				}
			

			}
		}
	}

    /// <summary>
    /// Radio-style thorax toggle. The first loop flips each matching entry, restyles b, and records
    /// in selectedIndex the last entry it turned on. Called from CheckIfAlreadyChosen, it only runs
    /// on unpressed entries, so there it always turns them on.
    /// </summary>
    public void ThoraxBottomButtonStateAndTextColorArray(Button b)
    {
        int selectedIndex = 999;
        for (int i = 0; i < ThoraxBottomPanelButtons.Length; i++)
        {
            if (ThoraxBottomPanelButtons[i].name.Contains(b.name))
            {

                if (ThoraxBottomButtonState[i] == true)
                {

                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                    ThoraxBottomButtonState[i] = false;
                }
                else
                {
                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.pressedButton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                    ThoraxBottomButtonState[i] = true;
                    selectedIndex = i;
                }


            }
        }
        // Every entry past index 15 except selectedIndex is unpressed, using each button's own
        // image and text. Example: with 17 on, pressing 18 turns 18 on and 17 off. Entries 0 to 15
        // are never touched, and if nothing was turned on, selectedIndex stays 999 and all entries
        // past 15 end unpressed.
        for (int i = 0; i < ThoraxBottomPanelButtons.Length; i++)
        {
            if (i != selectedIndex && i>15)
            {
                    ThoraxBottomPanelButtons[i].gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                    ThoraxBottomPanelButtons[i].gameObject.GetComponentInChildren<Text>().color = Color.black;
                    ThoraxBottomButtonState[i] = false;
            }
        }
    }
    /// <summary>
    /// Abdomen radio-style toggle. It works the same way as the thorax one, with a substring match
    /// and the exclusive range starting after index 30.
    /// </summary>
    public void AbdomenBottomButtonStateAndTextColorArray(Button b)
    {
        int selectedIndex = 999;
        for (int i = 0; i < AbdomenBottomPanelButtons.Length; i++)
        {
            if (AbdomenBottomPanelButtons[i].name.Contains(b.name))
            {
                
                if (AbdomenBottomButtonState[i] == true)
                {

                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                    AbdomenBottomButtonState[i] = false;
                }
                else
                {
                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.pressedButton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                    AbdomenBottomButtonState[i] = true;
                    selectedIndex = i;
                }


            }
        }
        for (int i = 0; i < AbdomenBottomPanelButtons.Length; i++)
        {
          
            
            if (i != selectedIndex && i > 30)
            {
                AbdomenBottomPanelButtons[i].gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                AbdomenBottomPanelButtons[i].gameObject.GetComponentInChildren<Text>().color = Color.black;
                AbdomenBottomButtonState[i] = false;
            }
           
        }
    }
    /// <summary>
    /// Head radio-style toggle with an exact name match. The exclusive range starts after index 11.
    /// </summary>
    public void HeadBottomButtonStateAndTextColorArray(Button b)
    {
        int selectedIndex = 999;
        for (int i = 0; i < HeadBottomPanelButtons.Length; i++)
        {
            if (HeadBottomPanelButtons[i].name.Equals(b.name))
            {

                if (HeadBottomButtonState[i] == true)
                {

                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                    HeadBottomButtonState[i] = false;
                }
                else
                {
                    b.gameObject.GetComponent<Image>().sprite = FullBunnyScreen.pressedButton;
                    b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                    HeadBottomButtonState[i] = true;
                    selectedIndex = i;
                }


            }
        }
        for (int i = 0; i < HeadBottomPanelButtons.Length; i++)
        {
            if (i != selectedIndex && i > 11)
            {
                HeadBottomPanelButtons[i].gameObject.GetComponent<Image>().sprite = FullBunnyScreen.unpressedbutton;
                HeadBottomPanelButtons[i].gameObject.GetComponentInChildren<Text>().color = Color.black;
                HeadBottomButtonState[i] = false;
            }
        }
    }
    /// <summary>
    /// Handler for a layer's opacity toggle. The layer is found through the toggle's grandparent
    /// name, and the matching ventral image and t.isOn are passed to FullBunnyScreen.ChangeAlpha.
    /// Screens other than the three ventral views do nothing.
    /// </summary>
    public void OpacityClick(Toggle t)
    {
        print("I AM HERE");
        if (FullBunnyScreen.currentScreen == ButtonLogic.ActiveScreen.Thorax_Ventral)
        {
            for (int i = 0; i < ThoraxBottomPanelButtons.Length; i++)
            {
                // The match runs the other way from the button handlers: the grandparent's name
                // must contain the panel button's name. Every panel button whose name occurs in it
                // is affected.
                if (t.gameObject.transform.parent.gameObject.transform.parent.gameObject.name.Contains(ThoraxBottomPanelButtons[i].name))
                {
                    FullBunnyScreen.ChangeAlpha(ThoraxVentralImages[i],t.isOn);
                }
            }
        }
		if (FullBunnyScreen.currentScreen == ButtonLogic.ActiveScreen.Abdomen_Ventral)
		{
			for (int i = 0; i < AbdomenBottomPanelButtons.Length; i++)
		{
                if (t.gameObject.transform.parent.gameObject.transform.parent.gameObject.name.Contains(AbdomenBottomPanelButtons[i].name))
                {
						FullBunnyScreen.ChangeAlpha(AbdomenVentralImages[i],t.isOn);
					}
				}
		}
        if (FullBunnyScreen.currentScreen == ButtonLogic.ActiveScreen.Head_Ventral)
        {
            for (int i = 0; i < HeadBottomPanelButtons.Length; i++)
            {
                // The head view requires the grandparent's name to equal the panel button's name
                // exactly.
                if (t.gameObject.transform.parent.gameObject.transform.parent.gameObject.name.Equals(HeadBottomPanelButtons[i].name))
                {
                    FullBunnyScreen.ChangeAlpha(HeadVentralImages[i], t.isOn);
                }
            }
        }

    }
    public void RegionButtonPressed()
    {
    }

	/// <summary>
	/// Coroutine that fades an image's alpha from its value at start to aValue over about aTime
	/// seconds. Callers start several of these at once through StartCoroutine.
	/// </summary>
	private IEnumerator FadeTo(float aValue, float aTime, Image image)
	{

		float alpha =image.color.a;
		// t grows by deltaTime / aTime each frame. With aTime 0.5 at 60 fps each step is about
		// 0.033, so the loop runs about 30 frames. With aTime 0 the step is infinite and the image
		// jumps to aValue one frame later. If deltaTime is 0 and aTime is above 0, t does not
		// advance and the loop keeps yielding.
		for (float t = 0.0f; t < 1.0f; t += Time.deltaTime / aTime)
		{
			// Alpha is interpolated from the value read at start, not from the current colour. RGB
			// is forced to white, which replaces any tint. An image carrying a Button also fades
			// its child Text, in black, at the same alpha.
			image.color = new Color(1, 1, 1, Mathf.Lerp(alpha, aValue, t));
            if (image.gameObject.GetComponent<Button>())
            {
                image.gameObject.GetComponent<Button>().GetComponentInChildren<Text>().color = new Color(0, 0, 0, Mathf.Lerp(alpha, aValue, t));
            }
			yield return null;
		}

        // The last Lerp inside the loop uses a t below 1, so the alpha is set exactly to aValue
        // here.
        image.color = new Color(1, 1, 1, aValue);
        if (image.gameObject.GetComponent<Button>())
        {
            image.gameObject.GetComponent<Button>().GetComponentInChildren<Text>().color = new Color(0, 0, 0, aValue);
        }
	}

	/// <summary>
	/// Same fade as FadeTo, with one addition: an image whose Button is found has that button
	/// disabled on any frame where its alpha equals aValue exactly.
	/// </summary>
	private IEnumerator FadeBack(float aValue, float aTime, Image image)
	{
        float alpha = image.color.a;
		for (float t = 0.0f; t < 1.0f; t += Time.deltaTime / aTime)
		{
			image.color = new Color(1, 1, 1, Mathf.Lerp(alpha, aValue, t));
            if (image.gameObject.GetComponent<Button>())
            {
                image.gameObject.GetComponent<Button>().GetComponentInChildren<Text>().color = new Color(0, 0, 0, Mathf.Lerp(alpha, aValue, t));
              
                
            }
            // Inside the loop t stays below 1, so this holds from the first frame when the image
            // already sits at aValue, and otherwise only if rounding lands on it. Fading an
            // already transparent region overlay to 0 disables its button, while fading a visible
            // one usually leaves the button as it was.
            if (image.color.a == aValue)
            {
                if (image.gameObject.GetComponent<Button>())
                {
                    image.gameObject.GetComponent<Button>().interactable = false;
                }
            }
			yield return null;
		}
        image.color = new Color(1, 1, 1, aValue);
        if (image.gameObject.GetComponent<Button>())
        {
            image.gameObject.GetComponent<Button>().GetComponentInChildren<Text>().color = new Color(0, 0, 0, aValue);
        }

       
	}

    /// <summary>
    /// Returns the index of the last side-panel button whose name contains "Region_Button", or 999
    /// if none does. Callers use the result directly as an index into sidePanelButtons and
    /// sideButtonState, so they expect such a button to exist.
    /// </summary>
    public int findRegionIndex()
    {
        int index = 999;
        for (int i = 0; i < FullBunnyScreen.sidePanelButtons.Length; i++)
        {
            if (FullBunnyScreen.sidePanelButtons[i].name.Contains("Region_Button"))
            {
                index = i;
            }
        }
        return index;
    }
    /// <summary>
    /// Same search for "Full_Body_Button", with the same 999 result when nothing matches.
    /// </summary>
    public int findFullBodyIndex()
    {
        int index = 999;
        for (int i = 0; i < FullBunnyScreen.sidePanelButtons.Length; i++)
        {
            if (FullBunnyScreen.sidePanelButtons[i].name.Contains("Full_Body_Button"))
            {
                index = i;
            }
        }
        return index;
    }
    /// <summary>
    /// Opens the head view's picture. All three region overlays fade out and HeadBunny fades in.
    /// Each ActivateXRegion method only starts coroutines, so their effects appear over the next
    /// changeTime seconds.
    /// </summary>
    public void ActivateHeadRegion()
    {

		

		StartCoroutine (FadeTo (0.0f, changeTime, Thorax.GetComponent<Image> ()));
        StartCoroutine(FadeTo(0.0f, changeTime, Abdomen.GetComponent<Image>()));
		StartCoroutine (FadeTo (0.0f, changeTime, Head.GetComponent<Image> ()));

        StartCoroutine(FadeTo(1.0f, changeTime, HeadBunny.GetComponent<Image>()));
        
        // The skin fades in only if it was left on by ToggleSkin, to the opacity it last chose.
        if (HeadSkin.activeSelf == true)
        {
            StartCoroutine(FadeTo(OpacityVersion_Head == 1 ? .5f : 1.0f, changeTime, HeadSkin.GetComponent<Image>()));
        }

	
	}
    /// <summary>
    /// Thorax version of ActivateHeadRegion. Its skin target comes from OpacityVersion_Thorax: step
    /// 1 gives 0.5 and step 2 gives 1.
    /// </summary>
    public void ActivateThoraxRegion()
    {
		StartCoroutine (FadeTo (0.0f, changeTime, Head.GetComponent<Image> ()));
        StartCoroutine(FadeTo(0.0f, changeTime, Thorax.GetComponent<Image>()));
        StartCoroutine(FadeTo(0.0f, changeTime, Abdomen.GetComponent<Image>()));


        StartCoroutine(FadeTo(1.0f, changeTime, ThoraxBunny.GetComponent<Image>()));
        
        if (ThoraxSkin.activeSelf == true)
        {
            StartCoroutine(FadeTo(OpacityVersion_Thorax == 1 ? .5f : 1.0f, changeTime, ThoraxSkin.GetComponent<Image>()));
        }
       
        
    }

	/// <summary>
	/// Abdomen version of ActivateHeadRegion, using AbdomenBunny, AbdomenSkin and
	/// OpacityVersion_Abdomen.
	/// </summary>
	public void ActivateAbdomenRegion()
	{
			StartCoroutine (FadeTo (0.0f, changeTime, Head.GetComponent<Image> ()));
			StartCoroutine (FadeTo (0.0f, changeTime, Thorax.GetComponent<Image> ()));
			StartCoroutine (FadeTo (0.0f, changeTime, Abdomen.GetComponent<Image> ()));

        StartCoroutine(FadeTo(1.0f, changeTime, AbdomenBunny.GetComponent<Image>()));
        
        if (AbdomenSkin.activeSelf == true)
			{
			StartCoroutine(FadeTo(OpacityVersion_Abdomen == 1 ? .5f : 1.0f, changeTime, AbdomenSkin.GetComponent<Image>()));
			}

		}
    /// <summary>
    /// The first call (ChangeColor false) fades in the three overlays, fades out FullBunny and the
    /// full-body images, and sets ChangeColor. Later calls depend on the screen: on Regions with
    /// the region side button pressed they only log, on the thorax or abdomen view they run the
    /// matching DrawRegionFrom method, and on any other screen, the head view included, they run
    /// DrawRegionFromHead.
    /// </summary>
    public void ChangeRegionBool()
    {
        if (ChangeColor == false)
        {
			fadeBack = false;
			fadeTo = true;

			StartCoroutine (FadeTo (1.0f, changeTime, Head.GetComponent<Image> ()));
			StartCoroutine (FadeTo (1.0f, changeTime, Thorax.GetComponent<Image> ()));
			StartCoroutine (FadeTo (1.0f, changeTime, Abdomen.GetComponent<Image> ()));
			StartCoroutine (FadeTo (0.0f, changeTime, FullBunnyScreen.FullBunny));
			foreach (var image in FullBunnyScreen.FullBodyImages) {
			
                // Alphas are saved in FullBodyImages order before their fades start, so
                // DrawFullBody can restore image i from entry i.
                fullBodyAlphaChannel.Add(image.color.a);

				StartCoroutine (FadeTo (0.0f, changeTime, image));
			}
			

		
            ChangeColor = true;
        }
        else if (FullBunnyScreen.sideButtonState[findRegionIndex()] == true && FullBunnyScreen.currentScreen == ButtonLogic.ActiveScreen.Regions)
        {
            Debug.Log("Draw Fullbody");
        }
        else if (FullBunnyScreen.currentScreen == ButtonLogic.ActiveScreen.Thorax_Ventral)
        {
            Debug.Log("Draw Fullbody from Thorax ventral");
            DrawRegionFromThorax();

        }
        else if (FullBunnyScreen.currentScreen == ButtonLogic.ActiveScreen.Abdomen_Ventral)
        {
            Debug.Log("Draw Fullbody from Abdomen ventral");
            DrawRegionFromAbdomen();

        }
        else 
        {
            Debug.Log("Draw Fullbody from head ventral");
            DrawRegionFromHead();
        }
    
    }
    /// <summary>
    /// Leaves the thorax view for region picking. The overlays fade in, ThoraxBunny and ThoraxSkin
    /// fade out, and each ventral image's current alpha is saved before that image fades to 0, for
    /// the thorax case of Button to restore. The skin's alpha is not saved, because
    /// ActivateThoraxRegion rebuilds it from OpacityVersion_Thorax.
    /// </summary>
    public void DrawRegionFromThorax()
    {
        fadeBack = false;
        fadeTo = true;
      
        StartCoroutine(FadeTo(1.0f, changeTime, Head.GetComponent<Image>()));
        StartCoroutine(FadeTo(1.0f, changeTime, Thorax.GetComponent<Image>()));
        StartCoroutine(FadeTo(1.0f, changeTime, Abdomen.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, ThoraxBunny.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, ThoraxSkin.GetComponent<Image>()));
        for (int i = 0; i < ThoraxVentralImages.Length; i++)
        {

            // An image that is still mid-fade is saved at its alpha of that instant, and that
            // partial value is what gets restored later.
            ventralThoraxAlphaChannel.Add(ThoraxVentralImages[i].color.a);

            StartCoroutine(FadeTo(0.0f, changeTime, ThoraxVentralImages[i]));
        }
    }

    /// <summary>
    /// Abdomen version of DrawRegionFromThorax, saving into ventralAbdomenAlphaChannel.
    /// </summary>
    public void DrawRegionFromAbdomen()
    {
        fadeBack = false;
        fadeTo = true;

        StartCoroutine(FadeTo(1.0f, changeTime, Head.GetComponent<Image>()));
        StartCoroutine(FadeTo(1.0f, changeTime, Thorax.GetComponent<Image>()));
        StartCoroutine(FadeTo(1.0f, changeTime, Abdomen.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, AbdomenBunny.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, AbdomenSkin.GetComponent<Image>()));
        for (int i = 0; i < AbdomenVentralImages.Length; i++)
        {

            ventralAbdomenAlphaChannel.Add(AbdomenVentralImages[i].color.a);

            StartCoroutine(FadeTo(0.0f, changeTime, AbdomenVentralImages[i]));
        }
    }
    /// <summary>
    /// Head version of DrawRegionFromThorax, saving into ventralHeadAlphaChannel.
    /// </summary>
    public void DrawRegionFromHead()
    {
        fadeBack = false;
        fadeTo = true;

        StartCoroutine(FadeTo(1.0f, changeTime, Head.GetComponent<Image>()));
        StartCoroutine(FadeTo(1.0f, changeTime, Thorax.GetComponent<Image>()));
        StartCoroutine(FadeTo(1.0f, changeTime, Abdomen.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, HeadBunny.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, HeadSkin.GetComponent<Image>()));
        for (int i = 0; i < HeadVentralImages.Length; i++)
        {

            ventralHeadAlphaChannel.Add(HeadVentralImages[i].color.a);

            StartCoroutine(FadeTo(0.0f, changeTime, HeadVentralImages[i]));
        }
    }
    /// <summary>
    /// Returns from region picking to the full body. It needs one saved entry in
    /// fullBodyAlphaChannel per full-body image, which ChangeRegionBool's first branch writes. It
    /// fades the overlays and region pictures out, FullBunny and the full-body images back in, and
    /// every ventral image out.
    /// </summary>
    public void DrawFullBody()
    {
        // Side buttons 2 and 3, if pressed, are clicked again through onClick, so their listeners
        // run as they would for a user click.
        if (FullBunnyScreen.sideButtonState[2] == true)
        {
            FullBunnyScreen.sidePanelButtons[2].onClick.Invoke();
        
    }
        if (FullBunnyScreen.sideButtonState[3] == true)
        {
            FullBunnyScreen.sidePanelButtons[3].onClick.Invoke();

        }


        fadeTo = false;
        fadeBack = true;
		StartCoroutine (FadeBack (0.0f, changeTime, Head.GetComponent<Image> ()));
        StartCoroutine(FadeBack(0.0f, changeTime, Thorax.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, Abdomen.GetComponent<Image>()));
        StartCoroutine(FadeBack(1.0f, changeTime, FullBunnyScreen.FullBunny));
        for (int i = 0; i < FullBunnyScreen.FullBodyImages.Length; i++)
            {
                StartCoroutine(FadeBack(fullBodyAlphaChannel[i], changeTime, FullBunnyScreen.FullBodyImages[i]));
            }
        ChangeColor = false;

        fadeTo = false;
        fadeBack = true;
        StartCoroutine(FadeBack(1.0f, changeTime, FullBunnyScreen.FullBunny));
        StartCoroutine(FadeBack(0.0f, changeTime, ThoraxBunny.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, AbdomenBunny.GetComponent<Image>()));
        StartCoroutine(FadeBack(0.0f, changeTime, HeadBunny.GetComponent<Image>()));

		for (int i = 0; i < FullBunnyScreen.FullBodyImages.Length; i++)
		{
			StartCoroutine(FadeBack(fullBodyAlphaChannel[i], changeTime, FullBunnyScreen.FullBodyImages[i]));
		}
		// Each region's ventral alphas are appended again here. After DrawRegionFromThorax
		// followed by this method, the thorax list holds two sets, the second taken while or after
		// the first fade ran.
		for (int i = 0; i < ThoraxVentralImages.Length; i++)
		{
            ventralThoraxAlphaChannel.Add(ThoraxVentralImages[i].color.a);

            StartCoroutine(FadeTo(0.0f, changeTime, ThoraxVentralImages[i]));
		}
		for (int i = 0; i < AbdomenVentralImages.Length; i++)
		{
            ventralAbdomenAlphaChannel.Add(AbdomenVentralImages[i].color.a);

            StartCoroutine(FadeTo(0.0f, changeTime, AbdomenVentralImages[i]));
		}
        for (int i = 0; i < HeadVentralImages.Length; i++)
        {
            ventralHeadAlphaChannel.Add(HeadVentralImages[i].color.a);

            StartCoroutine(FadeTo(0.0f, changeTime, HeadVentralImages[i]));
        }
        // Each FadeBack received its target alpha as a float argument when it was started, so
        // emptying the list does not change the running fades.
        fullBodyAlphaChannel.Clear();
    }
    /// <summary>
    /// Shows RegionMessage and disables the three overlays and the region and full-body side
    /// buttons. Both side-button lookups must find their button.
    /// </summary>
    public void TurnOnMessage()
    {
        RegionMessage.SetActive(true);
        Head.GetComponent<Button>().interactable = false;
        Thorax.GetComponent<Button>().interactable = false;
        Abdomen.GetComponent<Button>().interactable = false;
        FullBunnyScreen.sidePanelButtons[findRegionIndex()].GetComponent<Button>().interactable = false;
        FullBunnyScreen.sidePanelButtons[findFullBodyIndex()].GetComponent<Button>().interactable = false;
    }
    public void TurnOffMessage()
    {
        RegionMessage.SetActive(false);
        Head.GetComponent<Button>().interactable = true;
        Thorax.GetComponent<Button>().interactable = true;
        Abdomen.GetComponent<Button>().interactable = true;
        FullBunnyScreen.sidePanelButtons[findRegionIndex()].GetComponent<Button>().interactable = true;
        FullBunnyScreen.sidePanelButtons[findFullBodyIndex()].GetComponent<Button>().interactable = true;
        // After re-enabling everything, it clicks the full-body side button through onClick, so
        // its listeners run as for a user click.
        FullBunnyScreen.sidePanelButtons[findFullBodyIndex()].onClick.Invoke();
    }
    /// <summary>
    /// Unpresses the current view's pressed layer buttons by invoking each one's onClick. The last
    /// four entries of the thorax and abdomen arrays and the last three of the head array lie
    /// outside the loop and keep their state. Other screens do nothing.
    /// </summary>
    public void Clear()
    {

        switch (FullBunnyScreen.currentScreen)
        {
            case ButtonLogic.ActiveScreen.Thorax_Ventral:
                for (int i = 0; i < ThoraxBottomPanelButtons.Length - 4; i++)
                {
                    // State is read at each index only when the loop reaches it. An entry that an
                    // earlier click in this loop has already turned off, such as a linked
                    // Abdominal Cavity entry, is not clicked again.
                    if (ThoraxBottomButtonState[i] == true)
                    {
                        ThoraxBottomPanelButtons[i].onClick.Invoke();
                    }
                }
                break;
                case ButtonLogic.ActiveScreen.Abdomen_Ventral:
                for(int i=0; i< AbdomenBottomPanelButtons.Length-4;i++)
                {
                    if(AbdomenBottomButtonState[i]==true)
                    {
                        AbdomenBottomPanelButtons[i].onClick.Invoke();
                    }
                }
                break;
            case ButtonLogic.ActiveScreen.Head_Ventral:
                for (int i = 0; i < HeadBottomPanelButtons.Length - 3; i++)
                {
                    if (HeadBottomButtonState[i] == true)
                    {
                        HeadBottomPanelButtons[i].onClick.Invoke();
                    }
                }
                break;
        }
           
    }

	/// <summary>
	/// Same as the abdomen branch of Clear, but it skips the button named exactly "Shaved Abdomen",
	/// and it runs whatever screen is current.
	/// </summary>
	public void ShavedClear()
	{
		for (int i = 0; i < AbdomenBottomPanelButtons.Length - 4; i++)
		{
			if (AbdomenBottomButtonState[i] == true && !AbdomenBottomPanelButtons[i].name.Equals("Shaved Abdomen"))
			{
				AbdomenBottomPanelButtons[i].onClick.Invoke();
			}
		}

	}
    /// <summary>
    /// Swaps the current region's picture to SillohetteImages 1, 2 or 3 (thorax, head, abdomen) and
    /// slides that region's silhouette button to its SilhouetteBtnPos. On the full-body screen and
    /// any other screen nothing changes.
    /// </summary>
    public void TurnOnSillohette()
    {
      switch(FullBunnyScreen.currentScreen)
        {
            case ButtonLogic.ActiveScreen.FullBunny:

                break;
            case ButtonLogic.ActiveScreen.Thorax_Ventral:
                ThoraxBunny.GetComponent<Image>().sprite = SillohetteImages[1];
                MoveSilhouetteBtn_Thorax = true;
                break;
            case ButtonLogic.ActiveScreen.Head_Ventral:
                HeadBunny.GetComponent<Image>().sprite = SillohetteImages[2];
                MoveSilhouetteBtn_Head = true;
                break;
            case ButtonLogic.ActiveScreen.Abdomen_Ventral:
				AbdomenBunny.GetComponent<Image>().sprite = SillohetteImages[3];
                MoveSilhouetteBtn_Abdomen = true;
                break;
        }
    }

    public void ToggleSkin(Button b)
    {
        // c is replaced by the skin's current colour inside each region case before it is used.
        Color c = new Color();

        switch (FullBunnyScreen.currentScreen)
        {

            case ButtonLogic.ActiveScreen.FullBunny :

                break;
                case ButtonLogic.ActiveScreen.Thorax_Ventral:
                // The skin is activated on every press, including the step that ends by
                // deactivating it again.
                ThoraxSkin.SetActive(true);
                 c = ThoraxSkin.gameObject.GetComponent<Image>().color;

                // Each press moves one step around 0 → 1 → 2 → 0. From 0, the skin alpha becomes
                // 0.5 and the button reads SKIN - 50% with colour zero and black text. From 1, the
                // alpha becomes 1 and the button reads SKIN - 100% with colour one and white text.
                // Three presses from the start end with the skin inactive and the step back at 0.
                switch (OpacityVersion_Thorax)
                {
                    case 0:
                        c.a = .5f;
                        ThoraxSkin.gameObject.GetComponent<Image>().color = c;
                       
                        b.gameObject.GetComponent<Image>().color = zero;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                        
                        b.gameObject.GetComponentInChildren<Text>().text = @"SKIN - 50%";
                       
                        OpacityVersion_Thorax++;
                        break;
                    case 1:
                        c.a = 1;
                        ThoraxSkin.gameObject.GetComponent<Image>().color = c;
                        
                        b.gameObject.GetComponent<Image>().color = one;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                        b.gameObject.GetComponentInChildren<Text>().text = @"SKIN - 100%";
                        
                        OpacityVersion_Thorax++;
                        break;
                    // Alpha is left as step 1 set it. The skin is hidden by SetActive instead, and
                    // the ActivateXRegion methods skip inactive skins.
                    case 2:
                       
                        ThoraxSkin.gameObject.GetComponent<Image>().color = c;
                        
                        b.gameObject.GetComponent<Image>().color = two;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                        b.gameObject.GetComponentInChildren<Text>().text = @"SILHOUETTE";
                        OpacityVersion_Thorax = 0;
                        ThoraxSkin.SetActive(false);
                        break;
                     default:
                        break;
                }
               
                break;
            // Head and abdomen run the same three-step cycle on their own counters, so each region
            // keeps its step while another region is shown.
            case ButtonLogic.ActiveScreen.Head_Ventral:
                HeadSkin.SetActive(true);
                 c = HeadSkin.gameObject.GetComponent<Image>().color;

                switch (OpacityVersion_Head)
                {
                    case 0:
                        c.a = .5f;
                        HeadSkin.gameObject.GetComponent<Image>().color = c;
                        b.gameObject.GetComponent<Image>().color = zero;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.black;
                        b.gameObject.GetComponentInChildren<Text>().text = @"SKIN - 50%";
                        OpacityVersion_Head++;
                        break;
                    case 1:
                        c.a = 1;
                        HeadSkin.gameObject.GetComponent<Image>().color = c;
                        b.gameObject.GetComponent<Image>().color = one;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                        b.gameObject.GetComponentInChildren<Text>().text = @"SKIN - 100%";
                        OpacityVersion_Head++;
                        break;
                    case 2:
                    

                        HeadSkin.gameObject.GetComponent<Image>().color = c;
                        
                        b.gameObject.GetComponent<Image>().color = two;
                        b.gameObject.GetComponentInChildren<Text>().color = Color.white;
                        b.gameObject.GetComponentInChildren<Text>().text = @"SILHOUETTE";
                        OpacityVersion_Head = 0;
                        HeadSkin.SetActive(false);
                        break;
					default:
						break;
                }
               
                break;
			case ButtonLogic.ActiveScreen.Abdomen_Ventral:
				AbdomenSkin.SetActive(true);
                 c = AbdomenSkin.gameObject.GetComponent<Image>().color;

				switch (OpacityVersion_Abdomen)
				{
				case 0:
					c.a = .5f;
					AbdomenSkin.gameObject.GetComponent<Image>().color = c;
					b.gameObject.GetComponent<Image>().color = zero;
						b.gameObject.GetComponentInChildren<Text>().color = Color.black;
					b.gameObject.GetComponentInChildren<Text>().text = @"SKIN - 50%";
					OpacityVersion_Abdomen++;
					break;
				case 1:
					c.a = 1;
					AbdomenSkin.gameObject.GetComponent<Image>().color = c;
						b.gameObject.GetComponent<Image>().color = one;
						b.gameObject.GetComponentInChildren<Text>().color = Color.white;
					b.gameObject.GetComponentInChildren<Text>().text = @"SKIN - 100%";
					OpacityVersion_Abdomen++;
					break;
				case 2:


					AbdomenSkin.gameObject.GetComponent<Image>().color = c;

					b.gameObject.GetComponent<Image>().color = two;
						b.gameObject.GetComponentInChildren<Text>().color = Color.white;
					b.gameObject.GetComponentInChildren<Text>().text = @"SILHOUETTE";
					OpacityVersion_Abdomen = 0;
						AbdomenSkin.SetActive(false);
					break;
				default:
                       
					break;
				}
				break;
         }
    }
	}
