using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Save_Image_Button: saves a screenshot named with the date and time into the app's data folder.
/// </summary>
public class ScreenCapture : MonoBehaviour {

    public void OnClickScreenCaptureButton()
    {
        string path = Path.Combine(Application.persistentDataPath, "Screenshot_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".png");
        // This class's own name hides the engine's.
        UnityEngine.ScreenCapture.CaptureScreenshot(path);
        Debug.Log("Saved " + path);
    }
}
