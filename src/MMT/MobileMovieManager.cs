/*
 * Runs an endless coroutine on the singleton component while it is enabled; each pass only waits
 * for the end of the frame.
 */
using UnityEngine;
using System.Collections;
using RENNOTIA;
using RENNOTIA.Foundation;

namespace MMT
{
	///@name Mobile Movie Texture.
	public class MobileMovieManager : SGMonoBehaviourSingleton <MobileMovieManager>
	{
		protected override void Awake()
		{
			base.Awake ();
		}

		void OnEnable()
		{
			this.StartCoroutine("DecodeCoroutine");
		}

		void OnDisable()
		{
			// Stopping by name matches the coroutine started by name.
			this.StopCoroutine("DecodeCoroutine");
		}

		IEnumerator DecodeCoroutine()
		{
			while (true)
			{
				yield return new WaitForEndOfFrame();
			}
		}
	}
}
