using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;

/// <summary>
/// Records freehand strokes as VectorLines while drawing is enabled. Finished strokes are kept in
/// lines so Undo and Clear can remove them.
/// </summary>
public class Draw : MonoBehaviour {
	public int maxPoints = 5000;
	public float lineWidth = 4.0f;
	public float capLineWidth = 20f;
    public Texture lineTex;
    public Texture capLineTex;
	public Texture capTex;
	public float distanceFromCamera = 1;
	public bool line3D = false;

	private bool DrawingEnabled;
    private Color lineColor;
    private VectorLine VectorLine;

	Vector3 previousPosition;
	/// <summary>
	/// Compared against the squared pixel distance, so no square root is needed. Start recomputes
	/// it from minPixelMove, e.g. 5 px gives 25.
	/// </summary>
	int sqrMinPixelMove = 5 * 5;
	public int minPixelMove = 5;
	int pointCount = 0;
	bool canDraw = false;
	Texture tex;
	float useLineWidth;

	VectorLine line;
	public List <VectorLine> lines; 

	public UnityEngine.UI.Button[] colorButtons;
    public ButtonLogic buttonLogic;

    bool firstTime = true;
    public Transform myCanvas;

    void Start () { 
		lineColor = Color.black;

        lines = new List<VectorLine>();

		tex = lineTex;
		useLineWidth = lineWidth;

		sqrMinPixelMove = minPixelMove * minPixelMove;
	}
	
	void Update () {
        if (DrawingEnabled)
        {
            Vector3 p = GetMousePos();
            if (Input.GetMouseButtonDown(0))
            {
                //start to draw
                //create new line
                if (line3D)
                {
                    // Each press starts a new stroke. 3D strokes hold world points and 2D strokes
                    // hold screen pixels.
                    line = new VectorLine("DrawnLine3D", new List<Vector3>(), tex, useLineWidth, LineType.Continuous, Joins.Weld);
                }
                else
                {
                    line = new VectorLine("DrawnLine", new List<Vector2>(), tex, useLineWidth, LineType.Continuous, Joins.Weld);
                }

                line.endPointsUpdate = 1;
                // This is stored in raw screen pixels even in 3D mode, because the move threshold
                // is measured in pixels.
                previousPosition = Input.mousePosition;
                if (line3D)
                {
                    line.points3.Add(p);

                }
                else
                {
                    line.points2.Add(p);
                }
                // Adding points requires canDraw, which is reset on every press.
                canDraw = true;
            }

            else if (Input.GetMouseButton(0))
            {
                //are we moving yet
                if (((Input.mousePosition - previousPosition).sqrMagnitude > sqrMinPixelMove) && (canDraw))
                {
                    //we are moving add point and set prev
                   

                    previousPosition = Input.mousePosition;

                    if (line3D)
                    {
                        line.points3.Add(p);

                        pointCount = line.points3.Count;
                        line.Draw3D();
                        line.smoothWidth = true;
                        line.continuousTexture = true;

                    }
                    else
                    {
                        line.points2.Add(p);
                        pointCount = line.points2.Count;
                        line.Draw();
                        line.smoothWidth = true;
                        line.continuousTexture = true;

                    }




                    //max draw points reached
                    if (pointCount >= maxPoints)
                    {
                        // Once the cap is reached, the stroke stops growing until the button is
                        // released and pressed again.
                        canDraw = false;
                    }

                    // The VectorCanvas object is found by name and reparented under myCanvas only
                    // once. Its sibling index sets where strokes render among the UI children.
                    if (GameObject.Find("VectorCanvas") && firstTime)
                    {
                        GameObject vectorCanvas = GameObject.Find("VectorCanvas");

                        vectorCanvas.transform.SetParent(myCanvas);
                        vectorCanvas.transform.SetSiblingIndex(4);

                        firstTime = false;
                    }


                }
            }

            //mouse up: remove a line that is only a single point
            else if (Input.GetMouseButtonUp(0))
            {
                // A tap, or a move below minPixelMove, leaves a single-point stroke, so its object
                // is destroyed.
                if (line != null && (line3D ? line.points3.Count : line.points2.Count) < 2)
                {
                    Destroy(line.rectTransform.gameObject);
                }
            }
        }
	  //mouse up- end of draw
      if (Input.GetMouseButtonUp(0) && line != null && (line3D ? line.points3.Count : line.points2.Count) > 1)
        {
            Debug.Log("END DRAW");
            // This runs even while drawing is disabled. Only strokes with at least two points are
            // kept, each once: the stroke is let go here.
            lines.Add(line);
            line.smoothWidth = true;
            line.continuousTexture = true;
            line = null;
        }

        //change the color of the selected line (update)
        if (line != null)
        {
            // The colour is reapplied every frame while a stroke is being drawn.
            line.SetColor(lineColor);
        }
    }

	public Vector2 RandomPoint() {
		// The integer overload of Random.Range excludes its maximum, so x stays below
		// Screen.width.
		return new Vector2(Random.Range(0, Screen.width), Random.Range(0, Screen.height));
	}


	public Vector3 GetMousePos(){
		// We have to convert to 3D world points
		Vector3 ScreenPoint = Input.mousePosition;
		//if 3d find point in the distance of the line.drawdepth
		if (line3D) {
			// z is the distance in front of the camera at which the screen point is placed.
			ScreenPoint.z = distanceFromCamera; 
			return Camera.main.ScreenToWorldPoint(ScreenPoint);
		} else {
			return Input.mousePosition;
		}
	}

    public void EnableDraw(bool enable)
    {
        DrawingEnabled = enable;
    }

    public void SetLineColor(Color chosenColor)
    {
        lineColor = chosenColor;
    }


    public void Undo()
	{
        //remove line from the list of vector lines
        if (lines.Count > 0)
        {
            // Removes only the newest stored stroke and does nothing when the list is empty.
            Destroy(lines[lines.Count - 1].rectTransform.gameObject);
            lines.RemoveAt(lines.Count - 1);
            Debug.Log(lines.Count);
        }

        //redraw all the lines
        foreach (VectorLine l in lines)
        {
            l.Draw();
            l.smoothWidth = true;
            l.continuousTexture = true;
        }


    }



	public void Clear()
	{
        //destroy all lines
        foreach (VectorLine l in lines)
        {
            // The objects are destroyed before the list is emptied, since the list is the only
            // record of them here.
            Destroy(l.rectTransform.gameObject);
        }

        //clear the list of lines
        lines.Clear();
        Debug.Log(lines.Count);
	}

	//passing the button over so we can change the opacity
	public void SelectedColor(Button b) {

        //find color of selected button
        Color setColor = b.GetComponent<Image>().color;

		//set opacity on all buttons
		foreach (Button button in colorButtons) {
			// Matching uses substring names, so any button whose name appears in b's name becomes
			// opaque. The line colour is read from b after this loop, so it carries alpha 1 when b
			// is in colorButtons.
			if (b.name.Contains (button.name)) {
				setColor = button.GetComponent<Image> ().color;
				setColor.a = 1f;
				button.GetComponent<Image> ().color = setColor;
			} else {
				setColor = button.GetComponent<Image> ().color;
				setColor.a = .5f;
				button.GetComponent<Image> ().color = setColor;
			}
		}

        //set the line Color
        SetLineColor(b.gameObject.GetComponent<Image>().color);
	}
}
