/*
 * Moves six models between a resting marker and a destination marker, easing each one a fraction
 * of the remaining distance per frame. Outside code starts a move by setting one of the twelve
 * public flags, and Update clears that flag itself when the model settles. A move settles when a
 * frame's local position matches the one stored for that model on the previous frame; the model is
 * then snapped onto the marker. Start clears every flag and places each model on its resting
 * marker, so nothing moves until a flag is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class BottomPanelFullbodyToggleMovement : MonoBehaviour
{
    /// <summary>
    /// The six models this component moves. Each is paired with one OrigPos marker and one Pos
    /// marker below, and only the models' transforms are changed.
    /// </summary>
    public GameObject Superficial,RibCage, Respiratory,
    Digestive, FemaleUrogenital, Bodycavities;

    /// <summary>
    /// Markers whose world positions are the targets. Each OrigPos is where Start places the model
    /// and where back moves return it; each Pos is where forward moves go. Markers are read every
    /// frame, so moving a marker during a move changes where the model ends up.
    /// </summary>
    public GameObject SuperOrigPos, SuperPos,
    RibCageOrigPos, RibCagePos,
    RespOrigPos, RespPos,
    DigestiveOrigPos, DigestivePos,
    FemaleUroOrigPos, FemaleUroPos,
    BodyCavOrigPos, BodyCavPos;

    /// <summary>
    /// Move requests, one forward and one back flag per model. Both flags of a model share one
    /// entry in previousLocalPos.
    /// </summary>
    public bool MoveSuper, MoveSuperBack,
        MoveRib, MoveRibBack,
        MoveResp, MoveRespBack,
        MoveDigest, MoveDigestBack,
        MoveFemaleUro, MovefemaleUroBack,
        MoveBodyCav, MoveBodyCavBack;

    public ButtonLogic FullBunny;
    /// <summary>
    /// The local position each model had on the previous frame, one slot per model, so models that
    /// move in the same frames don't overwrite each other's value.
    /// </summary>
    Dictionary<GameObject, Vector3> previousLocalPos = new Dictionary<GameObject, Vector3>();
    /// <summary>
    /// Sets the Lerp fraction t = moveSpeed * deltaTime. With moveSpeed 5 at 50 fps, t = 0.1, so a
    /// 1-unit gap shrinks to 0.9, then 0.81, and so on. If t is 1 or more, Lerp lands on the target
    /// in one frame, and the next frame's match ends the move. At zero or below, t clamps to 0 and
    /// the model doesn't move, so the second frame matches the first and the model jumps to its
    /// target.
    /// </summary>
    public float moveSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // Clears every request, including any set on the component before play starts.
        MoveSuper = false;
        MoveSuperBack = false;
        MoveRib = false;
        MoveRibBack = false;
        MoveResp = false;
        MoveRespBack = false;
        MoveDigest = false;
        MoveDigestBack = false;
        MoveFemaleUro = false;
        MovefemaleUroBack = false;
        MoveBodyCav = false;
        MoveBodyCavBack = false;

        // Places each model on its resting marker. previousLocalPos stays empty here, so a model's
        // first comparison is against Vector3.zero, which GetValueOrDefault returns for a missing
        // key.
        Superficial.transform.position = SuperOrigPos.transform.position;
        RibCage.transform.position = RibCageOrigPos.transform.position;
        Respiratory.transform.position = RespOrigPos.transform.position;
        Digestive.transform.position = DigestiveOrigPos.transform.position;
        FemaleUrogenital.transform.position = FemaleUroOrigPos.transform.position;
        Bodycavities.transform.position = BodyCavOrigPos.transform.position;
    }

    // Update is called once per frame
    void Update()
    {   
        
        //   Super
        if (MoveSuper)
        {
            // Each block below repeats one pattern. It takes one Lerp step on the world position
            // toward the marker, then runs a stop test on localPosition, then stores this frame's
            // localPosition while the flag is still set.
            Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperPos.transform.position, moveSpeed * Time.deltaTime);
            // Stop test: Lerp with t = moveSpeed * deltaTime covers only a fraction of the
            // remaining gap each frame, so the model never reaches the target exactly. The move
            // ends when localPosition comes out identical to the model's previous frame value, i.e.
            // the step has become too small to change the floats. The target itself is then
            // assigned.
            if (Superficial.transform.localPosition == previousLocalPos.GetValueOrDefault(Superficial))
            {
                // Unity's Vector3 == treats vectors closer than about 0.00001 as equal. This
                // branch is therefore reached once a single step moves the model by less than
                // that.
                MoveSuper = false;
                // Snapping closes the small gap Lerp leaves, so the model ends exactly on the
                // marker's world position.
                Superficial.transform.position = SuperPos.transform.position;
                // Resets the model's stored position to a value no model should ever have, so its
                // next move cannot match a stale position on its first frame and stop at once.
                previousLocalPos[Superficial] = Vector3.one * -1000000000;
            }
            if (MoveSuper == true)
            {
                // Runs after the stop test, so the next frame compares against this frame's position.
                // Skipped once the flag has cleared, which keeps the reset value in place.
                previousLocalPos[Superficial] = Superficial.transform.localPosition;
            }
        }

        // Mirrors the forward move, with the resting marker as the target. If both flags of this
        // model are set, the forward block runs first in the frame. This block then starts from
        // the position it just wrote and compares against the value it just stored.
        if (MoveSuperBack)
        {   
            // Logs on every frame the back move runs, not once per request.
            Debug.Log("MOVE SUPER BACK");
            Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Superficial.transform.localPosition == previousLocalPos.GetValueOrDefault(Superficial))
            {
                MoveSuperBack = false;
                Superficial.transform.position = SuperOrigPos.transform.position;
                previousLocalPos[Superficial] = Vector3.one * -1000000000;
            }
            if (MoveSuperBack == true)
            {
                previousLocalPos[Superficial] = Superficial.transform.localPosition;
            }
        }
        // Rib
        if (MoveRib)
        {
            // Rib cage forward move, with the same step, stop test and snap as above, in its own
            // dictionary slot.
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCagePos.transform.position, moveSpeed * Time.deltaTime);
            if (RibCage.transform.localPosition == previousLocalPos.GetValueOrDefault(RibCage))
            {
                MoveRib = false;
                RibCage.transform.position = RibCagePos.transform.position;
                previousLocalPos[RibCage] = Vector3.one * -1000000000;
            }
            if (MoveRib == true)
            {
                previousLocalPos[RibCage] = RibCage.transform.localPosition;
            }
        }


        if (MoveRibBack)
        {
            // Rib cage return. It shares the RibCage slot with the forward move, so its first
            // frame compares against whatever that slot last held.
            RibCage.transform.position = Vector3.Lerp(RibCage.transform.position, RibCageOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (RibCage.transform.localPosition == previousLocalPos.GetValueOrDefault(RibCage))
            {
                MoveRibBack = false;
                RibCage.transform.position = RibCageOrigPos.transform.position;
                previousLocalPos[RibCage] = Vector3.one * -1000000000;
            }
            if (MoveRibBack == true)
            {
                previousLocalPos[RibCage] = RibCage.transform.localPosition;
            }
        }
        // Respiratory
        if (MoveResp)
        {
            // Respiratory forward move. It ends on its own schedule, independent of any other
            // model moving in the same frames.
            Respiratory.transform.position = Vector3.Lerp(Respiratory.transform.position, RespPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (Respiratory.transform.localPosition == previousLocalPos.GetValueOrDefault(Respiratory))
            {
                MoveResp = false;
                Respiratory.transform.position = RespPos.transform.position;
                previousLocalPos[Respiratory] = Vector3.one * -1000000000;
            }
            if (MoveResp == true)
            {
                previousLocalPos[Respiratory] = Respiratory.transform.localPosition;
            }
        }

        if (MoveRespBack)
        {
            // Respiratory return to its resting marker.
            Respiratory.transform.position = Vector3.Lerp(Respiratory.transform.position, RespOrigPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (Respiratory.transform.localPosition == previousLocalPos.GetValueOrDefault(Respiratory))
            {
                MoveRespBack = false;
                Respiratory.transform.position = RespOrigPos.transform.position;
                previousLocalPos[Respiratory] = Vector3.one * -1000000000;
            }
            if (MoveRespBack == true)
            {
                previousLocalPos[Respiratory] = Respiratory.transform.localPosition;
            }
        }
        // Digestive
        if (MoveDigest )
        {
            // Digestive forward move toward DigestivePos.
            Digestive.transform.position = Vector3.Lerp(Digestive.transform.position, DigestivePos.transform.position, moveSpeed * Time.deltaTime);
            
            if (Digestive.transform.localPosition == previousLocalPos.GetValueOrDefault(Digestive))
            {
                MoveDigest = false;
                Digestive.transform.position = DigestivePos.transform.position;
                previousLocalPos[Digestive] = Vector3.one * -1000000000;
            }
            if (MoveDigest == true)
            {
                previousLocalPos[Digestive] = Digestive.transform.localPosition;
            }
        }

        
        if (MoveDigestBack)
        {
            // Digestive return toward DigestiveOrigPos.
            Digestive.transform.position = Vector3.Lerp(Digestive.transform.position, DigestiveOrigPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (Digestive.transform.localPosition == previousLocalPos.GetValueOrDefault(Digestive))
            {
                MoveDigestBack = false;
                Digestive.transform.position = DigestiveOrigPos.transform.position;
                previousLocalPos[Digestive] = Vector3.one * -1000000000;
            }
            if (MoveDigestBack == true)
            {
                previousLocalPos[Digestive] = Digestive.transform.localPosition;
            }
        }
        // FemaleUro
        if (MoveFemaleUro)
        {
            // Urogenital forward move toward FemaleUroPos.
            FemaleUrogenital.transform.position = Vector3.Lerp(FemaleUrogenital.transform.position, FemaleUroPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (FemaleUrogenital.transform.localPosition == previousLocalPos.GetValueOrDefault(FemaleUrogenital))
            {
                MoveFemaleUro = false;
                FemaleUrogenital.transform.position = FemaleUroPos.transform.position;
                previousLocalPos[FemaleUrogenital] = Vector3.one * -1000000000;
            }
            if (MoveFemaleUro == true)
            {
                previousLocalPos[FemaleUrogenital] = FemaleUrogenital.transform.localPosition;
            }
        }
        
        // The back flag is spelled MovefemaleUroBack, with a lower-case f. Code that sets it must
        // use that exact name.
        if (MovefemaleUroBack)
        {
            FemaleUrogenital.transform.position = Vector3.Lerp(FemaleUrogenital.transform.position, FemaleUroOrigPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (FemaleUrogenital.transform.localPosition == previousLocalPos.GetValueOrDefault(FemaleUrogenital))
            {
                MovefemaleUroBack = false;
                FemaleUrogenital.transform.position = FemaleUroOrigPos.transform.position;
                previousLocalPos[FemaleUrogenital] = Vector3.one * -1000000000;
            }
            if (MovefemaleUroBack == true)
            {
                previousLocalPos[FemaleUrogenital] = FemaleUrogenital.transform.localPosition;
            }
        }
        // BodyCavity
        if (MoveBodyCav)
        {   
            // Body cavities forward move toward BodyCavPos.
            Bodycavities.transform.position = Vector3.Lerp(Bodycavities.transform.position, BodyCavPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (Bodycavities.transform.localPosition == previousLocalPos.GetValueOrDefault(Bodycavities))
            {
                MoveBodyCav = false;
                Bodycavities.transform.position = BodyCavPos.transform.position;
                previousLocalPos[Bodycavities] = Vector3.one * -1000000000;
            }
            if (MoveBodyCav == true)
            {
                previousLocalPos[Bodycavities] = Bodycavities.transform.localPosition;
            }
        }


        if (MoveBodyCavBack)
        {
            // Body cavities return toward BodyCavOrigPos.
            Bodycavities.transform.position = Vector3.Lerp(Bodycavities.transform.position, BodyCavOrigPos.transform.position, moveSpeed * Time.deltaTime);
            
            if (Bodycavities.transform.localPosition == previousLocalPos.GetValueOrDefault(Bodycavities))
            {
                // Only the back flag is cleared here. A forward request for the same model that is
                // still set keeps running in later frames.
                MoveBodyCavBack = false;
                Bodycavities.transform.position = BodyCavOrigPos.transform.position;
                previousLocalPos[Bodycavities] = Vector3.one * -1000000000;
            }
            if (MoveBodyCavBack == true)
            {
                previousLocalPos[Bodycavities] = Bodycavities.transform.localPosition;
            }
        }
    }
}
