using UnityEngine;
using System.Runtime.InteropServices;

public class Device
{
	private static string HELPER_CLASS_PATH
	{
		get {return "com.nordavo.sgp4f.P4fAndroidHelper";}
	}
	
	private const string DEFAULT_SERVICE = "com.nordavo.sgp4f";

#if UNITY_IOS

	[DllImport ("__Internal")]
	private static extern void _disableCloudBackup (string path);
	
#endif

	#region Methods used by Developers in Unity

	/// <summary>
	/// Informs the native portion of the application that Unity is returning control to it.
	/// </summary>
	public static void UnityReturnToNative(string appId)
	{
		Solmevio.PerformanceTracking.TrackEvent("Exiting Play4Fun");

#if UNITY_ANDROID
		AndroidJavaObject returnToNativeHandler = new AndroidJavaObject("com.nordavo.sgp4f.ReturnToNativeHandler");
		returnToNativeHandler.CallStatic("returnToNative");
#endif
	}
	
	public static void UnityStoreInKeychain(string key, string value, string service = DEFAULT_SERVICE)
	{
		PlayerPrefs.SetString(key, value);
	}
	
	public static void SendNativeNotification(string notificationName, int responseCode)
	{
#if UNITY_ANDROID
		AndroidJavaObject x = new AndroidJavaObject(HELPER_CLASS_PATH);
		x.CallStatic("sendAndroidObservable", notificationName, responseCode);
#endif
	}

	public static void SendNativeNotification(string notificationName, string responseString)
	{
#if UNITY_ANDROID
		AndroidJavaObject x = new AndroidJavaObject(HELPER_CLASS_PATH);
		x.CallStatic("sendAndroidObservable", notificationName, responseString);
#endif
	}

	public static void DisableCloudBackup (string path) {
#if UNITY_IOS
		_disableCloudBackup (path);
#endif
	}
	
	#endregion
}
