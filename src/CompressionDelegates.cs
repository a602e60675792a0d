using System;
using System.IO;

namespace RENNOTIA.Foundation
{
	// Callbacks of a Compression job; each names the job by its source and destination streams.
	public delegate void CompressionStartedDelegate(Stream src, Stream dst);
	public delegate void CompressionProgressDelegate(Stream src, Stream dst, float progress);
	public delegate void CompressionCompleteDelegate(Stream src, Stream dst, long size);
	public delegate void CompressionErrorDelegate(Stream src, Stream dst, Exception exception);
} // RENNOTIA.Foundation
