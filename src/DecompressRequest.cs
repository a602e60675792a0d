/*
 * Reads the LZMA header from the source stream at start, then decodes the rest into the
 * destination on a thread of its own. The header is 5 coder property bytes followed by the
 * decompressed size in 8 bytes, the same fields in the same order that CompressRequest writes. If
 * the header is too short, the error goes to OnError or is thrown, and no thread starts.
 */
using System;
using System.IO;
using System.Threading;

using SevenZip.Sdk;

namespace RENNOTIA.Foundation
{
	internal class DecompressRequest : CompressionRequest
	{
		private SevenZip.Sdk.Compression.Lzma.Decoder m_decoder;
		private long m_decompressedSize;
		
		internal DecompressRequest(Stream src, Stream dst, CompressionStartedDelegate onStart, CompressionProgressDelegate onProgress, CompressionCompleteDelegate onComplete, CompressionErrorDelegate onError, ThreadPriority priority)
			: base(src, dst, onStart, onProgress, onComplete, onError, priority)
		{
		} // constructor
		
		private SevenZip.Sdk.Compression.Lzma.Decoder Decoder
		{
			get { return this.m_decoder; }
			set { m_decoder = value; }
		} // Decoder property
		
		private long DecompressedSize
		{
			get { return this.m_decompressedSize; }
			set { m_decompressedSize = value; }
		} // DecompressedSize property
		
		protected override long StartRequest()
		{
			Decoder = new SevenZip.Sdk.Compression.Lzma.Decoder();
			
			long size;
			
			if(ReadHeader(out size) == true)
			{
				DecompressedSize = size;
				
				Thread = new Thread(new ThreadStart(DoDecompress));
				Thread.Priority = Priority;
				Thread.Start();
			} // if
			
			// When the header fails and OnError is set, size stays 0 and Thread stays null, so the
			// base Update marks the job finished.
			return size;
		} // StartRequest()
		
		public override void SetProgress(long inSize, long outSize)
		{
			// Here outSize is the output produced so far, so this is the fraction of the
			// decompressed size written.
			if(DecompressedSize > 0)
			{
				Progress = (float)outSize/(float)DecompressedSize;
			} // if
		} // SetProgress()
		
		private bool ReadHeader(out long decompressedSize)
		{
			decompressedSize = 0;
			
			byte[] properties = new byte[5];
			
			if (Src.Read(properties, 0, 5) != 5)
			{
				Exception e =  new Exception("input .lzma is too short");
				
				if(OnError != null)
				{
					OnError(Src, Dst, e);
				} // if
				else
				{
					// Without a handler, this throws out of the constructor, so no request object
					// is returned to the caller.
					throw e;
				} // else
				
				return false;
			} // if
			
			Decoder.SetDecoderProperties(properties);
			
			decompressedSize = 0;
			
			for(int i=0;i<8;i++)
			{
				int j = Src.ReadByte();
				
				if(j < 0)
				{
					Exception e = new Exception("Can't Read 1");
					
					if(OnError != null)
					{
						OnError(Src, Dst, e);
					} // if
					else
					{
						throw e;
					} // else
					
					return false;
				} // if
				
				// The size is little-endian: byte i fills bits 8i to 8i+7. For example, bytes 00
				// 10 followed by six zeros give 4096.
				decompressedSize |= ((long)(byte)j) << (8 * i);
			} // for
			
			return true;
		} // ReadHeader()
		
		private void DoDecompress()
		{
			// The input size is whatever bytes remain after the header.
			long processedSize = Src.Length - Src.Position;
			
			try
			{
				Decoder.Code(Src, Dst, processedSize, DecompressedSize, this);
			} // try
			catch (Exception e)
			{
				Exception = e;
			} // catch
		} // DoDecompress()
	} // DecompressRequest
} // RENNOTIA.Foundation
