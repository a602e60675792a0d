using System.Collections.Generic;
using UnityEngine;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;

public class StaticClient : MonoBehaviour
{
    public static StaticClient Instance { get; private set; }
    // Use this for initialization
    public virtual void Awake()
    {
        Instance = this;
    }
    
    public static long EDITOR_test_bonus_amount = 500000;
    private static Dictionary<string, string> playerGroups;

    
    public static WIResolutions deviceResolution = WIResolutions.iPad2x;
    
    static bool bWaitingForServerResponse = false;
    public static void Init(bool bRestart)
    {
        PushVolumeValues();
        
        deviceResolution = WIResolutions.iPhone5;
        
        bWaitingForServerResponse = false;
    }
    
    public static void PushVolumeValues()
    {
#if UNITY_STANDALONE_WIN || UNITY_STANDALONE_OSX || UNITY_WEBPLAYER
        PhantomSample.sfxVolume = 100f;
        PhantomSample.musicVolume = 100f;
        PhantomSample.ambientVolume = 100f;
        PhantomSample.ambientMusicVolume = 100f;
#else
        PhantomSample.sfxVolume = 100f;
        PhantomSample.musicVolume = 100f;
        PhantomSample.ambientVolume = 100f;
        PhantomSample.ambientMusicVolume = 100f;
#endif

        SlotEventDispatcher.Broadcast(new SlotEventServerEvent(ServerEventType.VOLUME_CHANGE));
    }

    protected static int MakePowerOfTwo(int iVal)
    {
        int iTextureSize = 1;

        if (iVal < 2)
        {
            iTextureSize = 2;
        }
        else if (iVal < 4)
        {
            iTextureSize = 4;
        }
        else if (iVal < 8)
        {
            iTextureSize = 8;
        }
        else if (iVal < 16)
        {
            iTextureSize = 16;
        }
        else if (iVal < 32)
        {
            iTextureSize = 32;
        }
        else if (iVal < 64)
        {
            iTextureSize = 64;
        }
        else if (iVal < 128)
        {
            iTextureSize = 128;
        }
        else if (iVal < 256)
        {
            iTextureSize = 256;
        }
        else if (iVal < 512)
        {
            iTextureSize = 512;
        }
        else
        {
            iTextureSize = 1024;
        }

        return iTextureSize;
    }


    public static float sharedCacheDefeat
    {
        get
        {
            return(fCacheDefeat);
        }
        set
        {
            fCacheDefeat = value;
        }
    }

    static float fCacheDefeat = 0.0f;
    public static RENNOTIA.Foundation.Atlas atlas;
    
    public virtual void Update()
    {
    }
    
    public static bool IsPlayerInGroup(string grp)
    {
        if (playerGroups == null)
        {
            return (false);
        }

        return (playerGroups.ContainsKey(grp));
    }
    
    public static void OnSoundLevelsError(string error)
    {

    }

    public static bool play4FunSlotAvailable = false;

    public static bool GetWaitingForServerResponse()
    {
        return bWaitingForServerResponse;
    }

    public static void SetWaitingForServerResponse(bool bVal)
    {
        bWaitingForServerResponse = bVal;
    }
}
