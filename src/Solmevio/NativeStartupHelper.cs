/*
 * Hands parsed startup info to callers: at once if it is already cached, otherwise by queuing
 * their callbacks until p4fStartup receives the JSON.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;

namespace Solmevio
{
public class NativeStartupHelper : PersistentSingleton<NativeStartupHelper> {

    /// <summary>
    /// No-op defaults keep += and invocation from hitting a null delegate.
    /// </summary>
    private System.Action<StartupInfo> onSuccess = (info) => { };
    private System.Action<string> onError = (error) => { };

    [NonSerialized]
    private StartupInfo cachedStartupInfo;

    public static void GetStartupInfo(System.Action<StartupInfo> onSuccess, System.Action<string> onError) {
        if (NativeStartupHelper.Instance.cachedStartupInfo != null) {
            onSuccess(NativeStartupHelper.Instance.cachedStartupInfo);
        } else {
            NativeStartupHelper.Instance.onSuccess += onSuccess;
            NativeStartupHelper.Instance.onError += onError;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        this.gameObject.name = "StartupObject";
    }

    private void p4fStartup(string jsonString) {
        JsonUtils.Deserialize<StartupInfo>(jsonString, 
            (startupInfo) => {
                this.cachedStartupInfo = startupInfo;
                this.onSuccess(startupInfo);
            }, 
            this.onError);
        // Queued callbacks are dropped here. After a success, later callers read the cache; after
        // an error, they queue again.
        this.onSuccess = (info) => { };
        this.onError = (error) => { };
    }
}
}
