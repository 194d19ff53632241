/*
 * Slides twelve scene objects between two marker positions each, easing them a little further
 * every frame. MoveToggle reads an on/off entry from region.HeadBottomButtonState for the clicked
 * button and raises one of two flags for the matching object: one sends it to its "Pos" marker,
 * the other back to its "OrigPos" marker. Update moves each object whose flag is raised. It clears
 * the flag and snaps the object onto the target once the object's local position stops changing,
 * using previousLocalPos to compare frames. Start snaps everything to the OrigPos markers and
 * lowers every flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so Unity calls Start once before the first Update and then Update every frame.
/// MoveToggle is public, takes a Button and reads only that button's name.
/// </summary>
public class BottomPanelHead : MonoBehaviour
{

    /// <summary>
    /// The twelve objects that get moved. Each one has its own pair of markers in the next line and
    /// its own pair of flags in the line after.
    /// </summary>
    public GameObject Superficial, LacrimalGlands, LacrimalDuct, thirdEyelid, Globe, ExtraMuscles, OrbitalBloodVess, ZygomaticBone, Teeth, Mandible, Maxilla, Hardararian;
    /// <summary>
    /// Endpoint markers, an OrigPos and a Pos for each object. Only their world positions are read,
    /// at the moment of each frame's step, so moving a marker while a slide is running changes
    /// where that slide ends.
    /// </summary>
    public GameObject SuperOrigPos, SuperPos, LacrimalGlandsOrigPos, LacrimalGlandsPos, LacrimalDuctOrigPos, LacrimalDuctPos, thirdEyelidOrigPos, thirdEyelidPos, GlobePos, GlobeOrigPos, ExtraMusclesOrigPos, ExtraMusclesPos, OrbitalBloodVessOrigPos, OrbitalBloodVessPos, ZygomaticBoneOrigPos, ZygomaticBonePos, TeethOrigPos, TeethPos, MandibleOrigPos, MandiblePos, MaxillaOrigPos, MaxillaPos, HardararianOrigPos, HardararianPos;
    /// <summary>
    /// Direction flags, two per object: the plain flag moves toward the Pos marker and the Back
    /// flag moves toward the OrigPos marker. Update lowers a flag when its move finishes, and
    /// MoveToggle raises one flag while lowering its partner.
    /// </summary>
    public bool MoveSuper, MoveSuperBack, MoveLacrimalGlands, MoveLacrimalGlandsBack, MoveLacrimalDuct, MoveLacrimalDuctBack, MoveEyelid, MoveEyelidBack, MoveGlobe, MoveGlobeBack, MoveExtraMusc, MoveExtraMuscBack, MoveOribitalBlood, MoveOribitalBloodBack, MoveZygoBone, MoveZygoBoneBack, MoveTeeth, MoveTeethBack, MoveMandible, MoveMandibleBack, MoveMaxilla, MoveMaxillaBack, MoveHardarian, MoveHardarianBack;
    /// <summary>
    /// Source of the per-button on/off states that MoveToggle reads by index. The field must be
    /// assigned or MoveToggle throws.
    /// </summary>
    public Region region;
    /// <summary>
    /// The local position each structure had on the previous frame, one value per structure. A
    /// move ends when the position is unchanged between two frames.
    /// </summary>
    Dictionary<GameObject, Vector3> previousLocalPos = new Dictionary<GameObject, Vector3>();
    /// <summary>
    /// Fraction of the remaining distance covered per second of frame time, before Lerp clamps it
    /// to 1.
    /// </summary>
    public float moveSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // Every move starts lowered, so the first Update moves nothing until MoveToggle raises a
        // flag.
        MoveSuper = false;
        MoveSuperBack = false;
        MoveLacrimalGlands = false;
        MoveLacrimalGlandsBack = false;
        MoveLacrimalDuct = false;
        MoveLacrimalDuctBack = false;
        MoveEyelid = false;
        MoveEyelidBack = false;
        MoveGlobe = false;
        MoveGlobeBack = false;
        MoveExtraMusc = false;
        MoveExtraMuscBack = false;
        MoveOribitalBlood = false;
        MoveOribitalBloodBack = false;
        MoveZygoBone = false;
        MoveZygoBoneBack = false;
        MoveTeeth = false;
        MoveTeethBack = false;
        MoveMandible = false;
        MoveMandibleBack = false;
        MoveMaxilla = false;
        MoveMaxillaBack = false;
        MoveHardarian = false;
        MoveHardarianBack = false;

        // World positions are copied here, so each object starts exactly on its OrigPos marker.
        // previousLocalPos is still empty, so the first comparison for each object is made against
        // Vector3.zero.
        Superficial.transform.position = SuperOrigPos.transform.position;
        LacrimalGlands.transform.position = LacrimalGlandsOrigPos.transform.position;
        LacrimalDuct.transform.position = LacrimalDuctOrigPos.transform.position;
        thirdEyelid.transform.position = thirdEyelidOrigPos.transform.position;
        Globe.transform.position = GlobeOrigPos.transform.position;
        ExtraMuscles.transform.position = ExtraMusclesOrigPos.transform.position;
        OrbitalBloodVess.transform.position = OrbitalBloodVessOrigPos.transform.position;
        ZygomaticBone.transform.position = ZygomaticBoneOrigPos.transform.position;
        Teeth.transform.position = TeethOrigPos.transform.position;
        Mandible.transform.position = MandibleOrigPos.transform.position;
        Maxilla.transform.position = MaxillaOrigPos.transform.position;
        Hardararian.transform.position = HardararianOrigPos.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (MoveSuper) {
           // Exponential ease: with moveSpeed 5 and a 0.02 s frame, t is 0.1, so each frame covers
           // 10% of what remains. After 10 frames, 0.9^10 ≈ 0.35 of the distance is still left,
           // and the steps keep shrinking.
           Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperPos.transform.position, moveSpeed * Time.deltaTime);
            // Arrival test: the position stopped changing since the last frame, because the step
            // has become smaller than float precision.
            if (Superficial.transform.localPosition == previousLocalPos.GetValueOrDefault(Superficial)) {
                MoveSuper = false;
                // Lerp only approaches the target, so the object stops a hair short. This
                // assignment puts it exactly on the marker.
                Superficial.transform.position = SuperPos.transform.position;
                // Set the structure's value far from any scene coordinate, so its next move's first
                // frame cannot match it and end at once.
                previousLocalPos[Superficial] = Vector3.one * -1000000000;
            }
			// Record the position only while still moving. If this ran after a stop, it would
			// overwrite the value just set above.
			if (MoveSuper)
			{
				previousLocalPos[Superficial] = Superficial.transform.localPosition;
			}
        }
        // Mirrors the forward block with the OrigPos marker as target. MoveToggle never leaves
        // both flags of one object raised.
        if (MoveSuperBack)
        {
			// Lerp starts from wherever the object is now, so reversing halfway through a move
			// continues smoothly from that point. Lerp clamps t to 1: with moveSpeed 60 and a 0.02
			// s frame (t = 1.2), the object lands on the target in one frame, and the next frame
			// sees no change and ends the move.
			Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperOrigPos.transform.position, moveSpeed * Time.deltaTime);
            // GetValueOrDefault gives Vector3.zero for an object with no entry yet. If that
            // object's first step leaves its local position at the origin, the move ends at once
            // by snapping to the target.
            if (Superficial.transform.localPosition == previousLocalPos.GetValueOrDefault(Superficial))
            {
				MoveSuperBack = false;
				Superficial.transform.position = SuperOrigPos.transform.position;
				// Both directions of one object share this one dictionary entry, so the value left
				// by a forward move also guards the first frame of the next backward move.
				previousLocalPos[Superficial] = Vector3.one * -1000000000;
            }
			if (MoveSuperBack)
			{
				previousLocalPos[Superficial] = Superficial.transform.localPosition;
			}
        }

		////////// LacrimalGlands
		if (MoveLacrimalGlands)
		{
			// The glands use the same step, arrival test and snap as the first object. Only the
			// fields differ.
			LacrimalGlands.transform.position = Vector3.Lerp(LacrimalGlands.transform.position, LacrimalGlandsPos.transform.position, moveSpeed * Time.deltaTime);
            // With moveSpeed 0, or with Time.deltaTime 0 while time is paused, Lerp returns the
            // current position. The second frame then matches the recorded value and snaps the
            // object straight to its target.
            if (LacrimalGlands.transform.localPosition == previousLocalPos.GetValueOrDefault(LacrimalGlands))
            {
				MoveLacrimalGlands = false;
				LacrimalGlands.transform.position = LacrimalGlandsPos.transform.position;
				previousLocalPos[LacrimalGlands] = Vector3.one * -1000000000;
            }
			if (MoveLacrimalGlands)
			{
				previousLocalPos[LacrimalGlands] = LacrimalGlands.transform.localPosition;
			}
		}
		if (MoveLacrimalGlandsBack)
		{
			LacrimalGlands.transform.position = Vector3.Lerp(LacrimalGlands.transform.position, LacrimalGlandsOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (LacrimalGlands.transform.localPosition == previousLocalPos.GetValueOrDefault(LacrimalGlands))
            {
				MoveLacrimalGlandsBack = false;
				LacrimalGlands.transform.position = LacrimalGlandsOrigPos.transform.position;
				previousLocalPos[LacrimalGlands] = Vector3.one * -1000000000;
            }
			if (MoveLacrimalGlandsBack)
			{
				previousLocalPos[LacrimalGlands] = LacrimalGlands.transform.localPosition;
			}
		}

		////////// LacrimalDuct
		if (MoveLacrimalDuct)
		{
			LacrimalDuct.transform.position = Vector3.Lerp(LacrimalDuct.transform.position, LacrimalDuctPos.transform.position, moveSpeed * Time.deltaTime);
            // Unity's Vector3 == counts vectors as equal when they differ by less than about 1e-5.
            // So the move ends once a frame's step falls below that distance, not only at exact
            // float equality.
            if (LacrimalDuct.transform.localPosition == previousLocalPos.GetValueOrDefault(LacrimalDuct))
            {
				MoveLacrimalDuct = false;
				LacrimalDuct.transform.position = LacrimalDuctPos.transform.position;
				previousLocalPos[LacrimalDuct] = Vector3.one * -1000000000;
            }
			if (MoveLacrimalDuct)
			{
				previousLocalPos[LacrimalDuct] = LacrimalDuct.transform.localPosition;
			}
		}
		if (MoveLacrimalDuctBack)
		{
			LacrimalDuct.transform.position = Vector3.Lerp(LacrimalDuct.transform.position, LacrimalDuctOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (LacrimalDuct.transform.localPosition == previousLocalPos.GetValueOrDefault(LacrimalDuct))
            {
				MoveLacrimalDuctBack = false;
				LacrimalDuct.transform.position = LacrimalDuctOrigPos.transform.position;
				previousLocalPos[LacrimalDuct] = Vector3.one * -1000000000;
            }
			if (MoveLacrimalDuctBack)
			{
				previousLocalPos[LacrimalDuct] = LacrimalDuct.transform.localPosition;
			}
		}

		////////// thirdEyelid
		if (MoveEyelid)
		{
			// The step works on the world position while the test reads the local position. With a
			// parent that holds still, both change by the same amount each frame.
			thirdEyelid.transform.position = Vector3.Lerp(thirdEyelid.transform.position, thirdEyelidPos.transform.position, moveSpeed * Time.deltaTime);
            if (thirdEyelid.transform.localPosition == previousLocalPos.GetValueOrDefault(thirdEyelid))
            {
				MoveEyelid = false;
				thirdEyelid.transform.position = thirdEyelidPos.transform.position;
				previousLocalPos[thirdEyelid] = Vector3.one * -1000000000;
            }
			if (MoveEyelid)
			{
				previousLocalPos[thirdEyelid] = thirdEyelid.transform.localPosition;
			}
		}
		if (MoveEyelidBack)
		{
			thirdEyelid.transform.position = Vector3.Lerp(thirdEyelid.transform.position, thirdEyelidOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (thirdEyelid.transform.localPosition == previousLocalPos.GetValueOrDefault(thirdEyelid))
            {
				MoveEyelidBack = false;
				thirdEyelid.transform.position = thirdEyelidOrigPos.transform.position;
				previousLocalPos[thirdEyelid] = Vector3.one * -1000000000;
            }
			if (MoveEyelidBack)
			{
				previousLocalPos[thirdEyelid] = thirdEyelid.transform.localPosition;
			}
		}

		////////// Globe
		if (MoveGlobe)
		{
			// t grows with frame time, so a slow frame takes a larger step. The total travel time
			// is therefore only roughly the same at different frame rates.
			Globe.transform.position = Vector3.Lerp(Globe.transform.position, GlobePos.transform.position, moveSpeed * Time.deltaTime);
            if (Globe.transform.localPosition == previousLocalPos.GetValueOrDefault(Globe))
            {
				MoveGlobe = false;
				Globe.transform.position = GlobePos.transform.position;
				previousLocalPos[Globe] = Vector3.one * -1000000000;
            }
			if (MoveGlobe)
			{
				previousLocalPos[Globe] = Globe.transform.localPosition;
			}
		}
		if (MoveGlobeBack)
		{
			Globe.transform.position = Vector3.Lerp(Globe.transform.position, GlobeOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Globe.transform.localPosition == previousLocalPos.GetValueOrDefault(Globe))
            {
				MoveGlobeBack = false;
				Globe.transform.position = GlobeOrigPos.transform.position;
				previousLocalPos[Globe] = Vector3.one * -1000000000;
            }
			if (MoveGlobeBack)
			{
				previousLocalPos[Globe] = Globe.transform.localPosition;
			}
		}

		////////// ExtraMuscles
		if (MoveExtraMusc)
		{
			// Every object has its own pair of blocks, so several objects can be sliding during
			// the same frame.
			ExtraMuscles.transform.position = Vector3.Lerp(ExtraMuscles.transform.position, ExtraMusclesPos.transform.position, moveSpeed * Time.deltaTime);
            if (ExtraMuscles.transform.localPosition == previousLocalPos.GetValueOrDefault(ExtraMuscles))
            {
				MoveExtraMusc = false;
				ExtraMuscles.transform.position = ExtraMusclesPos.transform.position;
				previousLocalPos[ExtraMuscles] = Vector3.one * -1000000000;
            }
			if (MoveExtraMusc)
			{
				previousLocalPos[ExtraMuscles] = ExtraMuscles.transform.localPosition;
			}
		}
		if (MoveExtraMuscBack)
		{
			ExtraMuscles.transform.position = Vector3.Lerp(ExtraMuscles.transform.position, ExtraMusclesOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ExtraMuscles.transform.localPosition == previousLocalPos.GetValueOrDefault(ExtraMuscles))
            {
				MoveExtraMuscBack = false;
				ExtraMuscles.transform.position = ExtraMusclesOrigPos.transform.position;
				previousLocalPos[ExtraMuscles] = Vector3.one * -1000000000;
            }
			if (MoveExtraMuscBack)
			{
				previousLocalPos[ExtraMuscles] = ExtraMuscles.transform.localPosition;
			}
		}

		////////// OribitalBlood
		if (MoveOribitalBlood)
		{
			OrbitalBloodVess.transform.position = Vector3.Lerp(OrbitalBloodVess.transform.position, OrbitalBloodVessPos.transform.position, moveSpeed * Time.deltaTime);
            if (OrbitalBloodVess.transform.localPosition == previousLocalPos.GetValueOrDefault(OrbitalBloodVess))
            {
				MoveOribitalBlood = false;
				OrbitalBloodVess.transform.position = OrbitalBloodVessPos.transform.position;
				previousLocalPos[OrbitalBloodVess] = Vector3.one * -1000000000;
            }
			if (MoveOribitalBlood)
			{
				previousLocalPos[OrbitalBloodVess] = OrbitalBloodVess.transform.localPosition;
			}
		}
		if (MoveOribitalBloodBack)
		{
			// This line is inside the per-frame block, so it writes to the console on every frame
			// until the backward move ends.
			print("MOVE IT BACK!!!!!!");
			OrbitalBloodVess.transform.position = Vector3.Lerp(OrbitalBloodVess.transform.position, OrbitalBloodVessOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (OrbitalBloodVess.transform.localPosition == previousLocalPos.GetValueOrDefault(OrbitalBloodVess))
            {
				MoveOribitalBloodBack = false;
				OrbitalBloodVess.transform.position = OrbitalBloodVessOrigPos.transform.position;
				previousLocalPos[OrbitalBloodVess] = Vector3.one * -1000000000;
            }
			if (MoveOribitalBloodBack)
			{
				previousLocalPos[OrbitalBloodVess] = OrbitalBloodVess.transform.localPosition;
			}
		}

		////////// ZygomaticBone
		if (MoveZygoBone)
		{
			// Same step, test and snap as the other objects, toward the Pos marker.
			ZygomaticBone.transform.position = Vector3.Lerp(ZygomaticBone.transform.position, ZygomaticBonePos.transform.position, moveSpeed * Time.deltaTime);
            if (ZygomaticBone.transform.localPosition == previousLocalPos.GetValueOrDefault(ZygomaticBone))
            {
				MoveZygoBone = false;
				ZygomaticBone.transform.position = ZygomaticBonePos.transform.position;
				previousLocalPos[ZygomaticBone] = Vector3.one * -1000000000;
            }
			if (MoveZygoBone)
			{
				previousLocalPos[ZygomaticBone] = ZygomaticBone.transform.localPosition;
			}
		}
		if (MoveZygoBoneBack)
		{
			ZygomaticBone.transform.position = Vector3.Lerp(ZygomaticBone.transform.position, ZygomaticBoneOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ZygomaticBone.transform.localPosition == previousLocalPos.GetValueOrDefault(ZygomaticBone))
            {
				MoveZygoBoneBack = false;
				ZygomaticBone.transform.position = ZygomaticBoneOrigPos.transform.position;
				previousLocalPos[ZygomaticBone] = Vector3.one * -1000000000;
            }
			if (MoveZygoBoneBack)
			{
				previousLocalPos[ZygomaticBone] = ZygomaticBone.transform.localPosition;
			}
		}

		////////// Teeth
		if (MoveTeeth)
		{
			// Same pattern again. The dictionary entry is keyed by the Teeth object itself.
			Teeth.transform.position = Vector3.Lerp(Teeth.transform.position, TeethPos.transform.position, moveSpeed * Time.deltaTime);
            if (Teeth.transform.localPosition == previousLocalPos.GetValueOrDefault(Teeth))
            {
				MoveTeeth = false;
				Teeth.transform.position = TeethPos.transform.position;
				previousLocalPos[Teeth] = Vector3.one * -1000000000;
            }
			if (MoveTeeth)
			{
				previousLocalPos[Teeth] = Teeth.transform.localPosition;
			}
		}
		if (MoveTeethBack)
		{
			Teeth.transform.position = Vector3.Lerp(Teeth.transform.position, TeethOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Teeth.transform.localPosition == previousLocalPos.GetValueOrDefault(Teeth))
            {
				MoveTeethBack = false;
				Teeth.transform.position = TeethOrigPos.transform.position;
				previousLocalPos[Teeth] = Vector3.one * -1000000000;
            }
			if (MoveTeethBack)
			{
				previousLocalPos[Teeth] = Teeth.transform.localPosition;
			}
		}

		////////// Mandible
		if (MoveMandible)
		{
			// Forward move for Mandible, ending exactly on MandiblePos.
			Mandible.transform.position = Vector3.Lerp(Mandible.transform.position, MandiblePos.transform.position, moveSpeed * Time.deltaTime);
			if (Mandible.transform.localPosition == previousLocalPos.GetValueOrDefault(Mandible))
			{
				MoveMandible = false;
				Mandible.transform.position = MandiblePos.transform.position;
				previousLocalPos[Mandible] = Vector3.one * -1000000000;
            }
			if (MoveMandible)
			{
				previousLocalPos[Mandible] = Mandible.transform.localPosition;
			}
		}
		if (MoveMandibleBack)
		{
			Mandible.transform.position = Vector3.Lerp(Mandible.transform.position, MandibleOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Mandible.transform.localPosition == previousLocalPos.GetValueOrDefault(Mandible))
            {
				MoveMandibleBack = false;
				Mandible.transform.position = MandibleOrigPos.transform.position;
				previousLocalPos[Mandible] = Vector3.one * -1000000000;
            }
			if (MoveMandibleBack)
			{
				previousLocalPos[Mandible] = Mandible.transform.localPosition;
			}
		}

		////////// Maxilla
		if (MoveMaxilla)
		{
			// Forward move for Maxilla. MoveToggle reads index 0 of the state array for this
			// object.
			Maxilla.transform.position = Vector3.Lerp(Maxilla.transform.position, MaxillaPos.transform.position, moveSpeed * Time.deltaTime);
            if (Maxilla.transform.localPosition == previousLocalPos.GetValueOrDefault(Maxilla))
            {
				MoveMaxilla = false;
				Maxilla.transform.position = MaxillaPos.transform.position;
				previousLocalPos[Maxilla] = Vector3.one * -1000000000;
            }
			if (MoveMaxilla)
			{
				previousLocalPos[Maxilla] = Maxilla.transform.localPosition;
			}
		}
		if (MoveMaxillaBack)
		{
			Maxilla.transform.position = Vector3.Lerp(Maxilla.transform.position, MaxillaOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Maxilla.transform.localPosition == previousLocalPos.GetValueOrDefault(Maxilla))
            {
				MoveMaxillaBack = false;
				Maxilla.transform.position = MaxillaOrigPos.transform.position;
				previousLocalPos[Maxilla] = Vector3.one * -1000000000;
            }
			if (MoveMaxillaBack)
			{
				previousLocalPos[Maxilla] = Maxilla.transform.localPosition;
			}
		}

		////////// Hardararian
		if (MoveHardarian)
		{
			// The last forward block. Once the backward block below runs, this frame's work for
			// every object is done.
			Hardararian.transform.position = Vector3.Lerp(Hardararian.transform.position, HardararianPos.transform.position, moveSpeed * Time.deltaTime);
            if (Hardararian.transform.localPosition == previousLocalPos.GetValueOrDefault(Hardararian))
            {
				MoveHardarian = false;
				Hardararian.transform.position = HardararianPos.transform.position;
				previousLocalPos[Hardararian] = Vector3.one * -1000000000;
            }
			if (MoveHardarian)
			{
				previousLocalPos[Hardararian] = Hardararian.transform.localPosition;
			}
		}
		if (MoveHardarianBack)
		{
			// Backward move for the last object, ending exactly on HardararianOrigPos.
			Hardararian.transform.position = Vector3.Lerp(Hardararian.transform.position, HardararianOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Hardararian.transform.localPosition == previousLocalPos.GetValueOrDefault(Hardararian))
            {
				MoveHardarianBack = false;
				Hardararian.transform.position = HardararianOrigPos.transform.position;
				previousLocalPos[Hardararian] = Vector3.one * -1000000000;
            }
			if (MoveHardarianBack)
			{
				previousLocalPos[Hardararian] = Hardararian.transform.localPosition;
			}
		}
    }

    /// <summary>
    /// Maps a clicked button to one object and chooses its direction from the region state. It only
    /// raises and lowers flags; the movement itself happens across later Update calls.
    /// </summary>
    public void MoveToggle(Button b)
    {
		// The match uses the button object's name and is case-sensitive, so renaming a button in
		// the scene silently breaks its link here.
		switch (b.name)
        {
			// Each case reads a fixed index: 0 Maxilla, 1 Mandible, 2 Teeth, 3 Zygomatic, 4
			// Orbital vessels, 5 Extraocular, 6 Globe, 7 Hardarian, 8 Eyelid, 9 Glands, 10 Duct,
			// 11 Superficial.
			case "Superficial Muscles":
				// The state entry is read exactly as it stands and is never changed here. True
				// means move out to Pos and false means move back to OrigPos, so the entry must
				// already hold the new state when this runs.
				if (region.HeadBottomButtonState[11])
                {
					// The opposite flag is lowered first, so a reversal halts the other direction
					// before the next Update instead of letting both run.
					MoveSuperBack = false;
					MoveSuper = true;
                }
                else
                {
					MoveSuper = false;
					MoveSuperBack = true;
                }
				break;
			case "Orbital Blood Vessels":
				// Writes to the console on every click of this button, whichever way the state
				// points.
				print("IN ORBITAL BLOOD!!!!");
				if (region.HeadBottomButtonState[4])
                {
					print("Move the button over");
					MoveOribitalBloodBack = false;
					MoveOribitalBlood = true;
                }
                else
                {
					print("MOVE IT ALLLLL BAAACCCKKK!!!!");
					MoveOribitalBlood = false;
					MoveOribitalBloodBack = true;
                }
				break;
			case "Extraocular Muscles":
				if (region.HeadBottomButtonState[5])
				{
					MoveExtraMuscBack = false;
					MoveExtraMusc = true;
				}
				else
				{
					MoveExtraMusc = false;
					MoveExtraMuscBack = true;
				}
				break;
			case "Globe":
				if (region.HeadBottomButtonState[6])
				{
					MoveGlobeBack = false;
					MoveGlobe = true;
				}
				else
				{
					MoveGlobe = false;
					MoveGlobeBack = true;
				}
				break;
			// The label uses a digit prefix, and the button's name must match it exactly.
			case "3rd Eyelid":
				if (region.HeadBottomButtonState[8])
				{
					// Logs which branch was taken for this button.
					Debug.Log("3rd Eyelid True");
					MoveEyelidBack = false;
					MoveEyelid = true;
				}
				else
				{
					Debug.Log("3rd Eyelid FALSE");
					MoveEyelid = false;
					MoveEyelidBack = true;
				}
				break;
			case "Lacrimal Glands":
				if (region.HeadBottomButtonState[9])
				{
					MoveLacrimalGlandsBack = false;
					MoveLacrimalGlands = true;
				}
				else
				{
					MoveLacrimalGlands = false;
					MoveLacrimalGlandsBack = true;
				}
				break;
			case "Lacrimal Duct":
				if (region.HeadBottomButtonState[10])
				{
					MoveLacrimalDuctBack = false;
					MoveLacrimalDuct = true;
				}
				else
				{
					MoveLacrimalDuct = false;
					MoveLacrimalDuctBack = true;
				}
				break;
			// The slash and the spaces are part of the name that has to match.
			case "Maxilla / Cranium":
				Debug.Log("Maxilla / Cranium");
				if (region.HeadBottomButtonState[0])
                {
					MoveMaxillaBack = false;
					MoveMaxilla = true;
                }
                else
                {
					MoveMaxilla = false;
					MoveMaxillaBack = true;
                }
				break;
			case "Mandible":
				if (region.HeadBottomButtonState[1])
				{
					MoveMandibleBack = false;
					MoveMandible = true;
				}
				else
				{
					MoveMandible = false;
					MoveMandibleBack = true;
				}
				break;
			case "Teeth":
				if (region.HeadBottomButtonState[2])
				{
					MoveTeethBack = false;
					MoveTeeth = true;
				}
				else
				{
					MoveTeeth = false;
					MoveTeethBack = true;
				}
				break;
			case "Zygomatic Bone":
				if (region.HeadBottomButtonState[3])
				{
					MoveZygoBoneBack = false;
					MoveZygoBone = true;
				}
				else
				{
					MoveZygoBone = false;
					MoveZygoBoneBack = true;
				}
				break;
			case "Hardarian Gland":
				// This object reads index 7, which sits between the eye entries in the array
				// order.
				if (region.HeadBottomButtonState[7])
				{
					MoveHardarianBack = false;
					MoveHardarian = true;
				}
				else
				{
					MoveHardarian = false;
					MoveHardarianBack = true;
				}
				break;
			// Names that match no case change no flags and leave any running moves alone.
			default:
				break;
        }
    }
}
