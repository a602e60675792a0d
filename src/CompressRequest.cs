/*
 * Runs LZMA compression of the source stream into the destination on a thread of its own, as one
 * kind of request driven by the base class. The output starts with the encoder's property bytes
 * and then the source length as 8 bytes, before the compressed data. The request passes itself to
 * the encoder, so progress comes back through SetProgress.
 */
using System;
using System.IO;
using System.Threading;

using SevenZip.Sdk;

namespace RENNOTIA.Foundation
{
	internal class CompressRequest : CompressionRequest
	{
		private SevenZip.Sdk.Compression.Lzma.Encoder m_coder;
		
		internal CompressRequest(Stream src, Stream dst, CompressionStartedDelegate onStart, CompressionProgressDelegate onProgress, CompressionCompleteDelegate onComplete, CompressionErrorDelegate onError, ThreadPriority priority)
			: base(src, dst, onStart, onProgress, onComplete, onError, priority)
		{
		} // constructor
		
		private SevenZip.Sdk.Compression.Lzma.Encoder Coder
		{
			get { return this.m_coder; }
			set { m_coder = value; }
		} // Coder property
		
		protected override long StartRequest()
		{
			Coder = new SevenZip.Sdk.Compression.Lzma.Encoder();
			
			Thread = new Thread(new ThreadStart(this.DoCompress));
			Thread.Priority = this.Priority;
			Thread.Start();
			
			// The returned length becomes the request's Size, which is reported on completion.
			return Src.Length;
		} // StartRequest()
		
		public override void SetProgress(long inSize, long outSize)
		{
			// Progress is the fraction of input consumed. For example, 500 of 2000 bytes gives
			// 0.25.
			Progress = (float)inSize/(float)Src.Length;
		} // SetProgress()
		
		private void DoCompress()
		{
			try
			{
				Coder.WriteCoderProperties(this.Dst);
				
				Dst.Write(BitConverter.GetBytes(Src.Length), 0, 8);
				
				Coder.Code(Src, Dst, Src.Length, -1, this);
			} // try
			catch (Exception e)
			{
				// Errors are stored rather than thrown, so the main-thread Update can find them
				// once the worker ends.
				Exception = e;
			} // catch
		} // DoCompress()
	} // CompressRequest
} // RENNOTIA.Foundation
