using UnityEngine;

public class CameraFocusController : MonoBehaviour
{
    void Start()
    {
        // Register for the Vuforia Started and the pause mode Callbacks
        var vuforia = Vuforia.VuforiaARController.Instance;
        vuforia.RegisterVuforiaStartedCallback(OnVuforiaStarted);
        vuforia.RegisterOnPauseCallback(OnPaused);
    }

    /// <summary>
    /// Continuous autofocus is set only after Vuforia has started, since the camera device is ready
    /// from then on.
    /// </summary>
    private void OnVuforiaStarted()
    {
        // Vuforia has started, now we set our focus mode
        Vuforia.CameraDevice.Instance.SetFocusMode(Vuforia.CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
    }

    /// <summary>
    /// Called with paused set to false when the app resumes.
    /// </summary>
    private void OnPaused(bool paused)
    {
        if (!paused)
        {
            // App was resumed, we have to set the focus mode again
            Vuforia.CameraDevice.Instance.SetFocusMode(Vuforia.CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
        }
    }
}
