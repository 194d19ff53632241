using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slides each organ or structure of the abdomen model between its resting marker and its display
/// marker. Each part has a pair of flags: the first moves it toward its display marker and the
/// "Back" flag moves it toward its resting marker. MoveToggle sets the flags, Update does the
/// motion, and each block clears its own flag when it arrives. Every GameObject field must be
/// assigned in the Inspector, because Start and Update dereference all of them without checks.
/// </summary>
public class BottomPanelAbdomen : MonoBehaviour
{
    public GameObject ScentGland, Vulva, Anus, ShavedAbdomen, DiaphragmSect, SuperficialMuscles, RibCage, InguinalLigament, Pelvis,
        Liver, AscendingColon, Cecum, SectionedCecum, GallBladder, Esophagus, Stomach, SmallIntestine, PortalVein, CeliacArtery, Pancreas,
        DescendingColon, Bladder, ReproductiveSys, Kidney, Rectum, Lung, Circulatory, Abdominal, Abdominal_1, Abdominal_2, Skeleton;

    /// <summary>
    /// Only the world position of each marker is read, never its rotation or scale. Moving a marker
    /// in the scene changes where its part rests or where it is displayed, with no code change.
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
    /// These are public so other components can start or stop a motion directly. Having both flags
    /// of a pair true at once makes both blocks pull the part in the same frame. MoveToggle always
    /// clears the opposite flag before setting one.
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
    /// Only AbdomenBottomButtonState, AbdomenBottomPanelButtons and ShavedClear are used from this
    /// reference. Indexes up to 30 are read, so both arrays need at least 31 entries.
    /// </summary>
    public Region region;
    /// <summary>
    /// One value is shared by every block in Update rather than one per part. Each running block
    /// compares against whatever the block before it stored in the same frame, or against its own
    /// value from the previous frame when it is the only one running.
    /// </summary>
    private float moveBtnsTempPos;
    /// <summary>
    /// This is the fraction of the remaining gap covered per second, used as the Lerp factor. For
    /// example, 5 at a 0.02 s frame gives t = 0.1, so each frame covers 10% of what is left and
    /// about 65% of the distance is covered after 10 frames (1 - 0.9^10). At a 0.2 s frame the same
    /// speed gives t = 1.0, which jumps straight to the target. With 0, the part does not move at
    /// all, and the stop check then snaps it on the second frame.
    /// </summary>
    public float moveSpeed;

    /// <summary>
    /// Puts the model in its closed layout: no motion pending and every part on its resting marker.
    /// An unassigned field throws here, and every assignment after it in this method is skipped for
    /// that run.
    /// </summary>
    private void Start()
    {
        // Clearing the flags here overrides any value ticked in the Inspector, so no part starts
        // moving on load.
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

        // Parts are snapped to their resting markers instead of trusting their scene placement.
        // This keeps the "Back" targets and the starting layout identical.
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
        // Abdominal, Abdominal_1 and Abdominal_2 are three separate objects, but MoveToggle always
        // drives them together.
        Abdominal.transform.position = AbdominalOrigPos.transform.position;
        Skeleton.transform.position = SkeletonOrigPos.transform.position;
        Abdominal_1.transform.position = AbdominalOrigPos_1.transform.position;
        Abdominal_2.transform.position = AbdominalOrigPos_2.transform.position;
    }

    /// <summary>
    /// Each part is handled by two blocks of the same shape: one toward its display marker and one
    /// back to its resting marker. Block order only matters through the shared moveBtnsTempPos
    /// value.
    /// </summary>
    private void Update()
    {
        // Forward motion for the scent gland. The block structure described here is repeated for
        // every part below.
        if (MoveScentGland)
        {
            // This is an exponential ease-out: the step shrinks each frame and the part never
            // lands on the target by interpolation alone, so the check below ends the motion.
            // Position is set in world space.
            ScentGland.transform.position = Vector3.Lerp(ScentGland.transform.position, ScentGlandPos.transform.position, moveSpeed * Time.deltaTime);
            // This stop test compares local x with the previous stored x using exact float
            // equality. It passes once a frame changes nothing in x, which happens when the step
            // has become smaller than float rounding at that magnitude. If the part moves only
            // along y or z, x never changes, so the test passes on the second frame and the part
            // jumps to its target early.
            if (ScentGland.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveScentGland = false;
                // Snapping removes the last sub-rounding gap, so the part ends exactly on the
                // marker.
                ScentGland.transform.position = ScentGlandPos.transform.position;
                // This sentinel lies far outside any local x in the scene. Because of that, the
                // next block that reads it cannot match on its first frame and stop immediately.
                moveBtnsTempPos = -1000000000;
            }
            // The flag is checked again so a block that has just finished keeps the sentinel
            // instead of storing its own final x.
            if (MoveScentGland)
                moveBtnsTempPos = ScentGland.transform.localPosition.x;
        }
        // Return motion for the scent gland, using the same stop rule toward the resting marker.
        if (MoveScentGlandBack)
        {
            ScentGland.transform.position = Vector3.Lerp(ScentGland.transform.position, ScentGlandOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ScentGland.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveScentGlandBack = false;
                ScentGland.transform.position = ScentGlandOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveScentGlandBack)
                moveBtnsTempPos = ScentGland.transform.localPosition.x;
        }

        // Rib cage out. When several parts move at once, this block compares against the value the
        // scent gland block stored earlier in this same frame.
        if (MoveRibCage)
        {
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCagePos.transform.position, moveSpeed * Time.deltaTime);
            if (RibCage.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveRibCage = false;
                RibCage.transform.position = RibCagePos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveRibCage)
                moveBtnsTempPos = RibCage.transform.localPosition.x;
        }
        // Rib cage back to rest.
        if (MoveRibCageBack)
        {
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCageOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (RibCage.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveRibCageBack = false;
                RibCage.transform.position = RibCageOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveRibCageBack)
                moveBtnsTempPos = RibCage.transform.localPosition.x;
        }

        // Vulva out.
        if (MoveVulva)
        {
            Vulva.transform.position = Vector3.Lerp(Vulva.transform.position, VulvaPos.transform.position, moveSpeed * Time.deltaTime);
            if (Vulva.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveVulva = false;
                Vulva.transform.position = VulvaPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveVulva)
                moveBtnsTempPos = Vulva.transform.localPosition.x;
        }
        // Vulva back to rest.
        if (MoveVulvaBack)
        {
            Vulva.transform.position = Vector3.Lerp(Vulva.transform.position, VulvaOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Vulva.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveVulvaBack = false;
                Vulva.transform.position = VulvaOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveVulvaBack)
                moveBtnsTempPos = Vulva.transform.localPosition.x;
        }

        // Anus out.
        if (MoveAnus)
        {
            Anus.transform.position = Vector3.Lerp(Anus.transform.position, AnusPos.transform.position, moveSpeed * Time.deltaTime);
            if (Anus.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAnus = false;
                Anus.transform.position = AnusPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAnus)
                moveBtnsTempPos = Anus.transform.localPosition.x;
        }
        // Anus back to rest.
        if (MoveAnusBack)
        {
            Anus.transform.position = Vector3.Lerp(Anus.transform.position, AnusOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Anus.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAnusBack = false;
                Anus.transform.position = AnusOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAnusBack)
                moveBtnsTempPos = Anus.transform.localPosition.x;
        }

        //Shaved Abdomen
        if (MoveShavedAbdomen)
        {
            // Moving this layer out is what ShavedClear accompanies in MoveToggle. The other
            // buttons close it through button 25.
            ShavedAbdomen.transform.position = Vector3.Lerp(ShavedAbdomen.transform.position, ShavedAbdomenPos.transform.position, moveSpeed * Time.deltaTime);
            if (ShavedAbdomen.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveShavedAbdomen = false;
                ShavedAbdomen.transform.position = ShavedAbdomenPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveShavedAbdomen)
                moveBtnsTempPos = ShavedAbdomen.transform.localPosition.x;
        }
        if (MoveShavedAbdomenBack)
        {
            // The shaved layer returns here when button 25 is toggled off, including when another
            // part's button triggers it.
            ShavedAbdomen.transform.position = Vector3.Lerp(ShavedAbdomen.transform.position, ShavedAbdomenOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ShavedAbdomen.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveShavedAbdomenBack = false;
                ShavedAbdomen.transform.position = ShavedAbdomenOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveShavedAbdomenBack)
                moveBtnsTempPos = ShavedAbdomen.transform.localPosition.x;
        }

        //Superficial Muscles
        if (MoveSuperficialMuscles)
        {
            // Superficial muscles out.
            SuperficialMuscles.transform.position = Vector3.Lerp(SuperficialMuscles.transform.position, SuperficialMusclesPos.transform.position, moveSpeed * Time.deltaTime);
            if (SuperficialMuscles.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSuperficialMuscles = false;
                SuperficialMuscles.transform.position = SuperficialMusclesPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSuperficialMuscles)
                moveBtnsTempPos = SuperficialMuscles.transform.localPosition.x;
        }
        if (MoveSuperficialMusclesBack)
        {
            // Superficial muscles back to rest.
            SuperficialMuscles.transform.position = Vector3.Lerp(SuperficialMuscles.transform.position, SuperficialMusclesOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (SuperficialMuscles.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSuperficialMusclesBack = false;
                SuperficialMuscles.transform.position = SuperficialMusclesOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSuperficialMusclesBack)
                moveBtnsTempPos = SuperficialMuscles.transform.localPosition.x;
        }

        //Inguinal Ligament
        if (MoveInguinalLigament)
        {
            // Inguinal ligament out.
            InguinalLigament.transform.position = Vector3.Lerp(InguinalLigament.transform.position, InguinalLigamentPos.transform.position, moveSpeed * Time.deltaTime);
            if (InguinalLigament.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveInguinalLigament = false;
                InguinalLigament.transform.position = InguinalLigamentPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveInguinalLigament)
                moveBtnsTempPos = InguinalLigament.transform.localPosition.x;
        }
        if (MoveInguinalLigamentBack)
        {
            // Inguinal ligament back to rest.
            InguinalLigament.transform.position = Vector3.Lerp(InguinalLigament.transform.position, InguinalLigamentOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (InguinalLigament.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveInguinalLigamentBack = false;
                InguinalLigament.transform.position = InguinalLigamentOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveInguinalLigamentBack)
                moveBtnsTempPos = InguinalLigament.transform.localPosition.x;
        }

        //Pelvis
        if (MovePelvis)
        {
            // Pelvis out.
            Pelvis.transform.position = Vector3.Lerp(Pelvis.transform.position, PelvisPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pelvis.transform.localPosition.x == moveBtnsTempPos)
            {
                MovePelvis = false;
                Pelvis.transform.position = PelvisPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MovePelvis)
                moveBtnsTempPos = Pelvis.transform.localPosition.x;
        }
        if (MovePelvisBack)
        {
            // Pelvis back to rest.
            Pelvis.transform.position = Vector3.Lerp(Pelvis.transform.position, PelvisOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pelvis.transform.localPosition.x == moveBtnsTempPos)
            {
                MovePelvisBack = false;
                Pelvis.transform.position = PelvisOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MovePelvisBack)
                moveBtnsTempPos = Pelvis.transform.localPosition.x;
        }

        //Ascending Colon
        if (MoveAscendingColon)
        {
            // Ascending colon out.
            AscendingColon.transform.position = Vector3.Lerp(AscendingColon.transform.position, AscendingColonPos.transform.position, moveSpeed * Time.deltaTime);
            if (AscendingColon.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAscendingColon = false;
                AscendingColon.transform.position = AscendingColonPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAscendingColon)
                moveBtnsTempPos = AscendingColon.transform.localPosition.x;
        }
        if (MoveAscendingColonBack)
        {
            // Ascending colon back to rest.
            AscendingColon.transform.position = Vector3.Lerp(AscendingColon.transform.position, AscendingColonOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (AscendingColon.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAscendingColonBack = false;
                AscendingColon.transform.position = AscendingColonOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAscendingColonBack)
                moveBtnsTempPos = AscendingColon.transform.localPosition.x;
        }

        //Cecum
        if (MoveCecum)
        {
            // Cecum out. This is a separate object from SectionedCecum, and each has its own
            // button.
            Cecum.transform.position = Vector3.Lerp(Cecum.transform.position, CecumPos.transform.position, moveSpeed * Time.deltaTime);
            if (Cecum.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveCecum = false;
                Cecum.transform.position = CecumPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveCecum)
                moveBtnsTempPos = Cecum.transform.localPosition.x;
        }
        if (MoveCecumBack)
        {
            // Cecum back to rest.
            Cecum.transform.position = Vector3.Lerp(Cecum.transform.position, CecumOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Cecum.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveCecumBack = false;
                Cecum.transform.position = CecumOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveCecumBack)
                moveBtnsTempPos = Cecum.transform.localPosition.x;
        }

        //SectionedCecum
        if (MoveSectionedCecum)
        {
            // Sectioned cecum out.
            SectionedCecum.transform.position = Vector3.Lerp(SectionedCecum.transform.position, SectionedCecumPos.transform.position, moveSpeed * Time.deltaTime);
            if (SectionedCecum.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSectionedCecum = false;
                SectionedCecum.transform.position = SectionedCecumPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSectionedCecum)
                moveBtnsTempPos = SectionedCecum.transform.localPosition.x;
        }
        if (MoveSectionedCecumBack)
        {
            // Sectioned cecum back to rest.
            SectionedCecum.transform.position = Vector3.Lerp(SectionedCecum.transform.position, SectionedCecumOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (SectionedCecum.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSectionedCecumBack = false;
                SectionedCecum.transform.position = SectionedCecumOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSectionedCecumBack)
                moveBtnsTempPos = SectionedCecum.transform.localPosition.x;
        }

        //Gall Bladder
        if (MoveGallBladder)
        {
            // Gall bladder out.
            GallBladder.transform.position = Vector3.Lerp(GallBladder.transform.position, GallBladderPos.transform.position, moveSpeed * Time.deltaTime);
            if (GallBladder.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveGallBladder = false;
                GallBladder.transform.position = GallBladderPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveGallBladder)
                moveBtnsTempPos = GallBladder.transform.localPosition.x;
        }
        if (MoveGallBladderBack)
        {
            // Gall bladder back to rest.
            GallBladder.transform.position = Vector3.Lerp(GallBladder.transform.position, GallBladderOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (GallBladder.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveGallBladderBack = false;
                GallBladder.transform.position = GallBladderOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveGallBladderBack)
                moveBtnsTempPos = GallBladder.transform.localPosition.x;
        }

        //Esophagus
        if (MoveEsophagus)
        {
            // Esophagus out.
            Esophagus.transform.position = Vector3.Lerp(Esophagus.transform.position, EsophagusPos.transform.position, moveSpeed * Time.deltaTime);
            if (Esophagus.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveEsophagus = false;
                Esophagus.transform.position = EsophagusPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveEsophagus)
                moveBtnsTempPos = Esophagus.transform.localPosition.x;
        }
        if (MoveEsophagusBack)
        {
            // Esophagus back to rest.
            Esophagus.transform.position = Vector3.Lerp(Esophagus.transform.position, EsophagusOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Esophagus.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveEsophagusBack = false;
                Esophagus.transform.position = EsophagusOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveEsophagusBack)
                moveBtnsTempPos = Esophagus.transform.localPosition.x;
        }

        //Liver
        if (MoveLiver)
        {
            // Liver out.
            Liver.transform.position = Vector3.Lerp(Liver.transform.position, LiverPos.transform.position, moveSpeed * Time.deltaTime);
            if (Liver.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveLiver = false;
                Liver.transform.position = LiverPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveLiver)
                moveBtnsTempPos = Liver.transform.localPosition.x;
        }
        if (MoveLiverBack)
        {
            // Liver back to rest.
            Liver.transform.position = Vector3.Lerp(Liver.transform.position, LiverOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Liver.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveLiverBack = false;
                Liver.transform.position = LiverOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveLiverBack)
                moveBtnsTempPos = Liver.transform.localPosition.x;
        }

        //Diaphragm Sect
        if (MoveDia)
        {
            // Diaphragm section out. Its flags are named MoveDia and MoveDiaBack, not after the
            // field.
            DiaphragmSect.transform.position = Vector3.Lerp(DiaphragmSect.transform.position, DiaphragmSectPos.transform.position, moveSpeed * Time.deltaTime);
            if (DiaphragmSect.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveDia = false;
                DiaphragmSect.transform.position =DiaphragmSectPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveDia)
                moveBtnsTempPos = DiaphragmSect.transform.localPosition.x;
        }
        if (MoveDiaBack)
        {
            // Diaphragm section back to rest.
            DiaphragmSect.transform.position = Vector3.Lerp(DiaphragmSect.transform.position, DiaphragmSectOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (DiaphragmSect.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveDiaBack = false;
                DiaphragmSect.transform.position = DiaphragmSectOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveDiaBack)
                moveBtnsTempPos = DiaphragmSect.transform.localPosition.x;
        }

        //Stomach
        if (MoveStomach)
        {
            // Stomach out.
            Stomach.transform.position = Vector3.Lerp(Stomach.transform.position, StomachPos.transform.position, moveSpeed * Time.deltaTime);
            if (Stomach.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveStomach = false;
                Stomach.transform.position = StomachPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveStomach)
                moveBtnsTempPos = Stomach.transform.localPosition.x;
        }
        if (MoveStomachBack)
        {
            // Stomach back to rest.
            Stomach.transform.position = Vector3.Lerp(Stomach.transform.position, StomachOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Stomach.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveStomachBack = false;
                Stomach.transform.position = StomachOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveStomachBack)
                moveBtnsTempPos = Stomach.transform.localPosition.x;
        }

        //Small Intestine
        if (MoveSmallIntestine)
        {
            // Small intestine out.
            SmallIntestine.transform.position = Vector3.Lerp(SmallIntestine.transform.position, SmallIntestinePos.transform.position, moveSpeed * Time.deltaTime);
            if (SmallIntestine.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSmallIntestine = false;
                SmallIntestine.transform.position = SmallIntestinePos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSmallIntestine)
                moveBtnsTempPos = SmallIntestine.transform.localPosition.x;
        }
        if (MoveSmallIntestineBack)
        {
            // Small intestine back to rest.
            SmallIntestine.transform.position = Vector3.Lerp(SmallIntestine.transform.position, SmallIntestineOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (SmallIntestine.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSmallIntestineBack = false;
                SmallIntestine.transform.position = SmallIntestineOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSmallIntestineBack)
                moveBtnsTempPos = SmallIntestine.transform.localPosition.x;
        }

        //Portal Vein
        if (MovePortalVein)
        {
            // Portal vein out.
            PortalVein.transform.position = Vector3.Lerp(PortalVein.transform.position, PortalVeinPos.transform.position, moveSpeed * Time.deltaTime);
            if (PortalVein.transform.localPosition.x == moveBtnsTempPos)
            {
                MovePortalVein = false;
                PortalVein.transform.position = PortalVeinPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MovePortalVein)
                moveBtnsTempPos = PortalVein.transform.localPosition.x;
        }
        if (MovePortalVeinBack)
        {
            // Portal vein back to rest.
            PortalVein.transform.position = Vector3.Lerp(PortalVein.transform.position, PortalVeinOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (PortalVein.transform.localPosition.x == moveBtnsTempPos)
            {
                MovePortalVeinBack = false;
                PortalVein.transform.position = PortalVeinOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MovePortalVeinBack)
                moveBtnsTempPos = PortalVein.transform.localPosition.x;
        }

        //Celiac Artery
        if (MoveCeliacArtery)
        {
            // Celiac artery out.
            CeliacArtery.transform.position = Vector3.Lerp(CeliacArtery.transform.position, CeliacArteryPos.transform.position, moveSpeed * Time.deltaTime);
            if (CeliacArtery.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveCeliacArtery = false;
                CeliacArtery.transform.position = CeliacArteryPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveCeliacArtery)
                moveBtnsTempPos = CeliacArtery.transform.localPosition.x;
        }
        if (MoveCeliacArteryBack)
        {
            // Celiac artery back to rest.
            CeliacArtery.transform.position = Vector3.Lerp(CeliacArtery.transform.position, CeliacArteryOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (CeliacArtery.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveCeliacArteryBack = false;
                CeliacArtery.transform.position = CeliacArteryOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveCeliacArteryBack)
                moveBtnsTempPos = CeliacArtery.transform.localPosition.x;
        }

        //Pancreas
        if (MovePancreas)
        {
            // Pancreas out.
            Pancreas.transform.position = Vector3.Lerp(Pancreas.transform.position, PancreasPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pancreas.transform.localPosition.x == moveBtnsTempPos)
            {
                MovePancreas = false;
                Pancreas.transform.position = PancreasPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MovePancreas)
                moveBtnsTempPos = Pancreas.transform.localPosition.x;
        }
        if (MovePancreasBack)
        {
            // Pancreas back to rest.
            Pancreas.transform.position = Vector3.Lerp(Pancreas.transform.position, PancreasOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Pancreas.transform.localPosition.x == moveBtnsTempPos)
            {
                MovePancreasBack = false;
                Pancreas.transform.position = PancreasOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MovePancreasBack)
                moveBtnsTempPos = Pancreas.transform.localPosition.x;
        }

        //Descending Colon
        if (MoveDescColon)
        {
            // Descending colon out. Its flags are named MoveDescColon and MoveDescColonBack.
            DescendingColon.transform.position = Vector3.Lerp(DescendingColon.transform.position, DescendingColonPos.transform.position, moveSpeed * Time.deltaTime);
            if (DescendingColon.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveDescColon = false;
                DescendingColon.transform.position = DescendingColonPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveDescColon)
                moveBtnsTempPos = DescendingColon.transform.localPosition.x;
        }
        if (MoveDescColonBack)
        {
            // Descending colon back to rest.
            DescendingColon.transform.position = Vector3.Lerp(DescendingColon.transform.position, DescendingColonOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (DescendingColon.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveDescColonBack = false;
                DescendingColon.transform.position = DescendingColonOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveDescColonBack)
                moveBtnsTempPos = DescendingColon.transform.localPosition.x;
        }

        //Bladder
        if (MoveBladder)
        {
            // Bladder out.
            Bladder.transform.position = Vector3.Lerp(Bladder.transform.position, BladderPos.transform.position, moveSpeed * Time.deltaTime);
            if (Bladder.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveBladder = false;
                Bladder.transform.position = BladderPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveBladder)
                moveBtnsTempPos = Bladder.transform.localPosition.x;
        }
        if (MoveBladderBack)
        {
            // Bladder back to rest.
            Bladder.transform.position = Vector3.Lerp(Bladder.transform.position, BladderOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Bladder.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveBladderBack = false;
                Bladder.transform.position = BladderOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveBladderBack)
                moveBtnsTempPos = Bladder.transform.localPosition.x;
        }

        //ReproductiveSys
        if (MoveRepro)
        {
            // Reproductive system out. Its flags are named MoveRepro and MoveReproBack.
            ReproductiveSys.transform.position = Vector3.Lerp(ReproductiveSys.transform.position, ReproductiveSysPos.transform.position, moveSpeed * Time.deltaTime);
            if (ReproductiveSys.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveRepro = false;
                ReproductiveSys.transform.position = ReproductiveSysPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveRepro)
                moveBtnsTempPos = ReproductiveSys.transform.localPosition.x;
        }
        if (MoveReproBack)
        {
            // Reproductive system back to rest.
            ReproductiveSys.transform.position = Vector3.Lerp(ReproductiveSys.transform.position, ReproductiveSysOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ReproductiveSys.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveReproBack = false;
                ReproductiveSys.transform.position = ReproductiveSysOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveReproBack)
                moveBtnsTempPos = ReproductiveSys.transform.localPosition.x;
        }

        //KidneyReg
        if (MoveKidney)
        {
            // Kidney out.
            Kidney.transform.position = Vector3.Lerp(Kidney.transform.position, KidneyPos.transform.position, moveSpeed * Time.deltaTime);
            if (Kidney.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveKidney = false;
                Kidney.transform.position = KidneyPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveKidney)
                moveBtnsTempPos = Kidney.transform.localPosition.x;
        }
        if (MoveKidneyBack)
        {
            // Kidney back to rest.
            Kidney.transform.position = Vector3.Lerp(Kidney.transform.position, KidneyOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Kidney.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveKidneyBack = false;
                Kidney.transform.position = KidneyOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveKidneyBack)
                moveBtnsTempPos = Kidney.transform.localPosition.x;
        }

        //RectumReg
        if (MoveRectum)
        {
            // Rectum out.
            Rectum.transform.position = Vector3.Lerp(Rectum.transform.position, RectumPos.transform.position, moveSpeed * Time.deltaTime);
            if (Rectum.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveRectum = false;
                Rectum.transform.position = RectumPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveRectum)
                moveBtnsTempPos = Rectum.transform.localPosition.x;
        }
        if (MoveRectumBack)
        {
            // Rectum back to rest.
            Rectum.transform.position = Vector3.Lerp(Rectum.transform.position, RectumOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Rectum.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveRectumBack = false;
                Rectum.transform.position = RectumOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveRectumBack)
                moveBtnsTempPos = Rectum.transform.localPosition.x;
        }

        //Lung
        if (MoveLung)
        {
            // Lung out.
            Lung.transform.position = Vector3.Lerp(Lung.transform.position, LungPos.transform.position, moveSpeed * Time.deltaTime);
            if (Lung.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveLung = false;
                Lung.transform.position = LungPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveLung)
                moveBtnsTempPos = Lung.transform.localPosition.x;
        }
        if (MoveLungBack)
        {
            // Lung back to rest.
            Lung.transform.position = Vector3.Lerp(Lung.transform.position, LungOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Lung.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveLungBack = false;
                Lung.transform.position = LungOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveLungBack)
                moveBtnsTempPos = Lung.transform.localPosition.x;
        }

        //Circulatory
        if (MoveCirculatory)
        {
            // Circulatory system out.
            Circulatory.transform.position = Vector3.Lerp(Circulatory.transform.position, CirculatoryPos.transform.position, moveSpeed * Time.deltaTime);
            if (Circulatory.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveCirculatory = false;
                Circulatory.transform.position = CirculatoryPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveCirculatory)
                moveBtnsTempPos = Circulatory.transform.localPosition.x;
        }
        if (MoveCirculatoryBack)
        {
            // Circulatory system back to rest.
            Circulatory.transform.position = Vector3.Lerp(Circulatory.transform.position, CirculatoryOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Circulatory.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveCirculatoryBack = false;
                Circulatory.transform.position = CirculatoryOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveCirculatoryBack)
                moveBtnsTempPos = Circulatory.transform.localPosition.x;
        }

        //Abdominal Cavity
        if (MoveAbdominal)
        {
            // This is the first of the three cavity pieces. All three are started together, so in
            // one frame this block and the next two compare against each other's stored x through
            // the shared value.
            Abdominal.transform.position = Vector3.Lerp(Abdominal.transform.position, AbdominalPos.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAbdominal = false;
                Abdominal.transform.position = AbdominalPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAbdominal)
                moveBtnsTempPos = Abdominal.transform.localPosition.x;
        }
        if (MoveAbdominalBack)
        {
            // First cavity piece back to rest.
            Abdominal.transform.position = Vector3.Lerp(Abdominal.transform.position, AbdominalOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAbdominalBack = false;
                Abdominal.transform.position = AbdominalOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAbdominalBack)
                moveBtnsTempPos = Abdominal.transform.localPosition.x;
        }

        //Skeleton
        if (MoveSkeleton)
        {
            // Skeleton out.
            Skeleton.transform.position = Vector3.Lerp(Skeleton.transform.position, SkeletonPos.transform.position, moveSpeed * Time.deltaTime);
            if (Skeleton.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSkeleton = false;
                Skeleton.transform.position = SkeletonPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSkeleton)
                moveBtnsTempPos = Skeleton.transform.localPosition.x;
        }
        if (MoveSkeletonBack)
        {
            // Skeleton back to rest.
            Skeleton.transform.position = Vector3.Lerp(Skeleton.transform.position, SkeletonOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Skeleton.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveSkeletonBack = false;
                Skeleton.transform.position = SkeletonOrigPos.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveSkeletonBack)
                moveBtnsTempPos = Skeleton.transform.localPosition.x;
        }

        //Abdominal Cavity (1)
        if (MoveAbdominal_1)
        {
            // Second cavity piece out. It is driven by the same toggles as the first and third
            // pieces.
            Abdominal_1.transform.position = Vector3.Lerp(Abdominal_1.transform.position, AbdominalPos_1.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_1.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAbdominal_1 = false;
                Abdominal_1.transform.position = AbdominalPos_1.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAbdominal_1)
                moveBtnsTempPos = Abdominal_1.transform.localPosition.x;
        }
        if (MoveAbdominalBack_1)
        {
            // Second cavity piece back to rest.
            Abdominal_1.transform.position = Vector3.Lerp(Abdominal_1.transform.position, AbdominalOrigPos_1.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_1.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAbdominalBack_1 = false;
                Abdominal_1.transform.position = AbdominalOrigPos_1.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAbdominalBack_1)
                moveBtnsTempPos = Abdominal_1.transform.localPosition.x;
        }

        //Abdominal Cavity (2)
        if (MoveAbdominal_2)
        {
            // Third cavity piece out.
            Abdominal_2.transform.position = Vector3.Lerp(Abdominal_2.transform.position, AbdominalPos_2.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_2.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAbdominal_2 = false;
                Abdominal_2.transform.position = AbdominalPos_2.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAbdominal_2)
                moveBtnsTempPos = Abdominal_2.transform.localPosition.x;
        }
        if (MoveAbdominalBack_2)
        {
            // Third cavity piece back to rest.
            Abdominal_2.transform.position = Vector3.Lerp(Abdominal_2.transform.position, AbdominalOrigPos_2.transform.position, moveSpeed * Time.deltaTime);
            if (Abdominal_2.transform.localPosition.x == moveBtnsTempPos)
            {
                MoveAbdominalBack_2 = false;
                Abdominal_2.transform.position = AbdominalOrigPos_2.transform.position;
                moveBtnsTempPos = -1000000000;
            }
            if (MoveAbdominalBack_2)
                moveBtnsTempPos = Abdominal_2.transform.localPosition.x;
        }
    }

    /// <summary>
    /// Meant as the click handler of every bottom-panel button. The button's GameObject name picks
    /// the part, and a name not listed below does nothing. This method does not flip the button
    /// state itself. It reads the state as already updated for this click: true means slide out,
    /// false means slide back.
    /// </summary>
    public void MoveToggle(Button b)
    {
        // Case labels must match button names exactly, including the shortened "Gall" and
        // "Sectioned Cec". Renaming a button in the scene silently disconnects it.
        switch (b.name)//Abdomen
        {
            // Rib cage uses state index 23.
            case "Rib Cage":
                Debug.Log("Rib Cage");
                // The opposite flag is cleared first, so a part pressed again mid-motion reverses
                // from where it is instead of being pulled both ways.
                if (region.AbdomenBottomButtonState[23]) //Rib Cage
                {
                    MoveRibCageBack = false;
                    MoveRibCage = true;
                    // Index 25 is the shaved abdomen button. Opening any other part closes that
                    // layer if it is open.
                    if (region.AbdomenBottomButtonState[25])
                    {
                        // This runs every listener a real click on button 25 would run. If that
                        // includes this method, the method re-enters with the "Shaved Abdomen"
                        // case, and the state at index 25 must already read false by then for the
                        // layer to slide back.
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveRibCage = false;
                    MoveRibCageBack = true;
                }
                break;
            // Small intestine uses state index 12.
            case "Small Intestine":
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
            // Shaved abdomen uses state index 25, the same index every other case checks before
            // closing it.
            case "Shaved Abdomen":
                Debug.Log("Shaved Abdomen");
                // No check against index 25 here, unlike the other cases, because this case is the
                // target of those invocations. When it is reached through them, the state should
                // read false and take the return branch.
                if (region.AbdomenBottomButtonState[25])
                {
                    MoveShavedAbdomenBack = false;
                    MoveShavedAbdomen = true;
                    // This is called only when the layer slides out, not when it returns.
                    region.ShavedClear();
                }
                else
                {
                    MoveShavedAbdomen = false;
                    MoveShavedAbdomenBack = true;
                }
                break;
            // Superficial muscles use state index 24. This case writes no log line.
            case "Superficial Muscles":
                if (region.AbdomenBottomButtonState[24]) //Superficial Muscles
                {
                    MoveSuperficialMusclesBack = false;
                    MoveSuperficialMuscles = true;
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveSuperficialMuscles = false;
                    MoveSuperficialMusclesBack = true;
                }
                break;
            // Inguinal ligament uses state index 22.
            case "Inguinal Ligament":
                Debug.Log("Inguinal Ligament");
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
            // Cecum uses state index 17.
            case "Cecum":
                Debug.Log("Cecum");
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
            // Vulva uses state index 27.
            case "Vulva":
                Debug.Log("Vulva");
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
            // Esophagus uses state index 14.
            case "Esophagus":
                Debug.Log("Esophagus");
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
            // Pelvis uses state index 21.
            case "Pelvis":
                Debug.Log("Pelvis");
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
            // Ascending colon uses state index 18.
            case "Ascending Colon":
                Debug.Log("Ascending Colon");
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
            // Scent gland uses state index 28.
            case "Scent Gland":
                Debug.Log("Scent Gland");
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
            // Gall bladder uses state index 15. The button name is the shortened "Gall".
            case "Gall": //Gallblader
                Debug.Log("Gall Bladder");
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
            // Anus uses state index 26.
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
            // Sectioned cecum uses state index 16. The button name is the shortened "Sectioned
            // Cec".
            case "Sectioned Cec":
                Debug.Log("Sectioned Cecum");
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
            // Liver uses state index 19.
            case "Liver":
                Debug.Log("Liver");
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
            // Diaphragm section uses state index 20.
            case "Sectioned Diaphragm":
                Debug.Log("Sectioned Diaphragm");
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
            // Stomach uses state index 13.
            case "Stomach":
                Debug.Log("Stomach");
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
            // Portal vein uses state index 11.
            case "Portal Vein":
                Debug.Log("Portal Vein");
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
            // Celiac artery uses state index 10.
            case "Celiac Artery":
                Debug.Log("Celiac Artery");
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
            // Pancreas uses state index 9.
            case "Pancreas":
                Debug.Log("Pancreas");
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
            // Descending colon uses state index 8.
            case "Descending Colon":
                Debug.Log("Descending Colon");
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
            // Bladder uses state index 7.
            case "Bladder":
                Debug.Log("Bladder");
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
            // Reproductive system uses state index 6.
            case "Reproductive System":
                Debug.Log("Reproductive System");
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
            // Kidney uses state index 5.
            case "Kidney":
                Debug.Log("Kidney");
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
            // Rectum uses state index 4.
            case "Rectum":
                Debug.Log("Rectum");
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
            // Lung uses state index 3.
            case "Lung":
                Debug.Log("Lung");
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
            // Circulatory system uses state index 2.
            case "Circulatory System":
                Debug.Log("Circulatory System");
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
            // There are three cavity buttons (state indexes 1, 29 and 30), and each moves all
            // three cavity pieces together. Only the clicked button's own state decides the
            // direction. The other two buttons' states are not read or changed here, so they can
            // disagree with where the pieces actually are.
            case "Abdominal Cavity":
                Debug.Log("Abdominal Cavity");
                // With index 1 true, all three pieces slide out together.
                if (region.AbdomenBottomButtonState[1])
                {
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
                    MoveAbdominal = false;
                    MoveAbdominalBack = true;
                    MoveAbdominal_1 = false;
                    MoveAbdominalBack_1 = true;
                    MoveAbdominal_2 = false;
                    MoveAbdominalBack_2 = true;
                }
                break;
            // This is the same grouped motion as "Abdominal Cavity", keyed on index 29. Its log
            // line reuses the same text, so the log cannot tell the three cavity buttons apart.
            case "Abdominal Cavity (1)":
                Debug.Log("Abdominal Cavity");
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
                    MoveAbdominal_1 = false;
                    MoveAbdominalBack_1 = true;
                    MoveAbdominal = false;
                    MoveAbdominalBack = true;
                    MoveAbdominal_2 = false;
                    MoveAbdominalBack_2 = true;
                }
                break;
            // This is the same grouped motion again, keyed on index 30.
            case "Abdominal Cavity (2)":
                Debug.Log("Abdominal Cavity");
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
                    MoveAbdominal_2 = false;
                    MoveAbdominalBack_2 = true;
                    MoveAbdominal = false;
                    MoveAbdominalBack = true;
                    MoveAbdominal_1 = false;
                    MoveAbdominalBack_1 = true;
                }
                break;
            // Skeleton uses state index 0.
            case "Skeleton":
                Debug.Log("Skeleton");
                if (region.AbdomenBottomButtonState[0])
                {
                    MoveSkeletonBack = false;
                    MoveSkeleton = true;
                    // As in the other cases, the shaved layer is closed only when the part opens.
                    // Closing the skeleton leaves that layer as it is.
                    if (region.AbdomenBottomButtonState[25])
                    {
                        region.AbdomenBottomPanelButtons[25].onClick.Invoke();
                    }
                }
                else
                {
                    MoveSkeleton = false;
                    MoveSkeletonBack = true;
                }
                break;
        }
    }
}
