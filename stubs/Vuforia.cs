// Stand-in for the Vuforia AR SDK, written for this project: not Vuforia, only the calls that src/
// and the host make. There is no camera here: the host says when the AR camera starts and when the
// app goes to the background, and tracks the cards itself.
using System;
using UnityEngine;

namespace Vuforia
{
    public class VuforiaRuntime
    {
        public static VuforiaRuntime Instance = new VuforiaRuntime();
        internal bool initialised;

        public void InitVuforia()
        {
            initialised = true;
            Player.Log("Vuforia initialised");
        }
    }

    public class VuforiaARController
    {
        public static VuforiaARController Instance = new VuforiaARController();
        Action started;
        Action<bool> paused;
        bool running;

        public void RegisterVuforiaStartedCallback(Action callback) => started += callback;
        public void RegisterOnPauseCallback(Action<bool> callback) => paused += callback;

        /// <summary>The host's part: the AR camera starts Vuforia, once, and only after InitVuforia.</summary>
        public void StartCamera()
        {
            if (running || !VuforiaRuntime.Instance.initialised) return;
            running = true;
            Player.Log("Vuforia started");
            started?.Invoke();
        }

        /// <summary>The host's part: the app goes to the background (true) or comes back (false).</summary>
        public void OnApplicationPause(bool pause)
        {
            Player.Log(pause ? "app paused" : "app resumed");
            paused?.Invoke(pause);
        }
    }

    public class CameraDevice
    {
        public enum FocusMode { FOCUS_MODE_CONTINUOUSAUTO }

        public static CameraDevice Instance = new CameraDevice();

        public bool SetFocusMode(FocusMode mode)
        {
            Player.Log($"focus mode {mode}");
            return true;
        }
    }
}
