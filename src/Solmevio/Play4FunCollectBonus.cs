using System;
using System.Collections;
using UnityEngine;

namespace Solmevio
{
	/// <summary>
	/// The coin burst shown when credits are collected. The callback, which grants the credits on
	/// screen, runs when the burst ends; then the burst goes away.
	/// </summary>
	public class Play4FunCollectBonus : MonoBehaviour
	{
		public float duration = 1.5f;

		private Action onCollected;

		public static void Show(Action onCollected)
		{
			Play4FunCollectBonus burst = Utils.LoadAndInstantiatePrefab<Play4FunCollectBonus>("Prefabs/Play4FunCollectBonus");
			burst.onCollected = onCollected;
		}

		private IEnumerator Start()
		{
			yield return new WaitForSeconds(duration);
			if (onCollected != null)
			{
				onCollected();
			}
			Destroy(gameObject);
		}
	}
}
