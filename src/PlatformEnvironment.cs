using System;
using UnityEngine;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Wraps Unity platform queries so they can be overridden; the HD flag is fixed at
	/// construction.
	/// </summary>
	public class PlatformEnvironment
	{
	    private bool m_isHD;

	    public PlatformEnvironment(bool hd)
	    {
	        IsHD = hd;
	    }

	    private bool IsHD
	    {
	        get { return m_isHD; }
	        set { m_isHD = value; }
	    }

	    public virtual bool platformIsIos()
	    {
	        return Application.platform == RuntimePlatform.IPhonePlayer;
	    }

	    public virtual bool platformIsAndroid()
	    {
	        return Application.platform == RuntimePlatform.Android;
	    }

	    public virtual bool platformIsKindle()
	    {
	        // Reads android.os.Build through the Java bridge, so this is only meaningful on
	        // Android; the manufacturer match is case-sensitive.
	        using (var actClass = new AndroidJavaClass("android.os.Build"))
	        {
	            return actClass.GetStatic<string>("MANUFACTURER").Contains("Amazon");
	        }
	    }

	    public virtual bool platformIsWSA()
	    {
	        return Application.platform == RuntimePlatform.MetroPlayerX64 ||
	        Application.platform == RuntimePlatform.MetroPlayerX86 || Application.platform == RuntimePlatform.MetroPlayerARM;
	    }

	    public virtual bool platformIsFirePhone()
	    {
			// The model string is only checked once the manufacturer test has already passed.
			if (platformIsKindle())
			{
		        using (var actClass = new AndroidJavaClass("android.os.Build"))
		        {
		            return actClass.GetStatic<string>("MODEL").Equals("SD4930UR");
		        }
			}
			return false;
	    }

	    // ONLY use this to determine what sprite will appear, as iPad 2's are HDSD. Pretty much just a naming convention.
	    public virtual bool isHighDefinition()
	    {
	        return IsHD;
	    }

	    // Used for efficiency from other systems to determine if we are working in the Unity editor.
	    public virtual bool isDevelopment()
	    {
	        return Application.isEditor;
	    }
	}
}
