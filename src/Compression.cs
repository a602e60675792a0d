using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Threading;

namespace RENNOTIA.Foundation
{
	/// <summary>
	/// Singleton that owns compression jobs keyed by source stream and polls them each frame.
	/// </summary>
	public class Compression : SGMonoBehaviourSingleton<Compression>
	{
		private bool m_paused = false;
		private ThreadPriority m_minimumThreadPriority = ThreadPriority.Normal;
		private ThreadPriority m_maximumThreadPriority = ThreadPriority.Normal;
		private Dictionary<Stream, CompressionRequest> m_requests = new Dictionary<Stream, CompressionRequest>();
		
		public ThreadPriority MinimumThreadPriority
		{
			get { return m_minimumThreadPriority; }
			set { m_minimumThreadPriority = value; }
		} // MinimumThreadPriority property
		
		public ThreadPriority MaximumThreadPriority
		{
			get { return m_maximumThreadPriority; }
			set { m_maximumThreadPriority = value; }
		} // MaximumThreadPriority property
		
		private Dictionary<Stream, CompressionRequest> Requests
		{
			get { return m_requests; }
			set { m_requests = value; }
		} // Requests property
		
		private bool Paused
		{
			get { return m_paused; }
			set { m_paused = value; }
		} // Paused property
		
		protected ThreadPriority BoundPriority(ThreadPriority priority)
		{
			// Clamps the requested priority to the Min/Max range; by default both are Normal, so
			// every job runs at Normal.
			ThreadPriority boundingPriority = (ThreadPriority)Math.Max((int)priority, (int)MinimumThreadPriority);
			return (ThreadPriority)Math.Min((int)boundingPriority, (int)MaximumThreadPriority);
		} // BoundPriority()
		
		// cancels all pending compress/decompress requests
		public void CancelAll()
		{
			// Cancel removes each key, so the loop ends once the dictionary is empty.
			while(Requests.Count > 0)
			{
				Cancel(Requests.Keys.First());
			} // while
		} // CancelAll
		
		// adds a compress request to the compress request container
		public void Compress(Stream src, Stream dst, CompressionStartedDelegate onStart = null, CompressionProgressDelegate onProgress = null, CompressionCompleteDelegate onComplete = null, CompressionErrorDelegate onError = null, ThreadPriority priority = ThreadPriority.Normal)
		{
			// A source stream can carry one job only; adding the same stream twice makes
			// Dictionary.Add throw. The job's thread starts inside the constructor.
			Requests.Add(src, new CompressRequest(src, dst, onStart, onProgress, onComplete, onError, this.BoundPriority(priority)));
		} // Compress()
		
		// adds a decompress request to the compress request container
		public void Decompress(Stream src, Stream dst, CompressionStartedDelegate onStart = null, CompressionProgressDelegate onProgress = null, CompressionCompleteDelegate onComplete = null, CompressionErrorDelegate onError = null, ThreadPriority priority = ThreadPriority.Normal)
		{
			Requests.Add(src, new DecompressRequest(src, dst, onStart, onProgress, onComplete, onError, this.BoundPriority(priority)));
		} // Decompress()
		
		// determines if the src stream is being processed
		public bool IsProcessing(Stream src)
		{
			return Requests.ContainsKey(src);
		} // IsProcessing()
		
		// cancel the process associated with the src
		public void Cancel(Stream src)
		{
			if(Requests.ContainsKey(src))
			{
				CompressionRequest r = Requests[src];
				r.Cancel();
				Requests.Remove(src);
			} // if
		} // Cancel()
		
		// iterates through our requests and updates accordingly
		protected void Update()
		{
			// Iterates over a copy because finished or failed entries are removed from Requests
			// inside the loop.
			Dictionary<Stream, CompressionRequest> requests = new Dictionary<Stream, CompressionRequest>(Requests);
			
			foreach (KeyValuePair<Stream, CompressionRequest> requestPair in requests)
			{
				// Update throws a failed job's error once when no handler is set.
				requestPair.Value.Update();
				
				// Errors are checked before completion; a failed job gets OnError and never
				// OnComplete.
				if(requestPair.Value.Exception != null)
				{
					if(requestPair.Value.OnError != null)
					{
						requestPair.Value.OnError(requestPair.Value.Src, requestPair.Value.Dst, requestPair.Value.Exception);
					} // if
					
					Requests.Remove(requestPair.Key);
				}
				else if(requestPair.Value.Isfinished == true)
				{
					if(requestPair.Value.OnComplete != null)
					{
						requestPair.Value.OnComplete(requestPair.Value.Src, requestPair.Value.Dst, requestPair.Value.Size);
					} // if
					
					Requests.Remove(requestPair.Key);
				} // else if
			} // foreach
		} // Update()
		
		protected void OnApplicationPause(bool pauseStatus)
		{
			Paused = pauseStatus;
			
			// Only the flag is forwarded; a request wakes its sleeping thread when it is resumed.
			foreach (CompressionRequest request in Requests.Values)
			{
				request.Paused = pauseStatus;
			} // foreach
		} // OnApplicationPause()
		
		protected override void OnApplicationQuit()
		{
			base.OnApplicationQuit();
			
			CancelAll ();
		} // OnApplicationQuit()
	} // Compression

} // RENNOTIA.Foundation
