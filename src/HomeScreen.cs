/*
 * Plays a two-phase intro on the menu screen and swaps between the menu, credits and side panel
 * buttons. Update first eases the title toward its target, then eases both buttons toward theirs.
 * Each phase ends once its tracked coordinate stops changing between frames, then snaps to the
 * target. moveBtnsTempPos holds last frame's coordinate and is reset to a far-off value between
 * phases.
 */
using UnityEngine;

public class HomeScreen : MonoBehaviour {
    public bool moveButtons;
    public bool moveButtons2;

    public float MoveSpeed;

    public float moveTitleSpeed;

    public float moveBtnsTempPos;

    public GameObject Title;
    public GameObject EnterButton;
    public GameObject CreditsButton;
    public GameObject titlePos;
    public GameObject enterPos;
    public GameObject creditsPos;

    public GameObject MenuPanel;
    public GameObject CreditsPanel;


    public ButtonLogic FullBunny;


    // Use this for initialization
    void Start () {
        CreditsPanel.SetActive(false);
        moveButtons = true;
        moveButtons2 = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (moveButtons)
        {
            // Each frame closes a fraction moveTitleSpeed * deltaTime of the remaining gap: with 5
            // and 0.02, t is 0.1, so a 100-unit gap becomes 90, then 81.
            Title.transform.position = Vector3.Lerp(Title.transform.position, titlePos.transform.position, moveTitleSpeed * Time.deltaTime);
            
                // Equality with last frame's y means the lerp no longer moves the title in float
                // precision.
                if (Title.transform.localPosition.y == moveBtnsTempPos)
                {
                    //stop moving
                    moveButtons = false;
                Title.transform.position = titlePos.transform.position;
                    moveBtnsTempPos = -1000000000;
                    moveButtons2 = true;
                    // Returning here starts the button phase on the next frame.
                    return;
                }
                else
                {
                    moveBtnsTempPos = Title.transform.localPosition.y;
                }
            
        }

      if(moveButtons2)
        {
            EnterButton.transform.position = Vector3.Lerp(EnterButton.transform.position, enterPos.transform.position, MoveSpeed * Time.deltaTime);
            CreditsButton.transform.position = Vector3.Lerp(CreditsButton.transform.position, creditsPos.transform.position, MoveSpeed * Time.deltaTime);
            
                // Only EnterButton's x is tracked, and CreditsButton is snapped along with it.
                if(EnterButton.transform.localPosition.x == moveBtnsTempPos)
                {
                    //stop moving
                    moveButtons2 = false;
                EnterButton.transform.position = enterPos.transform.position;
                CreditsButton.transform.position = creditsPos.transform.position;
                moveBtnsTempPos = -1000000000;
                }
                else
                {
                    moveBtnsTempPos = EnterButton.transform.localPosition.x;
                }
        }

    }

    public void Enter()
    {
        MenuPanel.SetActive(false);

        // Shows the side panel buttons held by the ButtonLogic component.
        foreach (UnityEngine.UI.Button b in FullBunny.sidePanelButtons)
        {
            b.gameObject.SetActive(true);
        }
    }

    public void Credits()
    {
        MenuPanel.SetActive(false);
        CreditsPanel.SetActive(true);
    }

    public void close()
    {
        MenuPanel.SetActive(true);
        CreditsPanel.SetActive(false);
    }
}
