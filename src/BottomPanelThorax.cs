/*
 * Eases sixteen thorax layer objects between two markers each, a resting marker and a target
 * marker, and any number of layers can move at once. MoveToggle is the entry point: it maps the
 * pressed button's name to one layer, reads that layer's entry in region.ThoraxBottomButtonState,
 * and sets that layer's forward or return flag while clearing the other. Update then runs the
 * block of every set flag each frame. Each block steps its layer with Vector3.Lerp and ends the
 * move once the layer's local position stops changing, which it tracks per layer in
 * previousLocalPos. Start has to run first so every layer begins at its resting marker with all
 * flags cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Nothing in the class loops over the layers. Each layer is wired by hand through one object
/// field, two marker fields, two flags, a reset in Start, two blocks in Update and one case in
/// MoveToggle, so adding or removing a layer means touching all of them.
/// </summary>
public class BottomPanelThorax : MonoBehaviour
{

    /// <summary>
    /// The objects that get moved. Update writes only their world transform.position and reads
    /// their localPosition, and each one is also the key for its own entry in previousLocalPos.
    /// </summary>
    public GameObject Superficial;
    public GameObject RibCage;
    public GameObject Thymus;
    public GameObject Phrenic;
    public GameObject HeartLungs;
    public GameObject HeartVessels;
    public GameObject Respiratory;
    public GameObject SecLiver;
    public GameObject SecHeartLungs;
    public GameObject Mediastinum;
    public GameObject Digestive;
    public GameObject ArteryVein;
    public GameObject BodyCavity;
    public GameObject Nerves;
    public GameObject Liver;
    public GameObject Diaphragm;



    /// <summary>
    /// Each layer has an OrigPos marker, its resting place, and a Pos marker, its target. Only
    /// their world transform.position is read, so their rotation and scale have no effect. Update
    /// re-reads the target every frame, so moving a marker during a move changes where that move
    /// ends.
    /// </summary>
    public GameObject SuperOrigPos;
    public GameObject SuperPos;
    public GameObject RibCageOrigPos;
    public GameObject RibCagePos;
    public GameObject RespOrigPos;
    public GameObject RespPos;
    public GameObject DigestiveOrigPos;
    public GameObject DigestivePos;
    public GameObject ThymusPos;
    public GameObject ThymusOrigPos;
    public GameObject BodyCavOrigPos;
    public GameObject BodyCavPos;
    public GameObject PhrenicOrigPos;
    public GameObject PhrenicPos;
    public GameObject HeartLungsOrigPos;
    public GameObject HeartLungsPos;
    public GameObject HeartVesOrigPos;
    public GameObject HeartVesPos;
    public GameObject SecLiverOrigPos;
    public GameObject SecLiverPos;
    public GameObject SecHeartLungsOrigPos;
    public GameObject SecHeartLungsPos;
    public GameObject MediastinumOrigPos;
    public GameObject MediastinumPos;
    public GameObject ArtVeinOrigPos;
    public GameObject ArtVeinPos;
    public GameObject NervesOrigPos;
    public GameObject NervesPos;
    public GameObject LiverPos;
    public GameObject LiverOrigPos;
    public GameObject DiaphragmPos;
    public GameObject DiaphragmOrigPos;


    /// <summary>
    /// Each pair drives one layer: the first flag moves it toward its Pos marker and the Back flag
    /// toward its OrigPos marker. Update clears a flag itself once the move settles, so a true flag
    /// means a move is still running, not that the layer sits at the target. If both flags of one
    /// pair are true, both blocks run in the same frame, forward first, and step the same layer
    /// toward both markers.
    /// </summary>
    public bool MoveSuper;
    public bool MoveSuperBack;
    public bool MoveRib;
    public bool MoveRibBack;
    public bool MoveResp;
    public bool MoveRespBack;
    public bool MoveDigest;
    public bool MoveDigestBack;
    public bool MoveThymus;
    public bool MoveThymusBack;
    public bool MoveBodyCav;
    public bool MoveBodyCavBack;
    public bool MovePhrenic;
    public bool MovePhrenicBack;
    public bool MoveHeartLungs;
    public bool MoveHeartLungsBack;
    public bool MoveHeartVes;
    public bool MoveHeartVesBack;
    public bool MoveSecLiv;
    public bool MoveSecLivBack;
    public bool MoveSecHeartLungs;
    public bool MoveSecHeartLungsBack;
    public bool MoveMedi;
    public bool MoveMediBack;
    public bool MoveArtVein;
    public bool MoveArtVeinBack;
    public bool MoveNerves;
    public bool MoveNervesBack;
    public bool MoveLiver;
    public bool MoveLiverBack;
    public bool MoveDia;
    public bool MoveDiaBack;


    /// <summary>
    /// Only ThoraxBottomButtonState is read from it, in MoveToggle, at indices 0 through 15. It has
    /// to be assigned before any button calls MoveToggle.
    /// </summary>
    public Region region;


    /// <summary>
    /// Holds the local position each layer had on the previous frame, so Update can tell when the
    /// Lerp has stopped making progress. Each layer has its own value.
    /// </summary>
    private Dictionary<GameObject, Vector3> previousLocalPos = new Dictionary<GameObject, Vector3>();

    /// <summary>
    /// Multiplied by Time.deltaTime to give the Lerp fraction for each frame. Vector3.Lerp clamps
    /// that fraction to 0..1, so any product of 1 or more jumps straight to the target in one
    /// frame. At 0 or below the layer does not move at all; the next frame then sees an unchanged
    /// position and snaps it to the target, so the move becomes an instant jump one frame late.
    /// </summary>
    public float moveSpeed;



    // Start is called before the first frame update
    void Start()
    {


        // Unity calls Start once, before this component's first Update. All thirty-two flags are
        // cleared here, so a flag left true in the component's serialized values does not start a
        // move on the first frame.
        MoveSuper = false;
        MoveSuperBack = false;

        MoveRib = false;
        MoveRibBack = false;

        MoveLiver = false;
        MoveLiverBack = false;

        MoveDia = false;
        MoveDiaBack = false;

        MoveResp = false;
        MoveRespBack = false;

        MoveDigest = false;
        MoveDigestBack = false;

        MoveThymus = false;
        MoveThymusBack = false;

        MoveBodyCav = false;
        MoveBodyCavBack = false;

        MovePhrenic = false;
        MovePhrenicBack = false;

        MoveHeartLungs = false;
        MoveHeartLungsBack = false;

        MoveHeartVes = false;
        MoveHeartVesBack = false;

        MoveSecLiv = false;
        MoveSecLivBack = false;

        MoveSecHeartLungs = false;
        MoveSecHeartLungsBack = false;

        MoveMedi = false;
        MoveMediBack = false;

        MoveArtVein = false;
        MoveArtVeinBack = false;

        MoveNerves = false;
        MoveNervesBack = false;





        // Snaps each layer to its resting marker in world space, which is also where every return
        // move ends. previousLocalPos is still empty at this point, so the first move of each
        // layer compares against Vector3.zero, the value GetValueOrDefault gives for a missing
        // key.
        Superficial.transform.position = SuperOrigPos.transform.position;
        RibCage.transform.position = RibCageOrigPos.transform.position;
        Respiratory.transform.position = RespOrigPos.transform.position;
        Digestive.transform.position = DigestiveOrigPos.transform.position;
        Thymus.transform.position = ThymusOrigPos.transform.position;
        Phrenic.transform.position = PhrenicOrigPos.transform.position;
        HeartLungs.transform.position = HeartLungsOrigPos.transform.position;
        HeartVessels.transform.position = HeartVesOrigPos.transform.position;
        SecLiver.transform.position = SecLiverOrigPos.transform.position;
        SecHeartLungs.transform.position = SecHeartLungsOrigPos.transform.position;
        Mediastinum.transform.position = MediastinumOrigPos.transform.position;
        ArteryVein.transform.position = ArtVeinOrigPos.transform.position;
        BodyCavity.transform.position = BodyCavOrigPos.transform.position;
        Nerves.transform.position = NervesOrigPos.transform.position;
        Liver.transform.position = LiverOrigPos.transform.position;
        Diaphragm.transform.position = DiaphragmOrigPos.transform.position;


    }

    // Update is called once per frame
    void Update()
    {

        // Each block below follows one pattern. It moves a fixed fraction of the remaining
        // distance toward the target, which gives an ease-out that only gets close asymptotically.
        // It then stops once the layer's local position equals its value stored on the previous
        // frame.
        if (MoveSuper)
        {

            // With a fraction of 0.1 (moveSpeed 5 at deltaTime 0.02) and a 10-unit gap, 9 units
            // remain after one frame, 8.1 after two and about 3.5 after ten. Each step starts from
            // the layer's current position, so no record of where the move began is kept.
            Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperPos.transform.position, moveSpeed * Time.deltaTime);

            // An exact float comparison is used on purpose. It matches once the step size falls
            // below float precision and the position stops changing.
            if (Superficial.transform.localPosition == previousLocalPos.GetValueOrDefault(Superficial))
            {
                // Reaching this branch means a whole frame's step produced no change in local
                // position, so Lerp has brought the layer as close as float precision allows. When
                // moveSpeed * deltaTime is 0, this happens on the second frame of a move with no
                // movement at all.
                MoveSuper = false;
                // Placing the layer exactly on the marker removes the remaining sub-precision gap,
                // so a later move in either direction starts from the marker itself.
                Superficial.transform.position = SuperPos.transform.position;
                // This large negative sentinel keeps the next movement from matching on its first
                // frame. A real local position is not expected to equal it.
                previousLocalPos[Superficial] = Vector3.one * -1000000000f;
            }

            // The flag is checked again because the block above may have just cleared it. The
            // previous position is recorded only while the move is still running, so the reset
            // sentinel survives.
            if (MoveSuper)
            {
                previousLocalPos[Superficial] = Superficial.transform.localPosition;
            }
        }

        // Mirror of the forward block, with SuperOrigPos as the target. Both blocks read and write
        // the same previousLocalPos entry, keyed by the Superficial object. A return begun in the
        // middle of a forward move therefore first compares against the forward move's last
        // recorded position. The Lerp step has already moved the layer away from that position, so
        // the return keeps going.
        if (MoveSuperBack)
        {

            Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperOrigPos.transform.position, moveSpeed * Time.deltaTime);

            // The stored value was written either by the last frame of this return, by an
            // interrupted forward move, or as the sentinel after a finished move.
            if (Superficial.transform.localPosition == previousLocalPos.GetValueOrDefault(Superficial))
            {
                MoveSuperBack = false;
                // Ends on SuperOrigPos, the same marker Start placed the layer on, unless that
                // marker has moved since.
                Superficial.transform.position = SuperOrigPos.transform.position;
                previousLocalPos[Superficial] = Vector3.one * -1000000000f;
            }

            if (MoveSuperBack)
            {
                previousLocalPos[Superficial] = Superficial.transform.localPosition;
            }
        }




        // The remaining blocks repeat the same pattern, one per layer.
        if (MoveRib)
        {

            // RibCage's forward move. MoveToggle starts it for the button named Rib Cage when
            // ThoraxBottomButtonState[1] is true, and starts the return block below otherwise.
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCagePos.transform.position, moveSpeed * Time.deltaTime);

            if (RibCage.transform.localPosition == previousLocalPos.GetValueOrDefault(RibCage))
            {
                MoveRib = false;
                RibCage.transform.position = RibCagePos.transform.position;
                previousLocalPos[RibCage] = Vector3.one * -1000000000f;
            }

            if (MoveRib)
            {
                previousLocalPos[RibCage] = RibCage.transform.localPosition;
            }
        }

        if (MoveRibBack)
        {

            // Returns RibCage toward RibCageOrigPos through the same stop test and sentinel reset
            // as the Superficial return.
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCageOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (RibCage.transform.localPosition == previousLocalPos.GetValueOrDefault(RibCage))
            {
                MoveRibBack = false;
                RibCage.transform.position = RibCageOrigPos.transform.position;
                previousLocalPos[RibCage] = Vector3.one * -1000000000f;
            }

            if (MoveRibBack)
            {
                previousLocalPos[RibCage] = RibCage.transform.localPosition;
            }
        }


        // Each block reads and writes only its own layer and that layer's dictionary entry, so
        // several layers can be in motion in the same frame and each stops on its own frame.
        // MoveToggle starts Respiratory's forward move from index 7.
        if (MoveResp)
        {

            Respiratory.transform.position = Vector3.Lerp(Respiratory.transform.position, RespPos.transform.position, moveSpeed * Time.deltaTime);

            if (Respiratory.transform.localPosition == previousLocalPos.GetValueOrDefault(Respiratory))
            {
                MoveResp = false;
                Respiratory.transform.position = RespPos.transform.position;
                previousLocalPos[Respiratory] = Vector3.one * -1000000000f;
            }

            if (MoveResp)
            {
                previousLocalPos[Respiratory] = Respiratory.transform.localPosition;
            }
        }

        if (MoveRespBack)
        {

            Respiratory.transform.position = Vector3.Lerp(Respiratory.transform.position, RespOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Respiratory.transform.localPosition == previousLocalPos.GetValueOrDefault(Respiratory))
            {
                MoveRespBack = false;
                Respiratory.transform.position = RespOrigPos.transform.position;
                previousLocalPos[Respiratory] = Vector3.one * -1000000000f;
            }

            if (MoveRespBack)
            {
                previousLocalPos[Respiratory] = Respiratory.transform.localPosition;
            }
        }


        // Digestive is driven from index 12 by the button named Digestive System.
        if (MoveDigest)
        {

            Digestive.transform.position = Vector3.Lerp(Digestive.transform.position, DigestivePos.transform.position, moveSpeed * Time.deltaTime);

            if (Digestive.transform.localPosition == previousLocalPos.GetValueOrDefault(Digestive))
            {
                MoveDigest = false;
                Digestive.transform.position = DigestivePos.transform.position;
                previousLocalPos[Digestive] = Vector3.one * -1000000000f;
            }

            if (MoveDigest)
            {
                previousLocalPos[Digestive] = Digestive.transform.localPosition;
            }
        }

        if (MoveDigestBack)
        {

            Digestive.transform.position = Vector3.Lerp(Digestive.transform.position, DigestiveOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Digestive.transform.localPosition == previousLocalPos.GetValueOrDefault(Digestive))
            {
                MoveDigestBack = false;
                Digestive.transform.position = DigestiveOrigPos.transform.position;
                previousLocalPos[Digestive] = Vector3.one * -1000000000f;
            }

            if (MoveDigestBack)
            {
                previousLocalPos[Digestive] = Digestive.transform.localPosition;
            }
        }


        // In MoveToggle, BodyCavity reads index 15 and Nerves reads 14, the reverse of the order
        // of their cases there.
        if (MoveBodyCav)
        {

            BodyCavity.transform.position = Vector3.Lerp(BodyCavity.transform.position, BodyCavPos.transform.position, moveSpeed * Time.deltaTime);

            if (BodyCavity.transform.localPosition == previousLocalPos.GetValueOrDefault(BodyCavity))
            {
                MoveBodyCav = false;
                BodyCavity.transform.position = BodyCavPos.transform.position;
                previousLocalPos[BodyCavity] = Vector3.one * -1000000000f;
            }

            if (MoveBodyCav)
            {
                previousLocalPos[BodyCavity] = BodyCavity.transform.localPosition;
            }
        }

        if (MoveBodyCavBack)
        {

            BodyCavity.transform.position = Vector3.Lerp(BodyCavity.transform.position, BodyCavOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (BodyCavity.transform.localPosition == previousLocalPos.GetValueOrDefault(BodyCavity))
            {
                MoveBodyCavBack = false;
                BodyCavity.transform.position = BodyCavOrigPos.transform.position;
                previousLocalPos[BodyCavity] = Vector3.one * -1000000000f;
            }

            if (MoveBodyCavBack)
            {
                previousLocalPos[BodyCavity] = BodyCavity.transform.localPosition;
            }
        }


        // Thymus uses index 2. Its markers are declared Pos before OrigPos, but as with the other
        // layers the forward block targets ThymusPos and the return targets ThymusOrigPos.
        if (MoveThymus)
        {

            Thymus.transform.position = Vector3.Lerp(Thymus.transform.position, ThymusPos.transform.position, moveSpeed * Time.deltaTime);

            if (Thymus.transform.localPosition == previousLocalPos.GetValueOrDefault(Thymus))
            {
                MoveThymus = false;
                Thymus.transform.position = ThymusPos.transform.position;
                previousLocalPos[Thymus] = Vector3.one * -1000000000f;
            }

            if (MoveThymus)
            {
                previousLocalPos[Thymus] = Thymus.transform.localPosition;
            }
        }

        if (MoveThymusBack)
        {

            Thymus.transform.position = Vector3.Lerp(Thymus.transform.position, ThymusOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Thymus.transform.localPosition == previousLocalPos.GetValueOrDefault(Thymus))
            {
                MoveThymusBack = false;
                Thymus.transform.position = ThymusOrigPos.transform.position;
                previousLocalPos[Thymus] = Vector3.one * -1000000000f;
            }

            if (MoveThymusBack)
            {
                previousLocalPos[Thymus] = Thymus.transform.localPosition;
            }
        }

        // Phrenic is driven from index 3 by the button named Phrenic Nerve.
        if (MovePhrenic)
        {

            Phrenic.transform.position = Vector3.Lerp(Phrenic.transform.position, PhrenicPos.transform.position, moveSpeed * Time.deltaTime);

            if (Phrenic.transform.localPosition == previousLocalPos.GetValueOrDefault(Phrenic))
            {
                MovePhrenic = false;
                Phrenic.transform.position = PhrenicPos.transform.position;
                previousLocalPos[Phrenic] = Vector3.one * -1000000000f;
            }

            if (MovePhrenic)
            {
                previousLocalPos[Phrenic] = Phrenic.transform.localPosition;
            }
        }

        if (MovePhrenicBack)
        {

            Phrenic.transform.position = Vector3.Lerp(Phrenic.transform.position, PhrenicOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Phrenic.transform.localPosition == previousLocalPos.GetValueOrDefault(Phrenic))
            {
                MovePhrenicBack = false;
                Phrenic.transform.position = PhrenicOrigPos.transform.position;
                previousLocalPos[Phrenic] = Vector3.one * -1000000000f;
            }

            if (MovePhrenicBack)
            {
                previousLocalPos[Phrenic] = Phrenic.transform.localPosition;
            }
        }

        // HeartLungs and SecHeartLungs are separate objects with their own markers, flags and
        // dictionary entries, driven from indices 4 and 10. Moving one leaves the other in place
        // unless one is a child of the other in the scene hierarchy.
        if (MoveHeartLungs)
        {

            HeartLungs.transform.position = Vector3.Lerp(HeartLungs.transform.position, HeartLungsPos.transform.position, moveSpeed * Time.deltaTime);

            if (HeartLungs.transform.localPosition == previousLocalPos.GetValueOrDefault(HeartLungs))
            {
                MoveHeartLungs = false;
                HeartLungs.transform.position = HeartLungsPos.transform.position;
                previousLocalPos[HeartLungs] = Vector3.one * -1000000000f;
            }

            if (MoveHeartLungs)
            {
                previousLocalPos[HeartLungs] = HeartLungs.transform.localPosition;
            }
        }

        if (MoveHeartLungsBack)
        {

            HeartLungs.transform.position = Vector3.Lerp(HeartLungs.transform.position, HeartLungsOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (HeartLungs.transform.localPosition == previousLocalPos.GetValueOrDefault(HeartLungs))
            {
                MoveHeartLungsBack = false;
                HeartLungs.transform.position = HeartLungsOrigPos.transform.position;
                previousLocalPos[HeartLungs] = Vector3.one * -1000000000f;
            }

            if (MoveHeartLungsBack)
            {
                previousLocalPos[HeartLungs] = HeartLungs.transform.localPosition;
            }
        }


        // SecHeartLungs is started by the button named Sectioned_H_L.
        if (MoveSecHeartLungs)
        {

            SecHeartLungs.transform.position = Vector3.Lerp(SecHeartLungs.transform.position, SecHeartLungsPos.transform.position, moveSpeed * Time.deltaTime);

            if (SecHeartLungs.transform.localPosition == previousLocalPos.GetValueOrDefault(SecHeartLungs))
            {
                MoveSecHeartLungs = false;
                SecHeartLungs.transform.position = SecHeartLungsPos.transform.position;
                previousLocalPos[SecHeartLungs] = Vector3.one * -1000000000f;
            }

            if (MoveSecHeartLungs)
            {
                previousLocalPos[SecHeartLungs] = SecHeartLungs.transform.localPosition;
            }
        }

        if (MoveSecHeartLungsBack)
        {

            SecHeartLungs.transform.position = Vector3.Lerp(SecHeartLungs.transform.position, SecHeartLungsOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (SecHeartLungs.transform.localPosition == previousLocalPos.GetValueOrDefault(SecHeartLungs))
            {
                MoveSecHeartLungsBack = false;
                SecHeartLungs.transform.position = SecHeartLungsOrigPos.transform.position;
                previousLocalPos[SecHeartLungs] = Vector3.one * -1000000000f;
            }

            if (MoveSecHeartLungsBack)
            {
                previousLocalPos[SecHeartLungs] = SecHeartLungs.transform.localPosition;
            }
        }


        // Mediastinum is driven from index 11.
        if (MoveMedi)
        {

            Mediastinum.transform.position = Vector3.Lerp(Mediastinum.transform.position, MediastinumPos.transform.position, moveSpeed * Time.deltaTime);

            if (Mediastinum.transform.localPosition == previousLocalPos.GetValueOrDefault(Mediastinum))
            {
                MoveMedi = false;
                Mediastinum.transform.position = MediastinumPos.transform.position;
                previousLocalPos[Mediastinum] = Vector3.one * -1000000000f;
            }

            if (MoveMedi)
            {
                previousLocalPos[Mediastinum] = Mediastinum.transform.localPosition;
            }
        }

        if (MoveMediBack)
        {

            Mediastinum.transform.position = Vector3.Lerp(Mediastinum.transform.position, MediastinumOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Mediastinum.transform.localPosition == previousLocalPos.GetValueOrDefault(Mediastinum))
            {
                MoveMediBack = false;
                Mediastinum.transform.position = MediastinumOrigPos.transform.position;
                previousLocalPos[Mediastinum] = Vector3.one * -1000000000f;
            }

            if (MoveMediBack)
            {
                previousLocalPos[Mediastinum] = Mediastinum.transform.localPosition;
            }
        }


        // HeartVessels is driven from index 5 by the button named Heart_Vessels.
        if (MoveHeartVes)
        {

            HeartVessels.transform.position = Vector3.Lerp(HeartVessels.transform.position, HeartVesPos.transform.position, moveSpeed * Time.deltaTime);

            if (HeartVessels.transform.localPosition == previousLocalPos.GetValueOrDefault(HeartVessels))
            {
                MoveHeartVes = false;
                HeartVessels.transform.position = HeartVesPos.transform.position;
                previousLocalPos[HeartVessels] = Vector3.one * -1000000000f;
            }

            if (MoveHeartVes)
            {
                previousLocalPos[HeartVessels] = HeartVessels.transform.localPosition;
            }
        }

        if (MoveHeartVesBack)
        {

            HeartVessels.transform.position = Vector3.Lerp(HeartVessels.transform.position, HeartVesOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (HeartVessels.transform.localPosition == previousLocalPos.GetValueOrDefault(HeartVessels))
            {
                MoveHeartVesBack = false;
                HeartVessels.transform.position = HeartVesOrigPos.transform.position;
                previousLocalPos[HeartVessels] = Vector3.one * -1000000000f;
            }

            if (MoveHeartVesBack)
            {
                previousLocalPos[HeartVessels] = HeartVessels.transform.localPosition;
            }
        }

        // Nerves is driven from index 14.
        if (MoveNerves)
        {

            Nerves.transform.position = Vector3.Lerp(Nerves.transform.position, NervesPos.transform.position, moveSpeed * Time.deltaTime);

            if (Nerves.transform.localPosition == previousLocalPos.GetValueOrDefault(Nerves))
            {
                MoveNerves = false;
                Nerves.transform.position = NervesPos.transform.position;
                previousLocalPos[Nerves] = Vector3.one * -1000000000f;
            }

            if (MoveNerves)
            {
                previousLocalPos[Nerves] = Nerves.transform.localPosition;
            }
        }

        if (MoveNervesBack)
        {

            Nerves.transform.position = Vector3.Lerp(Nerves.transform.position, NervesOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Nerves.transform.localPosition == previousLocalPos.GetValueOrDefault(Nerves))
            {
                MoveNervesBack = false;
                Nerves.transform.position = NervesOrigPos.transform.position;
                previousLocalPos[Nerves] = Vector3.one * -1000000000f;
            }

            if (MoveNervesBack)
            {
                previousLocalPos[Nerves] = Nerves.transform.localPosition;
            }
        }

        // ArteryVein is driven from index 13 by the button named Artery/Vein.
        if (MoveArtVein)
        {

            ArteryVein.transform.position = Vector3.Lerp(ArteryVein.transform.position, ArtVeinPos.transform.position, moveSpeed * Time.deltaTime);

            if (ArteryVein.transform.localPosition == previousLocalPos.GetValueOrDefault(ArteryVein))
            {
                MoveArtVein = false;
                ArteryVein.transform.position = ArtVeinPos.transform.position;
                previousLocalPos[ArteryVein] = Vector3.one * -1000000000f;
            }

            if (MoveArtVein)
            {
                previousLocalPos[ArteryVein] = ArteryVein.transform.localPosition;
            }
        }

        if (MoveArtVeinBack)
        {

            ArteryVein.transform.position = Vector3.Lerp(ArteryVein.transform.position, ArtVeinOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (ArteryVein.transform.localPosition == previousLocalPos.GetValueOrDefault(ArteryVein))
            {
                MoveArtVeinBack = false;
                ArteryVein.transform.position = ArtVeinOrigPos.transform.position;
                previousLocalPos[ArteryVein] = Vector3.one * -1000000000f;
            }

            if (MoveArtVeinBack)
            {
                previousLocalPos[ArteryVein] = ArteryVein.transform.localPosition;
            }
        }


        // SecLiver is driven from index 9 by the button named Sectioned_L, separately from Liver
        // below.
        if (MoveSecLiv)
        {

            SecLiver.transform.position = Vector3.Lerp(SecLiver.transform.position, SecLiverPos.transform.position, moveSpeed * Time.deltaTime);

            if (SecLiver.transform.localPosition == previousLocalPos.GetValueOrDefault(SecLiver))
            {
                MoveSecLiv = false;
                SecLiver.transform.position = SecLiverPos.transform.position;
                previousLocalPos[SecLiver] = Vector3.one * -1000000000f;
            }

            if (MoveSecLiv)
            {
                previousLocalPos[SecLiver] = SecLiver.transform.localPosition;
            }
        }

        if (MoveSecLivBack)
        {

            SecLiver.transform.position = Vector3.Lerp(SecLiver.transform.position, SecLiverOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (SecLiver.transform.localPosition == previousLocalPos.GetValueOrDefault(SecLiver))
            {
                MoveSecLivBack = false;
                SecLiver.transform.position = SecLiverOrigPos.transform.position;
                previousLocalPos[SecLiver] = Vector3.one * -1000000000f;
            }

            if (MoveSecLivBack)
            {
                previousLocalPos[SecLiver] = SecLiver.transform.localPosition;
            }
        }


        // Liver reads index 8, even though its case sits near the end of MoveToggle.
        if (MoveLiver)
        {

            Liver.transform.position = Vector3.Lerp(Liver.transform.position, LiverPos.transform.position, moveSpeed * Time.deltaTime);

            if (Liver.transform.localPosition == previousLocalPos.GetValueOrDefault(Liver))
            {
                MoveLiver = false;
                Liver.transform.position = LiverPos.transform.position;
                previousLocalPos[Liver] = Vector3.one * -1000000000f;
            }

            if (MoveLiver)
            {
                previousLocalPos[Liver] = Liver.transform.localPosition;
            }
        }

        if (MoveLiverBack)
        {

            Liver.transform.position = Vector3.Lerp(Liver.transform.position, LiverOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Liver.transform.localPosition == previousLocalPos.GetValueOrDefault(Liver))
            {
                MoveLiverBack = false;
                Liver.transform.position = LiverOrigPos.transform.position;
                previousLocalPos[Liver] = Vector3.one * -1000000000f;
            }

            if (MoveLiverBack)
            {
                previousLocalPos[Liver] = Liver.transform.localPosition;
            }
        }


        // Diaphragm reads index 6 and is the last case in MoveToggle.
        if (MoveDia)
        {

            Diaphragm.transform.position = Vector3.Lerp(Diaphragm.transform.position, DiaphragmPos.transform.position, moveSpeed * Time.deltaTime);

            if (Diaphragm.transform.localPosition == previousLocalPos.GetValueOrDefault(Diaphragm))
            {
                MoveDia = false;
                Diaphragm.transform.position = DiaphragmPos.transform.position;
                previousLocalPos[Diaphragm] = Vector3.one * -1000000000f;
            }

            if (MoveDia)
            {
                previousLocalPos[Diaphragm] = Diaphragm.transform.localPosition;
            }
        }

        // Only the flags and previousLocalPos carry state between frames. No elapsed time or step
        // count is kept, so a move's length depends only on moveSpeed, the frame times and the
        // distance to cover.
        if (MoveDiaBack)
        {

            Diaphragm.transform.position = Vector3.Lerp(Diaphragm.transform.position, DiaphragmOrigPos.transform.position, moveSpeed * Time.deltaTime);

            if (Diaphragm.transform.localPosition == previousLocalPos.GetValueOrDefault(Diaphragm))
            {
                MoveDiaBack = false;
                Diaphragm.transform.position = DiaphragmOrigPos.transform.position;
                previousLocalPos[Diaphragm] = Vector3.one * -1000000000f;
            }

            if (MoveDiaBack)
            {
                previousLocalPos[Diaphragm] = Diaphragm.transform.localPosition;
            }
        }
    }

    /// <summary>
    /// Called with the pressed button, whose GameObject name picks the layer. The scene's button
    /// names must match these case labels exactly, and a name that matches none of them falls
    /// through to default and changes nothing. For the chosen layer, a true entry in
    /// region.ThoraxBottomButtonState starts the forward move toward the layer's Pos marker, and a
    /// false entry starts the return toward its OrigPos marker. Update's Lerp always starts from
    /// wherever the layer is, so a press in the middle of a move reverses it from that spot.
    /// </summary>
    public void MoveToggle(Button b)
    {
        // The indices into ThoraxBottomButtonState don't follow the order of the cases: Diaphragm
        // reads 6, Liver 8, Nerves 14 and Body Cavity 15. Each index from 0 to 15 is read by one
        // case, so the state needs at least 16 entries for every button to work.
        switch (b.name)
        {
            case ("Superficial Muscles"):
                // The entry is only read here, so its value at the moment of the call alone
                // decides the direction.
                if (region.ThoraxBottomButtonState[0] == true)
                {
                    // Clearing the return flag halts any return in progress, so from the next
                    // frame only the forward block runs for this layer.
                    MoveSuperBack = false;
                    MoveSuper = true;
                }
                else
                {
                    // The false branch does the opposite: an unfinished forward move stops where
                    // it is, and the return carries on from that position.
                    MoveSuper = false;
                    MoveSuperBack = true;
                }
                break;
            case ("Rib Cage"):
                if (region.ThoraxBottomButtonState[1] == true)
                {
                    MoveRibBack = false;
                    MoveRib = true;
                }
                else
                {
                    MoveRib = false;
                    MoveRibBack = true;
                }
                break;
            case ("Thymus"):
                Debug.Log("Thymus");
                if (region.ThoraxBottomButtonState[2] == true)
                {
                    MoveThymusBack = false;
                    MoveThymus = true;
                }
                else
                {
                    MoveThymus = false;
                    MoveThymusBack = true;
                }
                break;
            case ("Phrenic Nerve"):
                if (region.ThoraxBottomButtonState[3] == true)
                {
                    MovePhrenicBack = false;
                    MovePhrenic = true;
                }
                else
                {
                    MovePhrenic = false;
                    MovePhrenicBack = true;
                }
                break;
            // Labels with underscores or a slash, such as Heart_Lungs, Sectioned_L and
            // Artery/Vein, are compared with the button name as plain strings, so the scene's
            // buttons must carry these exact names.
            case ("Heart_Lungs"):
                if (region.ThoraxBottomButtonState[4] == true)
                {
                    MoveHeartLungsBack = false;
                    MoveHeartLungs = true;
                }
                else
                {
                    MoveHeartLungs = false;
                    MoveHeartLungsBack = true;
                }
                break;
            case ("Heart_Vessels"):
                if (region.ThoraxBottomButtonState[5] == true)
                {
                    MoveHeartVesBack = false;
                    MoveHeartVes = true;
                }
                else
                {
                    MoveHeartVes = false;
                    MoveHeartVesBack = true;
                }
                break;
            // Respiratory reads index 7 and skips 6, which the Diaphragm case further down reads.
            case ("Respiratory System"):
                if (region.ThoraxBottomButtonState[7] == true)
                {
                    MoveRespBack = false;
                    MoveResp = true;
                }
                else
                {
                    MoveResp = false;
                    MoveRespBack = true;
                }
                break;
            case ("Sectioned_L"):
                Debug.Log("Sec LIVER");
                if (region.ThoraxBottomButtonState[9] == true)
                {
                    MoveSecLivBack = false;
                    MoveSecLiv = true;
                }
                else
                {
                    MoveSecLiv = false;
                    MoveSecLivBack = true;
                }
                break;
            case ("Sectioned_H_L"):
                Debug.Log("Sec HEART LUNGS");
                if (region.ThoraxBottomButtonState[10] == true)
                {
                    MoveSecHeartLungsBack = false;
                    MoveSecHeartLungs = true;
                }
                else
                {
                    MoveSecHeartLungs = false;
                    MoveSecHeartLungsBack = true;
                }
                break;
            case ("Mediastinum"):
                if (region.ThoraxBottomButtonState[11] == true)
                {
                    MoveMediBack = false;
                    MoveMedi = true;
                }
                else
                {
                    MoveMedi = false;
                    MoveMediBack = true;
                }
                break;
            case ("Digestive System"):
                if (region.ThoraxBottomButtonState[12] == true)
                {
                    MoveDigestBack = false;
                    MoveDigest = true;
                }
                else
                {
                    MoveDigest = false;
                    MoveDigestBack = true;
                }
                break;
            case ("Artery/Vein"):
                Debug.Log("Sec LIVER");
                if (region.ThoraxBottomButtonState[13] == true)
                {
                    MoveArtVeinBack = false;
                    MoveArtVein = true;
                }
                else
                {
                    MoveArtVein = false;
                    MoveArtVeinBack = true;
                }
                break;
            case ("Body Cavity"):
                Debug.Log("Sec HEART LUNGS");
                if (region.ThoraxBottomButtonState[15] == true)
                {
                    MoveBodyCavBack = false;
                    MoveBodyCav = true;
                }
                else
                {
                    MoveBodyCav = false;
                    MoveBodyCavBack = true;
                }
                break;
            case ("Nerves"):
                if (region.ThoraxBottomButtonState[14] == true)
                {
                    MoveNervesBack = false;
                    MoveNerves = true;
                }
                else
                {
                    MoveNerves = false;
                    MoveNervesBack = true;
                }
                break;
            case ("Liver"):
                if (region.ThoraxBottomButtonState[8] == true)
                {
                    MoveLiverBack = false;
                    MoveLiver = true;
                }
                else
                {
                    MoveLiver = false;
                    MoveLiverBack = true;
                }
                break;
            case ("Diaphragm"):
                if (region.ThoraxBottomButtonState[6] == true)
                {
                    MoveDiaBack = false;
                    MoveDia = true;
                }
                else
                {
                    MoveDia = false;
                    MoveDiaBack = true;
                }
                break;
            // An unmatched button name leaves every flag as it was, so any moves already running
            // continue.
            default:
                break;
        }
    }
}
