using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Slides each head structure between its original marker and its exploded marker, one pair of
/// flags per structure: the forward flag moves it out and the Back flag moves it home.
/// </summary>
public class BottomPanelHead : MonoBehaviour
{

    public GameObject Superficial, LacrimalGlands, LacrimalDuct, thirdEyelid, Globe, ExtraMuscles, OrbitalBloodVess, ZygomaticBone, Teeth, Mandible, Maxilla, Hardararian;
    public GameObject SuperOrigPos, SuperPos, LacrimalGlandsOrigPos, LacrimalGlandsPos, LacrimalDuctOrigPos, LacrimalDuctPos, thirdEyelidOrigPos, thirdEyelidPos, GlobePos, GlobeOrigPos, ExtraMusclesOrigPos, ExtraMusclesPos, OrbitalBloodVessOrigPos, OrbitalBloodVessPos, ZygomaticBoneOrigPos, ZygomaticBonePos, TeethOrigPos, TeethPos, MandibleOrigPos, MandiblePos, MaxillaOrigPos, MaxillaPos, HardararianOrigPos, HardararianPos;
    public bool MoveSuper, MoveSuperBack, MoveLacrimalGlands, MoveLacrimalGlandsBack, MoveLacrimalDuct, MoveLacrimalDuctBack, MoveEyelid, MoveEyelidBack, MoveGlobe, MoveGlobeBack, MoveExtraMusc, MoveExtraMuscBack, MoveOribitalBlood, MoveOribitalBloodBack, MoveZygoBone, MoveZygoBoneBack, MoveTeeth, MoveTeethBack, MoveMandible, MoveMandibleBack, MoveMaxilla, MoveMaxillaBack, MoveHardarian, MoveHardarianBack;
    public Region region;
    /// <summary>
    /// The x local position seen on the previous frame, shared by every structure. A move ends when
    /// x is unchanged between two frames.
    /// </summary>
    float moveBtnsTempPos = 0;
    /// <summary>
    /// Fraction factor for Lerp. With moveSpeed 5 at 50 fps, t = 5 * 0.02 = 0.1, so each frame
    /// covers 10% of the remaining gap. A gap of 1 becomes 0.9 after one frame and about 0.59 after
    /// five. A t of 1 or more jumps straight to the target, because Lerp clamps t to 0..1.
    /// </summary>
    public float moveSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // Every flag starts cleared, so nothing moves until a toggle button sets one.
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

        // Each structure starts exactly on its original marker, whatever its placement in the
        // scene. Each Back move later returns it to that same marker.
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
           // Lerp moves the structure a fixed fraction of the remaining distance each frame, so it
           // slows as it nears the target and never reaches it by interpolation alone.
           Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperPos.transform.position, moveSpeed * Time.deltaTime);
            // Arrival test: x stopped changing since the last frame, because the step has become
            // smaller than float precision. Only x is compared, so a structure whose markers
            // differ only in y or z stops on its second frame, when x matches the value stored on
            // the first.
            if (Superficial.transform.localPosition.x == moveBtnsTempPos) {
                MoveSuper = false;
                // Snap to the exact marker, because the interpolation itself never lands on it.
                Superficial.transform.position = SuperPos.transform.position;
                // Set the shared value far from any scene coordinate, so the next move's first
                // frame cannot match it and end at once.
                moveBtnsTempPos = -1000000000;
            }
			// Record x only while still moving. If this ran after a stop, it would overwrite the
			// value just set above.
			if (MoveSuper)
			{
				moveBtnsTempPos = Superficial.transform.localPosition.x;
			}
        }
        // Mirror of the forward move, aimed at the original marker. If both flags were set, both
        // blocks would run each frame and pull in opposite directions. MoveToggle always clears
        // one before it sets the other.
        if (MoveSuperBack)
        {
			Superficial.transform.position = Vector3.Lerp(Superficial.transform.position, SuperOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Superficial.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveSuperBack = false;
				Superficial.transform.position = SuperOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveSuperBack)
			{
				moveBtnsTempPos = Superficial.transform.localPosition.x;
			}
        }

		////////// LacrimalGlands
		if (MoveLacrimalGlands)
		{
			LacrimalGlands.transform.position = Vector3.Lerp(LacrimalGlands.transform.position, LacrimalGlandsPos.transform.position, moveSpeed * Time.deltaTime);
            if (LacrimalGlands.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveLacrimalGlands = false;
				LacrimalGlands.transform.position = LacrimalGlandsPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveLacrimalGlands)
			{
				moveBtnsTempPos = LacrimalGlands.transform.localPosition.x;
			}
		}
		if (MoveLacrimalGlandsBack)
		{
			LacrimalGlands.transform.position = Vector3.Lerp(LacrimalGlands.transform.position, LacrimalGlandsOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (LacrimalGlands.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveLacrimalGlandsBack = false;
				LacrimalGlands.transform.position = LacrimalGlandsOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveLacrimalGlandsBack)
			{
				moveBtnsTempPos = LacrimalGlands.transform.localPosition.x;
			}
		}

		////////// LacrimalDuct
		if (MoveLacrimalDuct)
		{
			LacrimalDuct.transform.position = Vector3.Lerp(LacrimalDuct.transform.position, LacrimalDuctPos.transform.position, moveSpeed * Time.deltaTime);
            if (LacrimalDuct.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveLacrimalDuct = false;
				LacrimalDuct.transform.position = LacrimalDuctPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveLacrimalDuct)
			{
				moveBtnsTempPos = LacrimalDuct.transform.localPosition.x;
			}
		}
		if (MoveLacrimalDuctBack)
		{
			LacrimalDuct.transform.position = Vector3.Lerp(LacrimalDuct.transform.position, LacrimalDuctOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (LacrimalDuct.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveLacrimalDuctBack = false;
				LacrimalDuct.transform.position = LacrimalDuctOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveLacrimalDuctBack)
			{
				moveBtnsTempPos = LacrimalDuct.transform.localPosition.x;
			}
		}

		////////// thirdEyelid
		if (MoveEyelid)
		{
			thirdEyelid.transform.position = Vector3.Lerp(thirdEyelid.transform.position, thirdEyelidPos.transform.position, moveSpeed * Time.deltaTime);
            if (thirdEyelid.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveEyelid = false;
				thirdEyelid.transform.position = thirdEyelidPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveEyelid)
			{
				moveBtnsTempPos = thirdEyelid.transform.localPosition.x;
			}
		}
		if (MoveEyelidBack)
		{
			thirdEyelid.transform.position = Vector3.Lerp(thirdEyelid.transform.position, thirdEyelidOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (thirdEyelid.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveEyelidBack = false;
				thirdEyelid.transform.position = thirdEyelidOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveEyelidBack)
			{
				moveBtnsTempPos = thirdEyelid.transform.localPosition.x;
			}
		}

		////////// Globe
		if (MoveGlobe)
		{
			Globe.transform.position = Vector3.Lerp(Globe.transform.position, GlobePos.transform.position, moveSpeed * Time.deltaTime);
            if (Globe.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveGlobe = false;
				Globe.transform.position = GlobePos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveGlobe)
			{
				moveBtnsTempPos = Globe.transform.localPosition.x;
			}
		}
		if (MoveGlobeBack)
		{
			Globe.transform.position = Vector3.Lerp(Globe.transform.position, GlobeOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Globe.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveGlobeBack = false;
				Globe.transform.position = GlobeOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveGlobeBack)
			{
				moveBtnsTempPos = Globe.transform.localPosition.x;
			}
		}

		////////// ExtraMuscles
		if (MoveExtraMusc)
		{
			ExtraMuscles.transform.position = Vector3.Lerp(ExtraMuscles.transform.position, ExtraMusclesPos.transform.position, moveSpeed * Time.deltaTime);
            if (ExtraMuscles.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveExtraMusc = false;
				ExtraMuscles.transform.position = ExtraMusclesPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveExtraMusc)
			{
				moveBtnsTempPos = ExtraMuscles.transform.localPosition.x;
			}
		}
		if (MoveExtraMuscBack)
		{
			ExtraMuscles.transform.position = Vector3.Lerp(ExtraMuscles.transform.position, ExtraMusclesOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ExtraMuscles.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveExtraMuscBack = false;
				ExtraMuscles.transform.position = ExtraMusclesOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveExtraMuscBack)
			{
				moveBtnsTempPos = ExtraMuscles.transform.localPosition.x;
			}
		}

		////////// OribitalBlood
		if (MoveOribitalBlood)
		{
			OrbitalBloodVess.transform.position = Vector3.Lerp(OrbitalBloodVess.transform.position, OrbitalBloodVessPos.transform.position, moveSpeed * Time.deltaTime);
            if (OrbitalBloodVess.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveOribitalBlood = false;
				OrbitalBloodVess.transform.position = OrbitalBloodVessPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveOribitalBlood)
			{
				moveBtnsTempPos = OrbitalBloodVess.transform.localPosition.x;
			}
		}
		if (MoveOribitalBloodBack)
		{
			// Logs each frame while the vessels return.
			print("MOVE IT BACK!!!!!!");
			OrbitalBloodVess.transform.position = Vector3.Lerp(OrbitalBloodVess.transform.position, OrbitalBloodVessOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (OrbitalBloodVess.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveOribitalBloodBack = false;
				OrbitalBloodVess.transform.position = OrbitalBloodVessOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveOribitalBloodBack)
			{
				moveBtnsTempPos = OrbitalBloodVess.transform.localPosition.x;
			}
		}

		////////// ZygomaticBone
		if (MoveZygoBone)
		{
			ZygomaticBone.transform.position = Vector3.Lerp(ZygomaticBone.transform.position, ZygomaticBonePos.transform.position, moveSpeed * Time.deltaTime);
            if (ZygomaticBone.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveZygoBone = false;
				ZygomaticBone.transform.position = ZygomaticBonePos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveZygoBone)
			{
				moveBtnsTempPos = ZygomaticBone.transform.localPosition.x;
			}
		}
		if (MoveZygoBoneBack)
		{
			ZygomaticBone.transform.position = Vector3.Lerp(ZygomaticBone.transform.position, ZygomaticBoneOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (ZygomaticBone.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveZygoBoneBack = false;
				ZygomaticBone.transform.position = ZygomaticBoneOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveZygoBoneBack)
			{
				moveBtnsTempPos = ZygomaticBone.transform.localPosition.x;
			}
		}

		////////// Teeth
		if (MoveTeeth)
		{
			Teeth.transform.position = Vector3.Lerp(Teeth.transform.position, TeethPos.transform.position, moveSpeed * Time.deltaTime);
            if (Teeth.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveTeeth = false;
				Teeth.transform.position = TeethPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveTeeth)
			{
				moveBtnsTempPos = Teeth.transform.localPosition.x;
			}
		}
		if (MoveTeethBack)
		{
			Teeth.transform.position = Vector3.Lerp(Teeth.transform.position, TeethOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Teeth.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveTeethBack = false;
				Teeth.transform.position = TeethOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveTeethBack)
			{
				moveBtnsTempPos = Teeth.transform.localPosition.x;
			}
		}

		////////// Mandible
		if (MoveMandible)
		{
			Mandible.transform.position = Vector3.Lerp(Mandible.transform.position, MandiblePos.transform.position, moveSpeed * Time.deltaTime);
			if (Mandible.transform.localPosition.x == moveBtnsTempPos)
			{
				MoveMandible = false;
				Mandible.transform.position = MandiblePos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveMandible)
			{
				moveBtnsTempPos = Mandible.transform.localPosition.x;
			}
		}
		if (MoveMandibleBack)
		{
			Mandible.transform.position = Vector3.Lerp(Mandible.transform.position, MandibleOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Mandible.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveMandibleBack = false;
				Mandible.transform.position = MandibleOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveMandibleBack)
			{
				moveBtnsTempPos = Mandible.transform.localPosition.x;
			}
		}

		////////// Maxilla
		if (MoveMaxilla)
		{
			Maxilla.transform.position = Vector3.Lerp(Maxilla.transform.position, MaxillaPos.transform.position, moveSpeed * Time.deltaTime);
            if (Maxilla.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveMaxilla = false;
				Maxilla.transform.position = MaxillaPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveMaxilla)
			{
				moveBtnsTempPos = Maxilla.transform.localPosition.x;
			}
		}
		if (MoveMaxillaBack)
		{
			Maxilla.transform.position = Vector3.Lerp(Maxilla.transform.position, MaxillaOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Maxilla.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveMaxillaBack = false;
				Maxilla.transform.position = MaxillaOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveMaxillaBack)
			{
				moveBtnsTempPos = Maxilla.transform.localPosition.x;
			}
		}

		////////// Hardararian
		if (MoveHardarian)
		{
			Hardararian.transform.position = Vector3.Lerp(Hardararian.transform.position, HardararianPos.transform.position, moveSpeed * Time.deltaTime);
            if (Hardararian.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveHardarian = false;
				Hardararian.transform.position = HardararianPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveHardarian)
			{
				moveBtnsTempPos = Hardararian.transform.localPosition.x;
			}
		}
		if (MoveHardarianBack)
		{
			Hardararian.transform.position = Vector3.Lerp(Hardararian.transform.position, HardararianOrigPos.transform.position, moveSpeed * Time.deltaTime);
            if (Hardararian.transform.localPosition.x == moveBtnsTempPos)
            {
				MoveHardarianBack = false;
				Hardararian.transform.position = HardararianOrigPos.transform.position;
				moveBtnsTempPos = -1000000000;
            }
			if (MoveHardarianBack)
			{
				moveBtnsTempPos = Hardararian.transform.localPosition.x;
			}
		}
    }

    /// <summary>
    /// Handler for the structure toggle buttons. It picks the direction from the button's state in
    /// region.HeadBottomButtonState: true sends the structure out and false sends it back. That
    /// state must already hold the new value when this runs.
    /// </summary>
    public void MoveToggle(Button b)
    {
		// Dispatch is on the button's GameObject name, so renaming a button in the scene silently
		// disables its case, and the default case does nothing.
		switch (b.name)
        {
			case "Superficial Muscles":
				// Each name maps to a fixed index in HeadBottomButtonState: 0 Maxilla, 1 Mandible,
				// 2 Teeth, 3 Zygomatic, 4 Orbital vessels, 5 Extraocular, 6 Globe, 7 Hardarian, 8
				// 3rd eyelid, 9 Lacrimal glands, 10 Lacrimal duct, 11 Superficial. The array needs
				// at least 12 entries.
				if (region.HeadBottomButtonState[11])
                {
					// The opposite flag is cleared first, so pressing again mid-move reverses from
					// the structure's current spot.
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
			case "3rd Eyelid":
				if (region.HeadBottomButtonState[8])
				{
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
			default:
				break;
        }
    }
}
