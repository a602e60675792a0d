/*
 * Answers device questions by delegating to a PlatformEnvironment built from the hd flag, and
 * supplies a default logical view size. A platform name given through the setter overrides
 * detection. Otherwise the checks run in the order Kindle, WSA, Android, then iOS as the fallback,
 * with HD variants for Android and iOS.
 */
using UnityEngine;
namespace RENNOTIA.Foundation
{
	public class DevicePlatform : ITwoDimensional
	{
	    private float _viewHeight;
	    private float _viewWidth;
	    private string _platform;

	    public DevicePlatform(bool hd)
	    {
	        environment = new PlatformEnvironment(hd);
	    }

	    public virtual PlatformEnvironment environment { get; set; }

	    public virtual string platform
	    {
	        get
	        {
	            if (_platform != null) return _platform;
	            // Kindle is checked first, so an Amazon device reports kindle, never android. Any
	            // platform not matched falls through to an iOS name.
	            if (environment.platformIsKindle()) return "kindle";
	            if (environment.platformIsWSA()) return "metro";
	            if (environment.platformIsAndroid())
	            {
	                if (environment.isHighDefinition()) return "androidHD";
	                return "android";
	            }
	            if (environment.isHighDefinition()) return "iOSHD";
	            return "iOS";
	        }
	        set { _platform = value; }
	    }

	    public float viewHeight
	    {
	        get
	        {
	            // 0 means unset. The first read fills in 768 for HD or 320 otherwise and caches
	            // it, so setting 0 brings back the default on the next read.
	            if (_viewHeight == 0)
	            {
	                if (environment.isHighDefinition()) _viewHeight = 768;
	                else _viewHeight = 320;
	            }

	            return _viewHeight;
	        }
	        set { _viewHeight = value; }
	    }

	    public float viewWidth
	    {
	        get
	        {
	            if (_viewWidth == 0)
	            {
	                if (environment.isHighDefinition()) _viewWidth = 1024;
	                else _viewWidth = 480;
	            }

	            return _viewWidth;
	        }
	        set { _viewWidth = value; }
	    }

	    public virtual bool isHighDefinition()
	    {
	        return environment.isHighDefinition();
	    }

	    public virtual bool isFirePhoneOrHD()
	    {
	        return environment.isHighDefinition() || environment.platformIsFirePhone();
	    }

	    public virtual bool isFirePhone()
	    {
	        return environment.platformIsFirePhone();
	    }

	    public virtual bool isEditor()
	    {
	        // True in the Unity editor, not in a development build.
	        return environment.isDevelopment();
	    }

	    public virtual float Height()
	    {
	        return viewHeight;
	    }

	    public virtual float Width()
	    {
	        return viewWidth;
	    }

	}
}
