/*
 * Lazily created, persistent singleton that keeps debug-only state behind static methods, which
 * all go through Instance. It holds a one-shot flag for requesting crash receipt validation and a
 * cheat flag whose changes are pushed to registered callbacks. Debug mode follows
 * Debug.isDebugBuild, and Start hooks Unity's log stream for the life of the object.
 */
using UnityEngine;
using System;

namespace Solmevio
{
    public class DebugManager : LazyPersistentSingleton<DebugManager>
    {
        private bool crashReceiptValidation;
        private Action<bool> onCheatStatusChanged;
        private bool cheatEnabled;

        public static bool DebugEnabled
        {
            get { return Debug.isDebugBuild; }
        }

        public static void RequestCrashReceiptValidation()
        {
            Instance.crashReceiptValidation = true;
        }

        /// <summary>
        /// Reads and clears the request in one step, so a request is consumed by the first call
        /// even in builds where the result is false. Example in a debug build: request once, then
        /// call twice, and you get true, then false.
        /// </summary>
        public static bool CrashReceiptValidation()
        {
            bool ret = Instance.crashReceiptValidation;
            Instance.crashReceiptValidation = false;
            return ret && DebugEnabled;
        }

        public static void SetCheatEnabled(bool isCheatEnabled)
        {
            // Only acts in debug builds and only on a real change, so calling with true twice
            // notifies subscribers once.
            if (DebugEnabled && Instance.cheatEnabled != isCheatEnabled)
            {
                Instance.cheatEnabled = isCheatEnabled;
                Instance.onCheatStatusChanged(isCheatEnabled);
            }
        }

        public static void RegisterCheatEnabled(Action<bool> onCheatEnabled)
        {
            // Subscribers are combined into one multicast delegate; registering the same callback
            // twice makes it run twice, and each deregister removes one occurrence.
            Instance.onCheatStatusChanged += onCheatEnabled;
        }

        public static void DeregisterCheatEnabled(Action<bool> onCheatEnabled)
        {
            Instance.onCheatStatusChanged -= onCheatEnabled;
        }

        void Start()
        {
            // In debug builds, errors and exceptions pop up a modal; other builds send every log
            // message to PerformanceTracking except plain logs and warnings. This handler is never removed.
            Application.logMessageReceived += (string log, string stackTrace, LogType type) =>
            {
                if(DebugEnabled)
                {
                    if(type == LogType.Error)
                    {
                        //Stale touch is too noisy and doesn't really mean much.
                        if (log == "Stale touch detected!")
                        {
                            return;
                        }
                        DefaultModal.Show("!!! ERROR CAUGHT !!!", log);
                    }
                    else if (type == LogType.Exception)
                    {
                        DefaultModal.Show("!!! EXCEPTION CAUGHT !!!", log);
                    }
                }
                else if (type != LogType.Log && type != LogType.Warning)
                {
                    // Only the message text is forwarded; the stackTrace argument is not passed
                    // on.
                    PerformanceTracking.HandledException(new Exception(log));
                }
            };
        }
    }
}
