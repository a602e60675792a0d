/*
 * Base for one background compression or decompression job. The constructor stores the streams,
 * callbacks and priority, calls the start callback, and then lets the subclass start its worker
 * thread and return a size. Update is polled from the main thread. While the worker runs, Update
 * reports rising progress. Once the worker ends, Update either marks the job finished or, if there
 * is an error and no error handler, throws that error. The worker thread writes Progress and
 * Exception, and Update reads them.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;

using SevenZip.Sdk;

namespace RENNOTIA.Foundation
{
	internal abstract class CompressionRequest : ICodeProgress
	{
		private Thread m_thread = null;
		private bool m_isfinished = false;
		private bool m_paused = false;
		private Stream m_src = null;
		private Stream m_dst = null;
		private CompressionStartedDelegate m_onStart = null;
		private CompressionProgressDelegate m_onProgress = null;
		private CompressionCompleteDelegate m_onComplete = null;
		private CompressionErrorDelegate m_onError = null;
		private Exception m_exception = null;
		private ThreadPriority m_priority;
		private float m_progress = 0.0f;
		/// <summary>
		/// Holds the last value passed to OnProgress, so the callback fires only when progress has
		/// risen.
		/// </summary>
		private float m_previousProgress = 0.0f;
		private long m_size = 0L;
		
		protected Thread Thread
		{
			get { return m_thread; }
			set { m_thread = value; }
		} // Thread property
		
		public bool Isfinished
		{
			get { return m_isfinished; }
			protected set { m_isfinished = value; }
		} // Isfinished property
		
		public bool Paused
		{
			get { return m_paused; }
			internal set 
			{
				if(m_paused != value)
				{
					m_paused = value;
					
					// Only a change to false wakes the thread, and only when the thread is in the
					// WaitSleepJoin state.
					if(value == false && Thread != null && Thread.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
						Thread.Interrupt();
				} // if
			} // Paused property
		} // Paused
		
		internal Stream Src
		{
			get { return m_src; }
			private set { m_src = value; }
		} // Src property
		
		internal Stream Dst
		{
			get { return m_dst; }
			private set { m_dst = value; }
		} // Dst property
		
		internal CompressionStartedDelegate OnStart
		{
			get { return m_onStart; }
			private set { m_onStart = value; }
		} // OnStart property
			
		internal CompressionProgressDelegate OnProgress
		{
			get { return m_onProgress; }
			private set { m_onProgress = value; }
		} // OnProgress property
		
		internal CompressionCompleteDelegate OnComplete
		{
			get { return m_onComplete; }
			private set { m_onComplete = value; }
		} // OnComplete property
		
		internal CompressionErrorDelegate OnError
		{
			get { return m_onError; }
			private set { m_onError = value; }
		} // OnError property
		
		public Exception Exception
		{
			get { return m_exception; }
			protected set { m_exception = value; }
		} // Exception propery
		
		protected ThreadPriority Priority
		{
			get { return m_priority; }
			private set { m_priority = value; }
		} // Priority property
		
		protected float Progress
		{
			get { return m_progress; }
			set { m_progress = value; }
		} // Progress property
		
		private float PreviousProgress
		{
			get { return m_previousProgress; }
			set { m_previousProgress = value; }
		} // PreviousProgress property
		
		public long Size
		{
			get { return m_size; }
			private set { m_size = value; }
		} // Size property
		
		protected abstract long StartRequest();
		
		public abstract void SetProgress(long inSize, long outSize);
		
		internal CompressionRequest(Stream src, Stream dst, CompressionStartedDelegate onStart, CompressionProgressDelegate onProgress, CompressionCompleteDelegate onComplete, CompressionErrorDelegate onError, ThreadPriority priority)
		{
			this.Isfinished = false;
			
			Src = src;
			Dst = dst;
			
			OnStart = onStart;
			OnProgress = onProgress;
			OnComplete = onComplete;
			OnError = onError;
			
			Priority = priority;
			PreviousProgress = 0.0f;
			
			if(OnStart != null)
			{
				OnStart(Src, Dst);
			} // if
			
			// StartRequest runs inside the base constructor, before any subclass constructor body.
			// Subclasses must therefore set up their coders inside StartRequest.
			Size = StartRequest();
		} // constructor()
		
		// iterates for this compress request
		internal void Update()
		{
			// Thread stays null if the subclass never started one, for example after a failed
			// header read handled by OnError. That case falls through to the finish branch.
			if(Thread != null && Thread.IsAlive == true)
			{
				if(OnProgress != null && PreviousProgress < Progress)
				{
					PreviousProgress = Progress;
					OnProgress(Src, Dst, Progress);
				} // if
			} // if
			else if(Exception != null)
			{
				// A handler is called by the owner, which then removes the job.
				if(OnError == null && Isfinished == false)
				{
					// Thrown once; the error stays set, so the owner removes the job next frame.
					Isfinished = true;
					throw Exception;
				} // if
			} // else if
			else
			{
				// This branch is reached when the worker ended without error or never started.
				// Setting Isfinished lets the owner report completion.
				Thread = null;
				Isfinished = true;
			} // else
		} // update()
		
		internal virtual void Cancel()
		{
			Thread.Abort();
			Close();
		} // Cancel()
		
		internal virtual void Close()
		{
			// Both streams are closed and released, so neither can be reused after a cancel.
			Src.Flush();
			Src.Close();
			Src = null;
			
			Dst.Flush();
			Dst.Close();
			Dst = null;
			
			Thread = null;
			Exception = null;
		} // Close()
	} // CompressionRequest
} // RENNOTIA.Foundation
