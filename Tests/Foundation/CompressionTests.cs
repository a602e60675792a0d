/*
 * Tests the frame-driven jobs of Compression.Instance. Each test resets the engine host, starts a
 * Compress or Decompress with its callbacks, then runs engine frames until a completion flag or
 * IsProcessing shows the job has ended. The first test round-trips generated text and checks the
 * start, progress and completion callbacks and the reported size. The others feed a corrupted
 * stream, a stream too short to read and a read-only destination, and check that each reaches the
 * error path and never completes.
 */
using System;
using System.IO;
using System.Text;
using RENNOTIA.Foundation;
using UnityEngine;
using Xunit;

public class CompressionTests
{
	private static byte[] SampleData()
	{
		StringBuilder text = new StringBuilder();
		System.Random random = new System.Random(7);
		for(int i = 0; i < 120000; i++)
			text.Append("reel ").Append(random.Next(1000)).Append(i % 13 == 0 ? "\n" : " ");
		return Encoding.ASCII.GetBytes(text.ToString());
	}

	/// <summary>
	/// Outcomes are only observed while frames run, so this loops RunFrame until done is true or 60
	/// seconds pass. The final assert makes a timeout fail the test.
	/// </summary>
	private static void RunUntil(Func<bool> done)
	{
		DateTime limit = DateTime.UtcNow.AddSeconds(60);
		while(!done() && DateTime.UtcNow < limit)
			EngineHost.RunFrame();
		Assert.True(done());
	}

	[Fact]
	public void CompressThenDecompressGivesTheSameBytes()
	{
		EngineHost.Reset();
		byte[] data = SampleData();
		MemoryStream source = new MemoryStream(data);
		MemoryStream packed = new MemoryStream();
		bool started = false, completed = false;
		int progressCalls = 0;
		long reportedSize = 0;

		Compression.Instance.Compress(source, packed,
			(s, d) => started = true,
			(s, d, p) => progressCalls++,
			(s, d, size) => { completed = true; reportedSize = size; },
			(s, d, e) => throw e);
		RunUntil(() => completed);
		Assert.True(started);
		Assert.True(progressCalls > 0);
		Assert.Equal(data.Length, reportedSize);
		Assert.True(packed.Length < data.Length);

		// Decompression reads from a new stream over the packed bytes, because writing left
		// packed's position at its end.
		MemoryStream packedCopy = new MemoryStream(packed.ToArray());
		MemoryStream unpacked = new MemoryStream();
		completed = false;
		Compression.Instance.Decompress(packedCopy, unpacked, null, null, (s, d, size) => completed = true, (s, d, e) => throw e);
		RunUntil(() => completed);
		Assert.Equal(data, unpacked.ToArray());
		Assert.False(Compression.Instance.IsProcessing(packedCopy));
	}

	[Fact]
	public void CorruptStreamReachesTheErrorCallback()
	{
		EngineHost.Reset();
		MemoryStream packed = new MemoryStream();
		bool completed = false;
		Compression.Instance.Compress(new MemoryStream(SampleData()), packed, null, null, (s, d, size) => completed = true, null);
		RunUntil(() => completed);
		byte[] corrupt = packed.ToArray();
		// XORs every 7th byte from offset 20 onward and leaves the first 20 bytes as written.
		for(int i = 20; i < corrupt.Length; i += 7)
			corrupt[i] ^= 0x5A;

		Exception error = null;
		int errors = 0;
		completed = false;
		MemoryStream source = new MemoryStream(corrupt);
		Compression.Instance.Decompress(source, new MemoryStream(), null, null,
			(s, d, size) => completed = true, (s, d, e) => { error = e; errors++; });
		// The worker fails and ends before the next frame, as between two frames on a device.
		System.Threading.Thread.Sleep(500);
		// This waits on IsProcessing rather than on completed, because a failed job never
		// completes.
		RunUntil(() => !Compression.Instance.IsProcessing(source));
		Assert.False(completed);
		// The failed job reports its error once.
		Assert.Equal(1, errors);

		// Without an error callback the failed job is thrown once and dropped, never completed.
		MemoryStream unhandled = new MemoryStream(corrupt);
		Compression.Instance.Decompress(unhandled, new MemoryStream(), null, null, (s, d, size) => completed = true, null);
		RunUntil(() => !Compression.Instance.IsProcessing(unhandled));
		Assert.False(completed);

		// A stream too short for its header fails at once.
		error = null;
		// No frames are run before the assert, so the error must reach the callback during the
		// Decompress call itself.
		Compression.Instance.Decompress(new MemoryStream(new byte[] { 93, 0, 0 }), new MemoryStream(), null, null, null, (s, d, e) => error = e);
		Assert.NotNull(error);
	}

	[Fact]
	public void AnUnwritableDestinationReachesTheErrorCallback()
	{
		EngineHost.Reset();
		Exception error = null;
		bool completed = false;
		MemoryStream source = new MemoryStream(SampleData());
		// The header is the first thing written, so the job fails before it compresses anything.
		Compression.Instance.Compress(source, new MemoryStream(new byte[64], false), null, null,
			(s, d, size) => completed = true, (s, d, e) => error = e);
		// The MemoryStream was built with writable set to false, so writing throws
		// NotSupportedException, which reaches the error callback.
		RunUntil(() => !Compression.Instance.IsProcessing(source));
		Assert.False(completed);
		Assert.IsType<NotSupportedException>(error);
	}
}
