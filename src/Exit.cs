using UnityEngine;

/// <summary>
/// Escape opens the quit prompt. CloseApp and Cancel are its two answers.
/// </summary>
public class Exit : MonoBehaviour {
    public GameObject ExitScreen; 

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ExitScreen.SetActive(true);
        }
    }

    public void CloseApp()
    {
        Application.Quit();
    }

    public void Cancel()
    {
        ExitScreen.SetActive(false);
    }
}
