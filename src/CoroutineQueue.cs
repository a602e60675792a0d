/*
 * Runs queued coroutines strictly one at a time on this MonoBehaviour: Add starts the head when
 * the queue was empty, and each running coroutine must call EndInitCoroutine to pop itself and
 * start the next.
 */
using UnityEngine;
using System.Collections;

namespace RENNOTIA.Foundation
{
	public class CoroutineQueue : MonoBehaviour 
	{
		protected PhantomArrayList<IEnumerator> coroutineQueue = new PhantomArrayList<IEnumerator>();
		/// <summary>
		/// Stops Start from launching the head twice.
		/// </summary>
		private bool headRunning = false;
		
		public CoroutineQueue(){}

		public void Start()
		{
			if(coroutineQueue.Size()>0 && !headRunning)
			{
				headRunning = true;
				StartCoroutine(coroutineQueue.First());
			}
		}

		public void EndInitCoroutine()
		{
			headRunning = false;
			coroutineQueue.PopFront();
			Start();
		}

		public void Add(IEnumerator coroutineToAdd)
		{
			coroutineQueue.Add(coroutineToAdd);
			if (coroutineQueue.Size() == 1) {
				// start processing the queue
				Start();
			}
		}
		
		public void Clear()
		{
			coroutineQueue = new PhantomArrayList<IEnumerator>();
			headRunning = false;
		}
	}
}
