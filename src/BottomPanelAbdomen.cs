/*
 * Slides the pieces of an abdomen model between a resting marker and a display marker as buttons
 * on the bottom panel are toggled. MoveToggle handles a click: it picks the part by the button's
 * name, reads that button's entry in region.AbdomenBottomButtonState, and sets one of the part's
 * two public flags, out or back. Update then eases every flagged part toward its marker each
 * frame. Once a frame leaves the part where it was, Update clears the flag and snaps the part onto
 * the marker. The flags and previousLocalPos carry state from frame to frame, and Start first
 * resets both the flags and the positions.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every part and marker must be assigned in the inspector, because nothing here looks them up at
/// runtime. An unassigned one throws the first time Start or Update touches its transform, and a
/// throw in Start leaves the parts listed after it unplaced.
/// </summary>
public class BottomPanelAbdomen : MonoBehaviour
{
    /// <summary>
    /// The 31 movable parts. Moves write transform.position, the world position, so each part keeps
    /// its parent in the hierarchy while its world placement follows the markers below.
    /// </summary>
    public GameObject ScentGland, Vulva, Anus, ShavedAbdomen, DiaphragmSect, SuperficialMuscles, RibCage, InguinalLigament, Pelvis,
        Liver, AscendingColon, Cecum, SectionedCecum, GallBladder, Esophagus, Stomach, SmallIntestine, PortalVein, CeliacArtery, Pancreas,
        DescendingColon, Bladder, ReproductiveSys, Kidney, Rectum, Lung, Circulatory, Abdominal, Abdominal_1, Abdominal_2, Skeleton;

    /// <summary>
    /// Marker objects, two per part, of which only the world position is read. The ...OrigPos
    /// marker is the resting place used by Start and by back moves, and the ...Pos marker is where
    /// out moves go. Update reads the marker afresh each frame, so a marker shifted during a trip
    /// pulls the part toward its new spot, and one that keeps moving keeps the part moving. For the
    /// two extra cavity pieces the suffix comes after Pos, as in AbdominalPos_1 and
    /// AbdominalOrigPos_1.
    /// </summary>
    public GameObject ScentGlandOrigPos, ScentGlandPos, VulvaOrigPos, VulvaPos, DiaphragmSectOrigPos, DiaphragmSectPos,
        AnusOrigPos, AnusPos, ShavedAbdomenOrigPos, ShavedAbdomenPos, SuperficialMusclesPos, 
        SuperficialMusclesOrigPos, RibCageOrigPos, RibCagePos,
        InguinalLigamentOrigPos, InguinalLigamentPos, PelvisOrigPos, PelvisPos, LiverOrigPos, LiverPos, AscendingColonOrigPos,
        AscendingColonPos, CecumOrigPos, CecumPos, SectionedCecumOrigPos, SectionedCecumPos, GallBladderPos, GallBladderOrigPos, EsophagusPos,
        EsophagusOrigPos, StomachPos, StomachOrigPos, SmallIntestinePos, SmallIntestineOrigPos, PortalVeinPos, PortalVeinOrigPos, CeliacArteryPos,
        CeliacArteryOrigPos, PancreasPos, PancreasOrigPos, DescendingColonPos, DescendingColonOrigPos, BladderPos, BladderOrigPos, ReproductiveSysPos,
        ReproductiveSysOrigPos, KidneyPos, KidneyOrigPos, RectumPos, RectumOrigPos, LungPos, LungOrigPos, CirculatoryPos, CirculatoryOrigPos, AbdominalPos,
        AbdominalOrigPos, SkeletonPos, SkeletonOrigPos, AbdominalPos_1, AbdominalOrigPos_1, AbdominalPos_2, AbdominalOrigPos_2;

    /// <summary>
    /// Two flags per part: MoveX heads for the display marker and MoveXBack for the resting marker.
    /// Update clears a flag when its part settles, and MoveToggle clears the opposite flag before
    /// setting one. Some names are shortened: MoveDia drives DiaphragmSect, MoveDescColon drives
    /// DescendingColon and MoveRepro drives ReproductiveSys. The cavity flags put the suffix after
    /// Back, as in MoveAbdominalBack_1.
    /// </summary>
    public bool MoveScentGland, MoveScentGlandBack, MoveVulva, MoveVulvaBack, MoveAnus, MoveAnusBack, MoveShavedAbdomen, MoveShavedAbdomenBack,
        MoveSuperficialMuscles, MoveSuperficialMusclesBack, MoveRibCage, MoveRibCageBack, MoveInguinalLigament, 
        MoveInguinalLigamentBack, MovePelvis, MovePelvisBack, MoveDia, MoveDiaBack, MoveLiver,
        MoveLiverBack, MoveAscendingColon, MoveAscendingColonBack, MoveCecum, MoveCecumBack, MoveSectionedCecum, MoveSectionedCecumBack,
        MoveGallBladder, MoveGallBladderBack, MoveEsophagus, MoveEsophagusBack, MoveStomach, MoveStomachBack, MoveSmallIntestine, MoveSmallIntestineBack,
        MovePortalVein, MovePortalVeinBack, MoveCeliacArtery, MoveCeliacArteryBack, MovePancreas, MovePancreasBack, MoveDescColon, MoveDescColonBack,
        MoveBladder, MoveBladderBack, MoveRepro, MoveReproBack, MoveKidney, MoveKidneyBack, MoveRectum, MoveRectumBack, MoveLung, MoveLungBack,
        MoveCirculatory, MoveCirculatoryBack, MoveAbdominal, MoveAbdominalBack, MoveSkeleton, MoveSkeletonBack,
        MoveAbdominal_1, MoveAbdominalBack_1, MoveAbdominal_2, MoveAbdominalBack_2;

    /// <summary>
    /// Supplies the state array and the button list that MoveToggle indexes by fixed position. It
    /// is used without a null check on every click whose name matches a case.
    /// </summary>
    public Region region;
    /// <summary>
    /// One value per part: the local position it had on the previous frame. Parts that move in
    /// the same frames each compare against their own value.
    /// </summary>
    private Dictionary<GameObject, Vector3> previousLocalPos = new Dictionary<GameObject, Vector3>();
    /// <summary>
    /// Easing rate per second. Each frame a part covers moveSpeed * Time.deltaTime of its remaining
    /// distance, and Vector3.Lerp clamps that weight to the range 0 to 1. Example: moveSpeed 3 at a
    /// deltaTime of 0.02 gives 0.06, so a 2-unit gap becomes 1.88 after one frame and about 1.767
    /// after two. At 60 frames per second, a moveSpeed of 60 or more lands a part on its marker in
    /// a single frame.
    /// </summary>
    public float moveSpeed;

    /// <summary>
    /// Leaves previousLocalPos empty. Until a part has moved once, its stop test compares against
    /// Vector3.zero, the default that GetValueOrDefault returns for a missing key.
    /// </summary>
    private void Start()
    {
        // Clearing every flag here overrides any flag ticked in the inspector, so no part is in
        // motion on the first Update.
        MoveScentGland = false;
        MoveScentGlandBack = false;
        MoveVulva = false;
        MoveVulvaBack = false;
        MoveAnus = false;
        MoveAnusBack = false;
        MoveShavedAbdomen = false;
        MoveShavedAbdomenBack = false;
        MoveSuperficialMuscles = false;
        MoveSuperficialMusclesBack = false;
        MoveRibCage = false;
        MoveRibCageBack = false;
        MoveInguinalLigament = false;
        MoveInguinalLigamentBack = false;
        MovePelvis = false;
        MovePelvisBack = false;
        MoveDia = false;
        MoveDiaBack = false;
        MoveLiver = false;
        MoveLiverBack = false;
        MoveAscendingColon = false;
        MoveAscendingColonBack = false;
        MoveCecum = false;
        MoveCecumBack = false;
        MoveSectionedCecum = false;
        MoveSectionedCecumBack = false;
        MoveGallBladder = false;
        MoveGallBladderBack = false;
        MoveEsophagus = false;
        MoveEsophagusBack = false;
        MoveStomach = false;
        MoveStomachBack = false;
        MoveSmallIntestine = false;
        MoveSmallIntestineBack = false;
        MovePortalVein = false;
        MovePortalVeinBack = false;
        MoveCeliacArtery = false;
        MoveCeliacArteryBack = false;
        MovePancreas = false;
        MovePancreasBack = false;
        MoveDescColon = false;
        MoveDescColonBack = false;
        MoveBladder = false;
        MoveBladderBack = false;
        MoveRepro = false;
        MoveReproBack = false;
        MoveKidney = false;
        MoveKidneyBack = false;
        MoveRectum = false;
        MoveRectumBack = false;
        MoveLung = false;
        MoveLungBack = false;
        MoveCirculatory = false;
        MoveCirculatoryBack = false;
        MoveAbdominal = false;
        MoveAbdominalBack = false;
        MoveSkeleton = false;
        MoveSkeletonBack = false;
        MoveAbdominal_1 = false;
        MoveAbdominalBack_1 = false;
        MoveAbdominal_2 = false;
        MoveAbdominalBack_2 = false;

        // Each part is put straight onto its resting marker with no easing, so the placement it
        // was saved with in the scene does not carry over. A later back move returns it to this
        // same spot, because back moves target the same OrigPos markers.
        ScentGland.transform.position = ScentGlandOrigPos.transform.position;
        RibCage.transform.position = RibCageOrigPos.transform.position;
        Vulva.transform.position = VulvaOrigPos.transform.position;
        Anus.transform.position = AnusOrigPos.transform.position;
        ShavedAbdomen.transform.position = ShavedAbdomenOrigPos.transform.position;
        SuperficialMuscles.transform.position = SuperficialMusclesOrigPos.transform.position;
        InguinalLigament.transform.position = InguinalLigamentOrigPos.transform.position;
        Pelvis.transform.position = PelvisOrigPos.transform.position;
        DiaphragmSect.transform.position = DiaphragmSectOrigPos.transform.position;
        AscendingColon.transform.position = AscendingColonOrigPos.transform.position;
        Cecum.transform.position = CecumOrigPos.transform.position;
        SectionedCecum.transform.position = SectionedCecumOrigPos.transform.position;
        GallBladder.transform.position = GallBladderOrigPos.transform.position;
        Liver.transform.position = LiverOrigPos.transform.position;
        Esophagus.transform.position = EsophagusOrigPos.transform.position;
        Stomach.transform.position = StomachOrigPos.transform.position;
        SmallIntestine.transform.position = SmallIntestineOrigPos.transform.position;
        PortalVein.transform.position = PortalVeinOrigPos.transform.position;
        CeliacArtery.transform.position = CeliacArteryOrigPos.transform.position;
        Pancreas.transform.position = PancreasOrigPos.transform.position;
        DescendingColon.transform.position = DescendingColonOrigPos.transform.position;
        Bladder.transform.position = BladderOrigPos.transform.position;
        ReproductiveSys.transform.position = ReproductiveSysOrigPos.transform.position;
        Kidney.transform.position = KidneyOrigPos.transform.position;
        Rectum.transform.position = RectumOrigPos.transform.position;
        Lung.transform.position = LungOrigPos.transform.position;
        Circulatory.transform.position = CirculatoryOrigPos.transform.position;
        Abdominal.transform.position = AbdominalOrigPos.transform.position;
        Skeleton.transform.position = SkeletonOrigPos.transform.position;
        Abdominal_1.transform.position = AbdominalOrigPos_1.transform.position;
        Abdominal_2.transform.position = AbdominalOrigPos_2.transform.position;
    }

    /// <summary>
    /// Each part is handled by two blocks of the same shape: one toward its display marker and one
    /// back to its resting marker. Each part keeps its own previousLocalPos value, so block order
    /// does not matter.
    /// </summary>
    private void Update()
    {
        // Scent gland out, set by MoveToggle when state entry 28 is on. On a part's very first
        // move there is no stored entry yet. If its local position after the first step were
        // exactly (0, 0, 0), it would match the zero default and stop with a snap on that frame.
        if (MoveScentGland)
        {
            // Edge cases of the weight: at 1 or more the part reaches the marker in this frame,
            // and the next frame ends the move because it finds no change. At 0, as with moveSpeed
            // 0 or a zero Time.deltaTime, the part stays put. The first frame stores its position,
            // the second finds it unchanged, and the snap below jumps it onto the marker anyway.
            ScentGland.transform.position = Vector3.Lerp(ScentGland.transform.position, ScentGlandPos.transform.position, moveSpeed * Time.deltaTime);
            // This stop test compares the local position with the part's position stored on the
            // previous frame using exact float equality. It passes once a frame changes nothing,
            // which happens when the step has become smaller than float rounding at that
            // magnitude.
            if (ScentGland.transform.localPosition == previousLocalPos.GetValueOrDefault(ScentGland))
            {
                // Clearing the flag is what ends the move; within this component only this test,
                // Start and MoveToggle clear it.
                MoveScentGland = false;
                // Sets the world position exactly onto the marker, closing whatever tiny gap the
                // easing left behind.
                ScentGland.transform.position = ScentGlandPos.transform.position;
                // This sentinel lies far outside any local position in the scene. Because of that,
                // the part's next move cannot match on its first frame and stop immediately.
                previousLocalPos[ScentGland] = Vector3.one * -1000000000;
            }
            // The flag is checked again so a block that has just finished keeps the sentinel
            // instead of storing its own final position.
            if (MoveScentGland)
                previousLocalPos[ScentGland] = ScentGland.transform.localPosition;
        }
        // Scent gland back toward ScentGlandOrigPos, where Start placed it; set when entry 28 is
        // off. This block shares the part's stored value with the out block, so a reversal
        // mid-trip carries on smoothly. The stored value is last frame's position, and the first
        // step in the new direction differs from it.
        if (MoveScentGlandBack)
        {
            ScentGland.transform.position = Vector3.Lerp(ScentGland.transform.position, ScentGlandOrigPos.transform.position, moveSpeed * Time.deltaTime);
            // The value read here may have been written by an out frame. Only a position that
            // repeats from one frame to the next ends the move, whichever block stored it.
            if (ScentGland.transform.localPosition == previousLocalPos.GetValueOrDefault(ScentGland))
            {
                MoveScentGlandBack = false;
                ScentGland.transform.position = ScentGlandOrigPos.transform.position;
                previousLocalPos[ScentGland] = Vector3.one * -1000000000;
            }
            // The indexer adds the part's key on its first moving frame and overwrites it on every
            // later one, so no separate add step is needed.
            if (MoveScentGlandBack)
                previousLocalPos[ScentGland] = ScentGland.transform.localPosition;
        }

        // Rib cage out.
        if (MoveRibCage)
        {
            // Rib cage out, set when entry 23 is on. A part that already sits on its target when
            // the move starts ends after two frames. The first step leaves it unchanged but
            // differs from the sentinel, and the second matches the value just stored.
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCagePos.transform.position, moveSpeed * Time.deltaTime);
            if (RibCage.transform.localPosition == previousLocalPos.GetValueOrDefault(RibCage))
            {
                MoveRibCage = false;
                RibCage.transform.position = RibCagePos.transform.position;
                previousLocalPos[RibCage] = Vector3.one * -1000000000;
            }
            if (MoveRibCage)
                previousLocalPos[RibCage] = RibCage.transform.localPosition;
        }
        if (MoveRibCageBack)
        {
            // Rib cage back to RibCageOrigPos, set when entry 23 is off.
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCageOrigPos.transform.position, moveSpeed * Time.deltaTime);
            // The step above works in world space but this test reads localPosition. While the
            // parent holds still the two change together, so an unchanged local position means the
            // world step did nothing.
            if (RibCage.transform.localPosition == previousLocalPos.GetValueOrDefault(RibCage))
            {
                MoveRibCageBack = false;
                RibCage.transform.position = RibCageOrigPos.transform.position;
                previousLocalPos[RibCage] = Vector3.one * -1000000000;
            }
            if (MoveRibCageBack)
                previousLocalPos[RibCage] = RibCage.transform.localPosition;
        }

        // Vulva out, set when entry 27 is on.
        if (MoveVulva)
        {
            Vulva.transform.position = Vector3.Lerp(Vulva.transform.position, VulvaPos.transform.position, moveSpeed * Time.deltaTime);
            if (Vulva.transform.localPosition == previousLocalPos.GetValueOrDefault(Vulva))
            {
                MoveVulva = false;
                Vulva.transform.position = VulvaPos.transform.position;
                previousLocalPos[Vulva] = Vector3.one * -1000000000;
            }
            // The store comes after the test, so the test reads the value from before this frame's
            // step. Storing first would make every frame match and end each move on its first
            // frame.
            if (MoveVulva)
                previousLocalPos[Vulva] = Vulva.transform.localPosition;
        }
        // Vulva back to its resting marker, set when entry 27 is off.
        if (MoveVulvaBack)
        {
            Vulva.transform.position = Vector3.Lerp(Vulva.transform.position, VulvaOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Vulva.transform.localPosition == previousLocalPos.GetValueOrDefault(Vulva))
            {
                MoveVulvaBack = false;
                Vulva.transform.position = VulvaOrigPos.transform.position;
                previousLocalPos[Vulva] = Vector3.one * -1000000000;
            }
            if (MoveVulvaBack)
                previousLocalPos[Vulva] = Vulva.transform.localPosition;
        }

        // Anus out, set when entry 26 is on.
        if (MoveAnus)
        {
            Anus.transform.position = Vector3.Lerp(Anus.transform.position, AnusPos.transform.position, moveSpeed * Time.deltaTime);
            if (Anus.transform.localPosition == previousLocalPos.GetValueOrDefault(Anus))
            {
                MoveAnus = false;
                Anus.transform.position = AnusPos.transform.position;
                previousLocalPos[Anus] = Vector3.one * -1000000000;
            }
            if (MoveAnus)
                previousLocalPos[Anus] = Anus.transform.localPosition;
        }
        // Anus back, set when entry 26 is off.
        if (MoveAnusBack)
        {
            Anus.transform.position = Vector3.Lerp(Anus.transform.position, AnusOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Anus.transform.localPosition == previousLocalPos.GetValueOrDefault(Anus))
            {
                MoveAnusBack = false;
                Anus.transform.position = AnusOrigPos.transform.position;
                previousLocalPos[Anus] = Vector3.one * -1000000000;
            }
            if (MoveAnusBack)
                previousLocalPos[Anus] = Anus.transform.localPosition;
        }

        //Shaved Abdomen
        if (MoveShavedAbdomen)
        {
            // Shaved abdomen out, set when entry 25 is on. Entry 25 is also the one most
            // MoveToggle cases check before they invoke button 25.
            ShavedAbdomen.transform.position = Vector3.Lerp(ShavedAbdomen.transform.position, ShavedAbdomenPos.transform.position, moveSpeed * Time.deltaTime);
            if (ShavedAbdomen.transform.localPosition == previousLocalPos.GetValueOrDefault(ShavedAbdomen))
            {
                MoveShavedAbdomen = false;
                ShavedAbdomen.transform.position = ShavedAbdomenPos.transform.position;
                previousLocalPos[ShavedAbdomen] = Vector3.one * -1000000000;
            }
            if (MoveShavedAbdomen)
                previousLocalPos[ShavedAbdomen] = ShavedAbdomen.transform.localPosition;
        }
        if (MoveShavedAbdomenBack)
        {
            // Shaved abdomen back to ShavedAbdomenOrigPos, set when entry 25 is off.
            ShavedAbdomen.transform.position = Vector3.Lerp(ShavedAbdomen.transform.position, ShavedAbdomenOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ShavedAbdomen.transform.localPosition == previousLocalPos.GetValueOrDefault(ShavedAbdomen))
            {
                MoveShavedAbdomenBack = false;
                ShavedAbdomen.transform.position = ShavedAbdomenOrigPos.transform.position;
                previousLocalPos[ShavedAbdomen] = Vector3.one * -1000000000;
            }
            if (MoveShavedAbdomenBack)
                previousLocalPos[ShavedAbdomen] = ShavedAbdomen.transform.localPosition;
        }

        //Superficial Muscles
        if (MoveSuperficialMuscles)
        {
            // Superficial muscles out, set when entry 24 is on.
            SuperficialMuscles.transform.position = Vector3.Lerp(SuperficialMuscles.transform.position, SuperficialMusclesPos.transform.position, moveSpeed * Time.deltaTime);
            if (SuperficialMuscles.transform.localPosition == previousLocalPos.GetValueOrDefault(SuperficialMuscles))
            {
                MoveSuperficialMuscles = false;
                SuperficialMuscles.transform.position = SuperficialMusclesPos.transform.position;
                previousLocalPos[SuperficialMuscles] = Vector3.one * -1000000000;
            }
            if (MoveSuperficialMuscles)
                previousLocalPos[SuperficialMuscles] = SuperficialMuscles.transform.localPosition;
        }
        if (MoveSuperficialMusclesBack)
        {
            // Superficial muscles back, set when entry 24 is off.
            SuperficialMuscles.transform.position = Vector3.Lerp(SuperficialMuscles.transform.position, SuperficialMusclesOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (SuperficialMuscles.transform.localPosition == previousLocalPos.GetValueOrDefault(SuperficialMuscles))
            {
                MoveSuperficialMusclesBack = false;
                SuperficialMuscles.transform.position = SuperficialMusclesOrigPos.transform.position;
                previousLocalPos[SuperficialMuscles] = Vector3.one * -1000000000;
            }
            if (MoveSuperficialMusclesBack)
                previousLocalPos[SuperficialMuscles] = SuperficialMuscles.transform.localPosition;
        }

        //Inguinal Ligament
        if (MoveInguinalLigament)
        {
            // Inguinal ligament out, set when entry 22 is on.
            InguinalLigament.transform.position = Vector3.Lerp(InguinalLigament.transform.position, InguinalLigamentPos.transform.position, moveSpeed * Time.deltaTime);
            if (InguinalLigament.transform.localPosition == previousLocalPos.GetValueOrDefault(InguinalLigament))
            {
                MoveInguinalLigament = false;
                InguinalLigament.transform.position = InguinalLigamentPos.transform.position;
                previousLocalPos[InguinalLigament] = Vector3.one * -1000000000;
            }
            if (MoveInguinalLigament)
                previousLocalPos[InguinalLigament] = InguinalLigament.transform.localPosition;
        }
        if (MoveInguinalLigamentBack)
        {
            // Inguinal ligament back, set when entry 22 is off.
            InguinalLigament.transform.position = Vector3.Lerp(InguinalLigament.transform.position, InguinalLigamentOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (InguinalLigament.transform.localPosition == previousLocalPos.GetValueOrDefault(InguinalLigament))
            {
                MoveInguinalLigamentBack = false;
                InguinalLigament.transform.position = InguinalLigamentOrigPos.transform.position;
                previousLocalPos[InguinalLigament] = Vector3.one * -1000000000;
            }
            if (MoveInguinalLigamentBack)
                previousLocalPos[InguinalLigament] = InguinalLigament.transform.localPosition;
        }

        //Pelvis
        if (MovePelvis)
        {
            // Pelvis out, set when entry 21 is on.
            Pelvis.transform.position = Vector3.Lerp(Pelvis.transform.position, PelvisPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pelvis.transform.localPosition == previousLocalPos.GetValueOrDefault(Pelvis))
            {
                MovePelvis = false;
                Pelvis.transform.position = PelvisPos.transform.position;
                previousLocalPos[Pelvis] = Vector3.one * -1000000000;
            }
            if (MovePelvis)
                previousLocalPos[Pelvis] = Pelvis.transform.localPosition;
        }
        if (MovePelvisBack)
        {
            // Pelvis back, set when entry 21 is off.
            Pelvis.transform.position = Vector3.Lerp(Pelvis.transform.position, PelvisOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pelvis.transform.localPosition == previousLocalPos.GetValueOrDefault(Pelvis))
            {
                MovePelvisBack = false;
                Pelvis.transform.position = PelvisOrigPos.transform.position;
                previousLocalPos[Pelvis] = Vector3.one * -1000000000;
            }
            if (MovePelvisBack)
                previousLocalPos[Pelvis] = Pelvis.transform.localPosition;
        }

        //Ascending Colon
        if (MoveAscendingColon)
        {
            // Ascending colon out, set when entry 18 is on.
            AscendingColon.transform.position = Vector3.Lerp(AscendingColon.transform.position, AscendingColonPos.transform.position, moveSpeed * Time.deltaTime);
            if (AscendingColon.transform.localPosition == previousLocalPos.GetValueOrDefault(AscendingColon))
            {
                MoveAscendingColon = false;
                AscendingColon.transform.position = AscendingColonPos.transform.position;
                previousLocalPos[AscendingColon] = Vector3.one * -1000000000;
            }
            if (MoveAscendingColon)
                previousLocalPos[AscendingColon] = AscendingColon.transform.localPosition;
        }
        if (MoveAscendingColonBack)
        {
            // Ascending colon back, set when entry 18 is off.
            AscendingColon.transform.position = Vector3.Lerp(AscendingColon.transform.position, AscendingColonOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (AscendingColon.transform.localPosition == previousLocalPos.GetValueOrDefault(AscendingColon))
            {
                MoveAscendingColonBack = false;
                AscendingColon.transform.position = AscendingColonOrigPos.transform.position;
                previousLocalPos[AscendingColon] = Vector3.one * -1000000000;
            }
            if (MoveAscendingColonBack)
                previousLocalPos[AscendingColon] = AscendingColon.transform.localPosition;
        }

        //Cecum
        if (MoveCecum)
        {
            // Cecum out, set when entry 17 is on. The cecum and the sectioned cecum are separate
            // objects with separate keys and flags, so they move independently.
            Cecum.transform.position = Vector3.Lerp(Cecum.transform.position, CecumPos.transform.position, moveSpeed * Time.deltaTime);
            if (Cecum.transform.localPosition == previousLocalPos.GetValueOrDefault(Cecum))
            {
                MoveCecum = false;
                Cecum.transform.position = CecumPos.transform.position;
                previousLocalPos[Cecum] = Vector3.one * -1000000000;
            }
            if (MoveCecum)
                previousLocalPos[Cecum] = Cecum.transform.localPosition;
        }
        if (MoveCecumBack)
        {
            // Cecum back, set when entry 17 is off.
            Cecum.transform.position = Vector3.Lerp(Cecum.transform.position, CecumOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Cecum.transform.localPosition == previousLocalPos.GetValueOrDefault(Cecum))
            {
                MoveCecumBack = false;
                Cecum.transform.position = CecumOrigPos.transform.position;
                previousLocalPos[Cecum] = Vector3.one * -1000000000;
            }
            if (MoveCecumBack)
                previousLocalPos[Cecum] = Cecum.transform.localPosition;
        }

        //SectionedCecum
        if (MoveSectionedCecum)
        {
            // Sectioned cecum out, set from the button named "Sectioned Cec" when entry 16 is on.
            SectionedCecum.transform.position = Vector3.Lerp(SectionedCecum.transform.position, SectionedCecumPos.transform.position, moveSpeed * Time.deltaTime);
            if (SectionedCecum.transform.localPosition == previousLocalPos.GetValueOrDefault(SectionedCecum))
            {
                MoveSectionedCecum = false;
                SectionedCecum.transform.position = SectionedCecumPos.transform.position;
                previousLocalPos[SectionedCecum] = Vector3.one * -1000000000;
            }
            if (MoveSectionedCecum)
                previousLocalPos[SectionedCecum] = SectionedCecum.transform.localPosition;
        }
        if (MoveSectionedCecumBack)
        {
            // Sectioned cecum back, set when entry 16 is off.
            SectionedCecum.transform.position = Vector3.Lerp(SectionedCecum.transform.position, SectionedCecumOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (SectionedCecum.transform.localPosition == previousLocalPos.GetValueOrDefault(SectionedCecum))
            {
                MoveSectionedCecumBack = false;
                SectionedCecum.transform.position = SectionedCecumOrigPos.transform.position;
                previousLocalPos[SectionedCecum] = Vector3.one * -1000000000;
            }
            if (MoveSectionedCecumBack)
                previousLocalPos[SectionedCecum] = SectionedCecum.transform.localPosition;
        }

        //Gall Bladder
        if (MoveGallBladder)
        {
            // Gall bladder out, set from the button named "Gall" when entry 15 is on.
            GallBladder.transform.position = Vector3.Lerp(GallBladder.transform.position, GallBladderPos.transform.position, moveSpeed * Time.deltaTime);
            if (GallBladder.transform.localPosition == previousLocalPos.GetValueOrDefault(GallBladder))
            {
                MoveGallBladder = false;
                GallBladder.transform.position = GallBladderPos.transform.position;
                previousLocalPos[GallBladder] = Vector3.one * -1000000000;
            }
            if (MoveGallBladder)
                previousLocalPos[GallBladder] = GallBladder.transform.localPosition;
        }
        if (MoveGallBladderBack)
        {
            // Gall bladder back, set when entry 15 is off.
            GallBladder.transform.position = Vector3.Lerp(GallBladder.transform.position, GallBladderOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (GallBladder.transform.localPosition == previousLocalPos.GetValueOrDefault(GallBladder))
            {
                MoveGallBladderBack = false;
                GallBladder.transform.position = GallBladderOrigPos.transform.position;
                previousLocalPos[GallBladder] = Vector3.one * -1000000000;
            }
            if (MoveGallBladderBack)
                previousLocalPos[GallBladder] = GallBladder.transform.localPosition;
        }

        //Esophagus
        if (MoveEsophagus)
        {
            // Esophagus out, set when entry 14 is on.
            Esophagus.transform.position = Vector3.Lerp(Esophagus.transform.position, EsophagusPos.transform.position, moveSpeed * Time.deltaTime);
            if (Esophagus.transform.localPosition == previousLocalPos.GetValueOrDefault(Esophagus))
            {
                MoveEsophagus = false;
                Esophagus.transform.position = EsophagusPos.transform.position;
                previousLocalPos[Esophagus] = Vector3.one * -1000000000;
            }
            if (MoveEsophagus)
                previousLocalPos[Esophagus] = Esophagus.transform.localPosition;
        }
        if (MoveEsophagusBack)
        {
            // Esophagus back, set when entry 14 is off.
            Esophagus.transform.position = Vector3.Lerp(Esophagus.transform.position, EsophagusOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Esophagus.transform.localPosition == previousLocalPos.GetValueOrDefault(Esophagus))
            {
                MoveEsophagusBack = false;
                Esophagus.transform.position = EsophagusOrigPos.transform.position;
                previousLocalPos[Esophagus] = Vector3.one * -1000000000;
            }
            if (MoveEsophagusBack)
                previousLocalPos[Esophagus] = Esophagus.transform.localPosition;
        }

        //Liver
        if (MoveLiver)
        {
            // Liver out, set when entry 19 is on.
            Liver.transform.position = Vector3.Lerp(Liver.transform.position, LiverPos.transform.position, moveSpeed * Time.deltaTime);
            if (Liver.transform.localPosition == previousLocalPos.GetValueOrDefault(Liver))
            {
                MoveLiver = false;
                Liver.transform.position = LiverPos.transform.position;
                previousLocalPos[Liver] = Vector3.one * -1000000000;
            }
            if (MoveLiver)
                previousLocalPos[Liver] = Liver.transform.localPosition;
        }
        if (MoveLiverBack)
        {
            // Liver back, set when entry 19 is off.
            Liver.transform.position = Vector3.Lerp(Liver.transform.position, LiverOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Liver.transform.localPosition == previousLocalPos.GetValueOrDefault(Liver))
            {
                MoveLiverBack = false;
                Liver.transform.position = LiverOrigPos.transform.position;
                previousLocalPos[Liver] = Vector3.one * -1000000000;
            }
            if (MoveLiverBack)
                previousLocalPos[Liver] = Liver.transform.localPosition;
        }

        //Diaphragm Sect
        if (MoveDia)
        {
            // DiaphragmSect out under the MoveDia flag, set from the "Sectioned Diaphragm" button
            // when entry 20 is on.
            DiaphragmSect.transform.position = Vector3.Lerp(DiaphragmSect.transform.position, DiaphragmSectPos.transform.position, moveSpeed * Time.deltaTime);
            if (DiaphragmSect.transform.localPosition == previousLocalPos.GetValueOrDefault(DiaphragmSect))
            {
                MoveDia = false;
                DiaphragmSect.transform.position =DiaphragmSectPos.transform.position;
                previousLocalPos[DiaphragmSect] = Vector3.one * -1000000000;
            }
            if (MoveDia)
                previousLocalPos[DiaphragmSect] = DiaphragmSect.transform.localPosition;
        }
        if (MoveDiaBack)
        {
            // DiaphragmSect back under MoveDiaBack, set when entry 20 is off.
            DiaphragmSect.transform.position = Vector3.Lerp(DiaphragmSect.transform.position, DiaphragmSectOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (DiaphragmSect.transform.localPosition == previousLocalPos.GetValueOrDefault(DiaphragmSect))
            {
                MoveDiaBack = false;
                DiaphragmSect.transform.position = DiaphragmSectOrigPos.transform.position;
                previousLocalPos[DiaphragmSect] = Vector3.one * -1000000000;
            }
            if (MoveDiaBack)
                previousLocalPos[DiaphragmSect] = DiaphragmSect.transform.localPosition;
        }

        //Stomach
        if (MoveStomach)
        {
            // Stomach out, set when entry 13 is on.
            Stomach.transform.position = Vector3.Lerp(Stomach.transform.position, StomachPos.transform.position, moveSpeed * Time.deltaTime);
            if (Stomach.transform.localPosition == previousLocalPos.GetValueOrDefault(Stomach))
            {
                MoveStomach = false;
                Stomach.transform.position = StomachPos.transform.position;
                previousLocalPos[Stomach] = Vector3.one * -1000000000;
            }
            if (MoveStomach)
                previousLocalPos[Stomach] = Stomach.transform.localPosition;
        }
        if (MoveStomachBack)
        {
            // Stomach back, set when entry 13 is off.
            Stomach.transform.position = Vector3.Lerp(Stomach.transform.position, StomachOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Stomach.transform.localPosition == previousLocalPos.GetValueOrDefault(Stomach))
            {
                MoveStomachBack = false;
                Stomach.transform.position = StomachOrigPos.transform.position;
                previousLocalPos[Stomach] = Vector3.one * -1000000000;
            }
            if (MoveStomachBack)
                previousLocalPos[Stomach] = Stomach.transform.localPosition;
        }

        //Small Intestine
        if (MoveSmallIntestine)
        {
            // Small intestine out, set when entry 12 is on.
            SmallIntestine.transform.position = Vector3.Lerp(SmallIntestine.transform.position, SmallIntestinePos.transform.position, moveSpeed * Time.deltaTime);
            if (SmallIntestine.transform.localPosition == previousLocalPos.GetValueOrDefault(SmallIntestine))
            {
                MoveSmallIntestine = false;
                SmallIntestine.transform.position = SmallIntestinePos.transform.position;
                previousLocalPos[SmallIntestine] = Vector3.one * -1000000000;
            }
            if (MoveSmallIntestine)
                previousLocalPos[SmallIntestine] = SmallIntestine.transform.localPosition;
        }
        if (MoveSmallIntestineBack)
        {
            // Small intestine back, set when entry 12 is off.
            SmallIntestine.transform.position = Vector3.Lerp(SmallIntestine.transform.position, SmallIntestineOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (SmallIntestine.transform.localPosition == previousLocalPos.GetValueOrDefault(SmallIntestine))
            {
                MoveSmallIntestineBack = false;
                SmallIntestine.transform.position = SmallIntestineOrigPos.transform.position;
                previousLocalPos[SmallIntestine] = Vector3.one * -1000000000;
            }
            if (MoveSmallIntestineBack)
                previousLocalPos[SmallIntestine] = SmallIntestine.transform.localPosition;
        }

        //Portal Vein
        if (MovePortalVein)
        {
            // Portal vein out, set when entry 11 is on.
            PortalVein.transform.position = Vector3.Lerp(PortalVein.transform.position, PortalVeinPos.transform.position, moveSpeed * Time.deltaTime);
            if (PortalVein.transform.localPosition == previousLocalPos.GetValueOrDefault(PortalVein))
            {
                MovePortalVein = false;
                PortalVein.transform.position = PortalVeinPos.transform.position;
                previousLocalPos[PortalVein] = Vector3.one * -1000000000;
            }
            if (MovePortalVein)
                previousLocalPos[PortalVein] = PortalVein.transform.localPosition;
        }
        if (MovePortalVeinBack)
        {
            // Portal vein back, set when entry 11 is off.
            PortalVein.transform.position = Vector3.Lerp(PortalVein.transform.position, PortalVeinOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (PortalVein.transform.localPosition == previousLocalPos.GetValueOrDefault(PortalVein))
            {
                MovePortalVeinBack = false;
                PortalVein.transform.position = PortalVeinOrigPos.transform.position;
                previousLocalPos[PortalVein] = Vector3.one * -1000000000;
            }
            if (MovePortalVeinBack)
                previousLocalPos[PortalVein] = PortalVein.transform.localPosition;
        }

        //Celiac Artery
        if (MoveCeliacArtery)
        {
            // Celiac artery out, set when entry 10 is on.
            CeliacArtery.transform.position = Vector3.Lerp(CeliacArtery.transform.position, CeliacArteryPos.transform.position, moveSpeed * Time.deltaTime);
            if (CeliacArtery.transform.localPosition == previousLocalPos.GetValueOrDefault(CeliacArtery))
            {
                MoveCeliacArtery = false;
                CeliacArtery.transform.position = CeliacArteryPos.transform.position;
                previousLocalPos[CeliacArtery] = Vector3.one * -1000000000;
            }
            if (MoveCeliacArtery)
                previousLocalPos[CeliacArtery] = CeliacArtery.transform.localPosition;
        }
        if (MoveCeliacArteryBack)
        {
            // Celiac artery back, set when entry 10 is off.
            CeliacArtery.transform.position = Vector3.Lerp(CeliacArtery.transform.position, CeliacArteryOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (CeliacArtery.transform.localPosition == previousLocalPos.GetValueOrDefault(CeliacArtery))
            {
                MoveCeliacArteryBack = false;
                CeliacArtery.transform.position = CeliacArteryOrigPos.transform.position;
                previousLocalPos[CeliacArtery] = Vector3.one * -1000000000;
            }
            if (MoveCeliacArteryBack)
                previousLocalPos[CeliacArtery] = CeliacArtery.transform.localPosition;
        }

        //Pancreas
        if (MovePancreas)
        {
            // Pancreas out, set when entry 9 is on.
            Pancreas.transform.position = Vector3.Lerp(Pancreas.transform.position, PancreasPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pancreas.transform.localPosition == previousLocalPos.GetValueOrDefault(Pancreas))
            {
                MovePancreas = false;
                Pancreas.transform.position = PancreasPos.transform.position;
                previousLocalPos[Pancreas] = Vector3.one * -1000000000;
            }
            if (MovePancreas)
                previousLocalPos[Pancreas] = Pancreas.transform.localPosition;
        }
        if (MovePancreasBack)
        {
            // Pancreas back, set when entry 9 is off.
            Pancreas.transform.position = Vector3.Lerp(Pancreas.transform.position, PancreasOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pancreas.transform.localPosition == previousLocalPos.GetValueOrDefault(Pancreas))
            {
                MovePancreasBack = false;
                Pancreas.transform.position = PancreasOrigPos.transform.position;
                previousLocalPos[Pancreas] = Vector3.one * -1000000000;
            }
            if (MovePancreasBack)
                previousLocalPos[Pancreas] = Pancreas.transform.localPosition;
        }

        //Descending Colon
        if (MoveDescColon)
        {
            // DescendingColon out under the MoveDescColon flag, set when entry 8 is on.
            DescendingColon.transform.position = Vector3.Lerp(DescendingColon.transform.position, DescendingColonPos.transform.position, moveSpeed * Time.deltaTime);
            if (DescendingColon.transform.localPosition == previousLocalPos.GetValueOrDefault(DescendingColon))
            {
                MoveDescColon = false;
                DescendingColon.transform.position = DescendingColonPos.transform.position;
                previousLocalPos[DescendingColon] = Vector3.one * -1000000000;
            }
            if (MoveDescColon)
                previousLocalPos[DescendingColon] = DescendingColon.transform.localPosition;
        }
        if (MoveDescColonBack)
        {
            // DescendingColon back under MoveDescColonBack, set when entry 8 is off.
            DescendingColon.transform.position = Vector3.Lerp(DescendingColon.transform.position, DescendingColonOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (DescendingColon.transform.localPosition == previousLocalPos.GetValueOrDefault(DescendingColon))
            {
                MoveDescColonBack = false;
                DescendingColon.transform.position = DescendingColonOrigPos.transform.position;
                previousLocalPos[DescendingColon] = Vector3.one * -1000000000;
            }
            if (MoveDescColonBack)
                previousLocalPos[DescendingColon] = DescendingColon.transform.localPosition;
        }

        //Bladder
        if (MoveBladder)
        {
            // Bladder out, set when entry 7 is on.
            Bladder.transform.position = Vector3.Lerp(Bladder.transform.position, BladderPos.transform.position, moveSpeed * Time.deltaTime);
            if (Bladder.transform.localPosition == previousLocalPos.GetValueOrDefault(Bladder))
            {
                MoveBladder = false;
                Bladder.transform.position = BladderPos.transform.position;
                previousLocalPos[Bladder] = Vector3.one * -1000000000;
            }
            if (MoveBladder)
                previousLocalPos[Bladder] = Bladder.transform.localPosition;
        }
        if (MoveBladderBack)
        {
            // Bladder back, set when entry 7 is off.
            Bladder.transform.position = Vector3.Lerp(Bladder.transform.position, BladderOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Bladder.transform.localPosition == previousLocalPos.GetValueOrDefault(Bladder))
            {
                MoveBladderBack = false;
                Bladder.transform.position = BladderOrigPos.transform.position;
                previousLocalPos[Bladder] = Vector3.one * -1000000000;
            }
            if (MoveBladderBack)
                previousLocalPos[Bladder] = Bladder.transform.localPosition;
        }

        //ReproductiveSys
        if (MoveRepro)
        {
            // ReproductiveSys out under the MoveRepro flag, set from the "Reproductive System"
            // button when entry 6 is on.
            ReproductiveSys.transform.position = Vector3.Lerp(ReproductiveSys.transform.position, ReproductiveSysPos.transform.position, moveSpeed * Time.deltaTime);
            if (ReproductiveSys.transform.localPosition == previousLocalPos.GetValueOrDefault(ReproductiveSys))
            {
                MoveRepro = false;
                ReproductiveSys.transform.position = ReproductiveSysPos.transform.position;
                previousLocalPos[ReproductiveSys] = Vector3.one * -1000000000;
            }
            if (MoveRepro)
                previousLocalPos[ReproductiveSys] = ReproductiveSys.transform.localPosition;
        }
        if (MoveReproBack)
        {
            // ReproductiveSys back under MoveReproBack, set when entry 6 is off.
            ReproductiveSys.transform.position = Vector3.Lerp(ReproductiveSys.transform.position, ReproductiveSysOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ReproductiveSys.transform.localPosition == previousLocalPos.GetValueOrDefault(ReproductiveSys))
            {
                MoveReproBack = false;
                ReproductiveSys.transform.position = ReproductiveSysOrigPos.transform.position;
                previousLocalPos[ReproductiveSys] = Vector3.one * -1000000000;
            }
            if (MoveReproBack)
                previousLocalPos[ReproductiveSys] = ReproductiveSys.transform.localPosition;
        }

        //KidneyReg
        if (MoveKidney)
        {
            // Kidney out, set when entry 5 is on.
            Kidney.transform.position = Vector3.Lerp(Kidney.transform.position, KidneyPos.transform.position, moveSpeed * Time.deltaTime);
            if (Kidney.transform.localPosition == previousLocalPos.GetValueOrDefault(Kidney))
            {
                MoveKidney = false;
                Kidney.transform.position = KidneyPos.transform.position;
                previousLocalPos[Kidney] = Vector3.one * -1000000000;
            }
            if (MoveKidney)
                previousLocalPos[Kidney] = Kidney.transform.localPosition;
        }
        if (MoveKidneyBack)
        {
            // Kidney back, set when entry 5 is off.
            Kidney.transform.position = Vector3.Lerp(Kidney.transform.position, KidneyOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Kidney.transform.localPosition == previousLocalPos.GetValueOrDefault(Kidney))
            {
                MoveKidneyBack = false;
                Kidney.transform.position = KidneyOrigPos.transform.position;
                previousLocalPos[Kidney] = Vector3.one * -1000000000;
            }
            if (MoveKidneyBack)
                previousLocalPos[Kidney] = Kidney.transform.localPosition;
        }

        //RectumReg
        if (MoveRectum)
        {
            // Rectum out, set when entry 4 is on.
            Rectum.transform.position = Vector3.Lerp(Rectum.transform.position, RectumPos.transform.position, moveSpeed * Time.deltaTime);
            if (Rectum.transform.localPosition == previousLocalPos.GetValueOrDefault(Rectum))
            {
                MoveRectum = false;
                Rectum.transform.position = RectumPos.transform.position;
                previousLocalPos[Rectum] = Vector3.one * -1000000000;
            }
            if (MoveRectum)
                previousLocalPos[Rectum] = Rectum.transform.localPosition;
        }
        if (MoveRectumBack)
        {
            // Rectum back, set when entry 4 is off.
            Rectum.transform.position = Vector3.Lerp(Rectum.transform.position, RectumOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Rectum.transform.localPosition == previousLocalPos.GetValueOrDefault(Rectum))
            {
                MoveRectumBack = false;
                Rectum.transform.position = RectumOrigPos.transform.position;
                previousLocalPos[Rectum] = Vector3.one * -1000000000;
            }
            if (MoveRectumBack)
                previousLocalPos[Rectum] = Rectum.transform.localPosition;
        }

        //Lung
        if (MoveLung)
        {
            // Lung out, set when entry 3 is on.
            Lung.transform.position = Vector3.Lerp(Lung.transform.position, LungPos.transform.position, moveSpeed * Time.deltaTime);
            if (Lung.transform.localPosition == previousLocalPos.GetValueOrDefault(Lung))
            {
                MoveLung = false;
                Lung.transform.position = LungPos.transform.position;
                previousLocalPos[Lung] = Vector3.one * -1000000000;
            }
            if (MoveLung)
                previousLocalPos[Lung] = Lung.transform.localPosition;
        }
        if (MoveLungBack)
        {
            // Lung back, set when entry 3 is off.
            Lung.transform.position = Vector3.Lerp(Lung.transform.position, LungOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Lung.transform.localPosition == previousLocalPos.GetValueOrDefault(Lung))
            {
                MoveLungBack = false;
                Lung.transform.position = LungOrigPos.transform.position;
                previousLocalPos[Lung] = Vector3.one * -1000000000;
            }
            if (MoveLungBack)
                previousLocalPos[Lung] = Lung.transform.localPosition;
        }

        //Circulatory
        if (MoveCirculatory)
        {
            // Circulatory system out, set when entry 2 is on.
            Circulatory.transform.position = Vector3.Lerp(Circulatory.transform.position, CirculatoryPos.transform.position, moveSpeed * Time.deltaTime);
            if (Circulatory.transform.localPosition == previousLocalPos.GetValueOrDefault(Circulatory))
            {
                MoveCirculatory = false;
                Circulatory.transform.position = CirculatoryPos.transform.position;
                previousLocalPos[Circulatory] = Vector3.one * -1000000000;
            }
            if (MoveCirculatory)
                previousLocalPos[Circulatory] = Circulatory.transform.localPosition;
        }
        if (MoveCirculatoryBack)
        {
            // Circulatory system back, set when entry 2 is off.
            Circulatory.transform.position = Vector3.Lerp(Circulatory.transform.position, CirculatoryOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Circulatory.transform.localPosition == previousLocalPos.GetValueOrDefault(Circulatory))
            {
                MoveCirculatoryBack = false;
                Circulatory.transform.position = CirculatoryOrigPos.transform.position;
                previousLocalPos[Circulatory] = Vector3.one * -1000000000;
            }
            if (MoveCirculatoryBack)
                previousLocalPos[Circulatory] = Circulatory.transform.localPosition;
        }

        //Abdominal Cavity
        if (MoveAbdominal)
        {
            // This is the first of the three cavity pieces. All three are started together, and
            // each stops on its own stored position.
            Abdominal.transform.position = Vector3.Lerp(Abdominal.transform.position, AbdominalPos.transform.position, moveSpeed * Time.deltaTime);
            // The key is the Abdominal object itself, distinct from Abdominal_1 and Abdominal_2.
            // Settling one cavity piece therefore never clears another piece's flag.
            if (Abdominal.transform.localPosition == previousLocalPos.GetValueOrDefault(Abdominal))
            {
                MoveAbdominal = false;
                Abdominal.transform.position = AbdominalPos.transform.position;
                previousLocalPos[Abdominal] = Vector3.one * -1000000000;
            }
            if (MoveAbdominal)
                previousLocalPos[Abdominal] = Abdominal.transform.localPosition;
        }
        if (MoveAbdominalBack)
        {
            // First cavity piece back, set by any of the three cavity buttons when that button's
            // own entry is off.
            Abdominal.transform.position = Vector3.Lerp(Abdominal.transform.position, AbdominalOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal.transform.localPosition == previousLocalPos.GetValueOrDefault(Abdominal))
            {
                MoveAbdominalBack = false;
                Abdominal.transform.position = AbdominalOrigPos.transform.position;
                previousLocalPos[Abdominal] = Vector3.one * -1000000000;
            }
            if (MoveAbdominalBack)
                previousLocalPos[Abdominal] = Abdominal.transform.localPosition;
        }

        //Skeleton
        if (MoveSkeleton)
        {
            // Skeleton out, set when entry 0 is on.
            Skeleton.transform.position = Vector3.Lerp(Skeleton.transform.position, SkeletonPos.transform.position, moveSpeed * Time.deltaTime);
            if (Skeleton.transform.localPosition == previousLocalPos.GetValueOrDefault(Skeleton))
            {
                MoveSkeleton = false;
                Skeleton.transform.position = SkeletonPos.transform.position;
                previousLocalPos[Skeleton] = Vector3.one * -1000000000;
            }
            if (MoveSkeleton)
                previousLocalPos[Skeleton] = Skeleton.transform.localPosition;
        }
        if (MoveSkeletonBack)
        {
            // Skeleton back, set when entry 0 is off.
            Skeleton.transform.position = Vector3.Lerp(Skeleton.transform.position, SkeletonOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Skeleton.transform.localPosition == previousLocalPos.GetValueOrDefault(Skeleton))
            {
                MoveSkeletonBack = false;
                Skeleton.transform.position = SkeletonOrigPos.transform.position;
                previousLocalPos[Skeleton] = Vector3.one * -1000000000;
            }
            if (MoveSkeletonBack)
                previousLocalPos[Skeleton] = Skeleton.transform.localPosition;
        }

        //Abdominal Cavity (1)
        if (MoveAbdominal_1)
        {
            // Second cavity piece out, using its own markers AbdominalPos_1 and
            // AbdominalOrigPos_1. Any of the three cavity buttons starts it together with the
            // other two pieces.
            Abdominal_1.transform.position = Vector3.Lerp(Abdominal_1.transform.position, AbdominalPos_1.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_1.transform.localPosition == previousLocalPos.GetValueOrDefault(Abdominal_1))
            {
                MoveAbdominal_1 = false;
                Abdominal_1.transform.position = AbdominalPos_1.transform.position;
                previousLocalPos[Abdominal_1] = Vector3.one * -1000000000;
            }
            if (MoveAbdominal_1)
                previousLocalPos[Abdominal_1] = Abdominal_1.transform.localPosition;
        }
        if (MoveAbdominalBack_1)
        {
            // Second cavity piece back to AbdominalOrigPos_1, started alongside the other two back
            // moves.
            Abdominal_1.transform.position = Vector3.Lerp(Abdominal_1.transform.position, AbdominalOrigPos_1.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_1.transform.localPosition == previousLocalPos.GetValueOrDefault(Abdominal_1))
            {
                MoveAbdominalBack_1 = false;
                Abdominal_1.transform.position = AbdominalOrigPos_1.transform.position;
                previousLocalPos[Abdominal_1] = Vector3.one * -1000000000;
            }
            if (MoveAbdominalBack_1)
                previousLocalPos[Abdominal_1] = Abdominal_1.transform.localPosition;
        }

        //Abdominal Cavity (2)
        if (MoveAbdominal_2)
        {
            // Third cavity piece out toward AbdominalPos_2. Like the others, it is started only
            // together with the rest of the cavity.
            Abdominal_2.transform.position = Vector3.Lerp(Abdominal_2.transform.position, AbdominalPos_2.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_2.transform.localPosition == previousLocalPos.GetValueOrDefault(Abdominal_2))
            {
                MoveAbdominal_2 = false;
                Abdominal_2.transform.position = AbdominalPos_2.transform.position;
                previousLocalPos[Abdominal_2] = Vector3.one * -1000000000;
            }
            if (MoveAbdominal_2)
                previousLocalPos[Abdominal_2] = Abdominal_2.transform.localPosition;
        }
        if (MoveAbdominalBack_2)
        {
            // Third cavity piece back to AbdominalOrigPos_2. This is the last block, so within a
            // frame it runs after all other parts have stepped.
            Abdominal_2.transform.position = Vector3.Lerp(Abdominal_2.transform.position, AbdominalOrigPos_2.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_2.transform.localPosition == previousLocalPos.GetValueOrDefault(Abdominal_2))
            {
                MoveAbdominalBack_2 = false;
                Abdominal_2.transform.position = AbdominalOrigPos_2.transform.position;
                previousLocalPos[Abdominal_2] = Vector3.one * -1000000000;
            }
            if (MoveAbdominalBack_2)
                previousLocalPos[Abdominal_2] = Abdominal_2.transform.localPosition;
        }
    }

    /// <summary>
    /// Click handler for the panel's part buttons. The direction comes from the clicked button's
    /// entry in AbdomenBottomButtonState as it stands at call time: on sends the part out, off
    /// sends it back. The method never writes to that array, so pressing again reverses the move
    /// only if the entry has changed in between. The highest entry read is 30, so the state array
    /// needs at least 31 entries and the button list at least 26.
    /// </summary>
    public void MoveToggle(Button b)
    {
        // b.name is the GameObject's name and must match a label exactly, including case and
        // spacing. A name with no matching label falls through and changes nothing.
        switch (b.name)//Abdomen
        {
            case "Rib Cage":
                Debug.Log("Rib Cage");
                // A fixed position in region's arrays identifies each part, so any reordering
                // there must be mirrored in every case of this switch.
                if (region.AbdomenBottomButtonState[23]) //Rib Cage
                {
                    // The opposite flag is cleared first so only one of the part's two Update
                    // blocks runs. If the part was partway back, it turns around from where it is
                    // without a jump.
                    MoveRibCageBack = false;
                    MoveRibCage = true;
                    // Only the out path checks entry 25; a back move never involves button 25.
                    if (region.AbdomenBottomButtonState[25])
                    {
                        // Runs every listener registered on button 25, as a click would.
                        // UnityEvent.Invoke does not check whether the button is interactable. The
                        // flags above are already set, so any listener that reads them sees this
                        // part heading out.
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    // Off sends the part back toward its resting marker and touches no other
                    // button.
                    MoveRibCage = false;
                    MoveRibCageBack = true;
                }
                break;
            case "Small Intestine":
                // Logs the part's name on each click in either direction.
                Debug.Log("Small intestine");
                if (region.AbdomenBottomButtonState[12]) //Small Intestine
                {
                    MoveSmallIntestineBack = false;
                    MoveSmallIntestine = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveSmallIntestine = false;
                    MoveSmallIntestineBack = true;
                }
                break;
            case "Shaved Abdomen":
                Debug.Log("Shaved Abdomen");
                // Shaved abdomen is the only case that reads entry 25 for its own direction and
                // the only out path that does not invoke button 25.
                if (region.AbdomenBottomButtonState[25])
                {
                    MoveShavedAbdomenBack = false;
                    MoveShavedAbdomen = true;
                    // Called after both flags are set, so this part is already marked to move out
                    // when region's code runs.
                    region.ShavedClear();
                }
                else
                {
                    MoveShavedAbdomen = false;
                    MoveShavedAbdomenBack = true;
                }
                break;
            case "Superficial Muscles":
                // Entry 24 drives the superficial muscles. This case logs nothing but otherwise
                // follows the same steps as its neighbours.
                if (region.AbdomenBottomButtonState[24]) //Superficial Muscles
                {
                    MoveSuperficialMusclesBack = false;
                    MoveSuperficialMuscles = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        // The same button 25 invoke as in the other cases, made only when entry 25
                        // is on at this moment.
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveSuperficialMuscles = false;
                    MoveSuperficialMusclesBack = true;
                }
                break;
            case "Inguinal Ligament":
                Debug.Log("Inguinal Ligament");
                // Entry 22 drives the inguinal ligament.
                if (region.AbdomenBottomButtonState[22]) //Inguinal Ligament
                {
                    MoveInguinalLigamentBack = false;
                    MoveInguinalLigament = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveInguinalLigament = false;
                    MoveInguinalLigamentBack = true;
                }
                break;
            case "Cecum":
                Debug.Log("Cecum");
                // Entry 17 drives the cecum only, not the sectioned cecum.
                if (region.AbdomenBottomButtonState[17]) //Cecum
                {
                    MoveCecumBack = false;
                    MoveCecum = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveCecum = false;
                    MoveCecumBack = true;
                }
                break;
            case "Vulva":
                Debug.Log("Vulva");
                // Entry 27 drives the vulva.
                if (region.AbdomenBottomButtonState[27]) //Vulva
                {
                    MoveVulvaBack = false;
                    MoveVulva = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveVulva = false;
                    MoveVulvaBack = true;
                }
                break;
            case "Esophagus":
                Debug.Log("Esophagus");
                // Entry 14 drives the esophagus.
                if (region.AbdomenBottomButtonState[14]) //Esophagus
                {
                    MoveEsophagusBack = false;
                    MoveEsophagus = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveEsophagus = false;
                    MoveEsophagusBack = true;
                }
                break;
            case "Pelvis":
                Debug.Log("Pelvis");
                // Entry 21 drives the pelvis.
                if (region.AbdomenBottomButtonState[21]) //Pelvis
                {
                    MovePelvisBack = false;
                    MovePelvis = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MovePelvis = false;
                    MovePelvisBack = true;
                }
                break;
            case "Ascending Colon":
                Debug.Log("Ascending Colon");
                // Entry 18 drives the ascending colon.
                if (region.AbdomenBottomButtonState[18]) //Ascending Colon
                {
                    MoveAscendingColonBack = false;
                    MoveAscendingColon = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveAscendingColon = false;
                    MoveAscendingColonBack = true;
                }
                break;
            case "Scent Gland":
                Debug.Log("Scent Gland");
                // Entry 28 drives the scent gland.
                if (region.AbdomenBottomButtonState[28]) //Scent Gland
                {
                    MoveScentGlandBack = false;
                    MoveScentGland = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveScentGland = false;
                    MoveScentGlandBack = true;
                }
                break;
            // The label is the short name "Gall", so the button object must be named exactly that;
            // the logged text is longer than the label.
            case "Gall": //Gallblader
                Debug.Log("Gall Bladder");
                // Entry 15 drives the gall bladder.
                if (region.AbdomenBottomButtonState[15])
                {
                    MoveGallBladderBack = false;
                    MoveGallBladder = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveGallBladder = false;
                    MoveGallBladderBack = true;
                }
                break;
            case "Anus":
                Debug.Log("Anus");
                if (region.AbdomenBottomButtonState[26])
                {
                    MoveAnusBack = false;
                    MoveAnus = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveAnus = false;
                    MoveAnusBack = true;
                }
                break;
            // The label is the short name "Sectioned Cec"; the button object must carry that exact
            // name.
            case "Sectioned Cec":
                Debug.Log("Sectioned Cecum");
                // Entry 16 drives the sectioned cecum.
                if (region.AbdomenBottomButtonState[16])
                {
                    MoveSectionedCecumBack = false;
                    MoveSectionedCecum = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveSectionedCecum = false;
                    MoveSectionedCecumBack = true;
                }
                break;
            case "Liver":
                Debug.Log("Liver");
                // Entry 19 drives the liver.
                if (region.AbdomenBottomButtonState[19])
                {
                    MoveLiverBack = false;
                    MoveLiver = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveLiver = false;
                    MoveLiverBack = true;
                }
                break;
            // This label drives the MoveDia pair, which moves DiaphragmSect.
            case "Sectioned Diaphragm":
                Debug.Log("Sectioned Diaphragm");
                // Entry 20 holds the diaphragm button's state.
                if (region.AbdomenBottomButtonState[20])
                {
                    MoveDiaBack = false;
                    MoveDia = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveDia = false;
                    MoveDiaBack = true;
                }
                break;
            case "Stomach":
                Debug.Log("Stomach");
                // Entry 13 drives the stomach.
                if (region.AbdomenBottomButtonState[13])
                {
                    MoveStomachBack = false;
                    MoveStomach = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveStomach = false;
                    MoveStomachBack = true;
                }
                break;
            case "Portal Vein":
                Debug.Log("Portal Vein");
                // Entry 11 drives the portal vein.
                if (region.AbdomenBottomButtonState[11])
                {
                    MovePortalVeinBack = false;
                    MovePortalVein = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MovePortalVein = false;
                    MovePortalVeinBack = true;
                }
                break;
            case "Celiac Artery":
                Debug.Log("Celiac Artery");
                // Entry 10 drives the celiac artery.
                if (region.AbdomenBottomButtonState[10])
                {
                    MoveCeliacArteryBack = false;
                    MoveCeliacArtery = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveCeliacArtery = false;
                    MoveCeliacArteryBack = true;
                }
                break;
            case "Pancreas":
                Debug.Log("Pancreas");
                // Entry 9 drives the pancreas.
                if (region.AbdomenBottomButtonState[9])
                {
                    MovePancreasBack = false;
                    MovePancreas = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MovePancreas = false;
                    MovePancreasBack = true;
                }
                break;
            case "Descending Colon":
                Debug.Log("Descending Colon");
                // Entry 8 drives the DescendingColon through the MoveDescColon pair.
                if (region.AbdomenBottomButtonState[8])
                {
                    MoveDescColonBack = false;
                    MoveDescColon = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveDescColon = false;
                    MoveDescColonBack = true;
                }
                break;
            case "Bladder":
                Debug.Log("Bladder");
                // Entry 7 drives the bladder.
                if (region.AbdomenBottomButtonState[7])
                {
                    MoveBladderBack = false;
                    MoveBladder = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveBladder = false;
                    MoveBladderBack = true;
                }
                break;
            case "Reproductive System":
                Debug.Log("Reproductive System");
                // Entry 6 drives ReproductiveSys through the MoveRepro pair.
                if (region.AbdomenBottomButtonState[6])
                {
                    MoveReproBack = false;
                    MoveRepro = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveRepro = false;
                    MoveReproBack = true;
                }
                break;
            case "Kidney":
                Debug.Log("Kidney");
                // Entry 5 drives the kidney.
                if (region.AbdomenBottomButtonState[5])
                {
                    MoveKidneyBack = false;
                    MoveKidney = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveKidney = false;
                    MoveKidneyBack = true;
                }
                break;
            case "Rectum":
                Debug.Log("Rectum");
                // Entry 4 drives the rectum.
                if (region.AbdomenBottomButtonState[4])
                {
                    MoveRectumBack = false;
                    MoveRectum = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveRectum = false;
                    MoveRectumBack = true;
                }
                break;
            case "Lung":
                Debug.Log("Lung");
                // Entry 3 drives the lung.
                if (region.AbdomenBottomButtonState[3])
                {
                    MoveLungBack = false;
                    MoveLung = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveLung = false;
                    MoveLungBack = true;
                }
                break;
            case "Circulatory System":
                Debug.Log("Circulatory System");
                // Entry 2 drives the circulatory system.
                if (region.AbdomenBottomButtonState[2])
                {
                    MoveCirculatoryBack = false;
                    MoveCirculatory = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveCirculatory = false;
                    MoveCirculatoryBack = true;
                }
                break;
            case "Abdominal Cavity":
                Debug.Log("Abdominal Cavity");
                // Each of the three cavity buttons moves all three pieces, but this case reads
                // only entry 1. If the three entries disagree, the pieces still move as one, in
                // the direction of whichever button was clicked last.
                if (region.AbdomenBottomButtonState[1])
                {
                    // The pieces' back flags are cleared before their out flags are set, so a
                    // cavity that was on its way back turns around as a whole.
                    MoveAbdominalBack = false;
                    MoveAbdominal = true;
                    MoveAbdominalBack_1 = false;
                    MoveAbdominal_1 = true;
                    MoveAbdominalBack_2 = false;
                    MoveAbdominal_2 = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    // All three pieces are sent back together, so none is left out while the
                    // others return.
                    MoveAbdominal = false;
                    MoveAbdominalBack = true;
                    MoveAbdominal_1 = false;
                    MoveAbdominalBack_1 = true;
                    MoveAbdominal_2 = false;
                    MoveAbdominalBack_2 = true;
                }
                break;
            case "Abdominal Cavity (1)":
                Debug.Log("Abdominal Cavity");
                // Entry 29 decides the direction for this button, which moves the same three
                // pieces as the "Abdominal Cavity" case.
                if (region.AbdomenBottomButtonState[29])
                {
                    MoveAbdominalBack_1 = false;
                    MoveAbdominal_1 = true;
                    MoveAbdominalBack = false;
                    MoveAbdominal = true;
                    MoveAbdominalBack_2 = false;
                    MoveAbdominal_2 = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    // The back path again covers all three pieces, matching the out path above.
                    MoveAbdominal_1 = false;
                    MoveAbdominalBack_1 = true;
                    MoveAbdominal = false;
                    MoveAbdominalBack = true;
                    MoveAbdominal_2 = false;
                    MoveAbdominalBack_2 = true;
                }
                break;
            case "Abdominal Cavity (2)":
                Debug.Log("Abdominal Cavity");
                // Entry 30 decides the direction for this button; the effect on the three pieces
                // is the same as in the other two cavity cases.
                if (region.AbdomenBottomButtonState[30])
                {
                    MoveAbdominalBack_2 = false;
                    MoveAbdominal_2 = true;
                    MoveAbdominalBack = false;
                    MoveAbdominal = true;
                    MoveAbdominalBack_1 = false;
                    MoveAbdominal_1 = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    // All three cavity pieces head back, whichever of the three buttons was
                    // pressed.
                    MoveAbdominal_2 = false;
                    MoveAbdominalBack_2 = true;
                    MoveAbdominal = false;
                    MoveAbdominalBack = true;
                    MoveAbdominal_1 = false;
                    MoveAbdominalBack_1 = true;
                }
                break;
            case "Skeleton":
                Debug.Log("Skeleton");
                // Entry 0 drives the skeleton.
                if (region.AbdomenBottomButtonState[0])
                {
                    MoveSkeletonBack = false;
                    MoveSkeleton = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        // As in the other out paths, button 25 is invoked only when entry 25 is on
                        // at this moment.
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    // Skeleton back toward SkeletonOrigPos, with no button 25 check on this path.
                    MoveSkeleton = false;
                    MoveSkeletonBack = true;
                }
                break;
        }
    }
}
