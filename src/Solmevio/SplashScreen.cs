/*
 * Reference-counted splash screen. Each caller shows and hides it with its own token object, and
 * the screen deactivates only when no tokens remain. The instance is created from a prefab the
 * first time any call needs it.
 */
using System.Collections.Generic;
using GT.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Solmevio
{
	public class SplashScreen : MonoBehaviour
	{
		private static SplashScreen _instance;
		private static SplashScreen Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = Utils.LoadAndInstantiatePrefab<SplashScreen>("Prefabs/Play4FunSplashScreen");
				}

				return _instance;
			}
		}

		/// <summary>
		/// Because this is a set, repeated Show calls with one token need only one Hide, and hiding
		/// a token that was never shown changes nothing.
		/// </summary>
		private HashSet<object> showers = new HashSet<object>();

	    public static void Show(object shower)
	    {
			Instance._Show(shower);
	    }

	    public static void Hide(object shower)
	    {
			Instance._Hide(shower);
	    }

		private void _Show(object shower)
		{
			showers.Add(shower);

			gameObject.SetActive(true);
		}

		private void _Hide(object shower)
		{
			showers.Remove(shower);

			if (showers.Count == 0)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
