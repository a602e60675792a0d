// Stand-in for the LZMA SDK's C# coder under the names the scripts use
// (SevenZip.Sdk.ICodeProgress, SevenZip.Sdk.Compression.Lzma.Encoder/Decoder).
// The coding itself is handed on to SharpCompress's LZMA coder.
using System.IO;

namespace SevenZip.Sdk
{
	/// <summary>Receives the bytes read and written so far while a coder runs.</summary>
	public interface ICodeProgress
	{
		void SetProgress(long inSize, long outSize);
	}

	/// <summary>Passes SharpCompress's progress reports on to the caller's ICodeProgress.</summary>
	internal sealed class ProgressRelay : SharpCompress.Compressors.LZMA.ICodeProgress
	{
		private readonly ICodeProgress m_target;

		internal ProgressRelay(ICodeProgress target)
		{
			m_target = target;
		}

		public void SetProgress(long inSize, long outSize)
		{
			if(m_target != null)
				m_target.SetProgress(inSize, outSize);
		}
	}
}

namespace SevenZip.Sdk.Compression.Lzma
{
	using SharpCompress.Compressors.LZMA;

	/// <summary>LZMA encoder: the 5 property bytes, then the raw LZMA stream.</summary>
	public class Encoder
	{
		private const int BufferSize = 1 << 16;
		private readonly LzmaEncoderProperties m_properties = new LzmaEncoderProperties(false);

		public void WriteCoderProperties(Stream outStream)
		{
			using(LzmaStream probe = new LzmaStream(m_properties, false, new MemoryStream()))
			{
				byte[] properties = probe.Properties;
				outStream.Write(properties, 0, properties.Length);
			}
		}

		/// <summary>Encodes inSize bytes of inStream (all of it when negative) into outStream.</summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, SevenZip.Sdk.ICodeProgress progress)
		{
			CountingStream counter = new CountingStream(outStream);
			LzmaStream encoder = new LzmaStream(m_properties, false, counter);
			byte[] buffer = new byte[BufferSize];
			long done = 0;
			while(inSize < 0 || done < inSize)
			{
				int wanted = inSize < 0 ? buffer.Length : (int)System.Math.Min(buffer.Length, inSize - done);
				int read = inStream.Read(buffer, 0, wanted);
				if(read <= 0)
					break;
				encoder.Write(buffer, 0, read);
				done += read;
				if(progress != null)
					progress.SetProgress(done, counter.Written);
			}
			// Disposing flushes the coder's last bytes; the caller's stream stays open.
			encoder.Dispose();
			if(progress != null)
				progress.SetProgress(done, counter.Written);
		}

		/// <summary>Counts what the coder writes and leaves the target open when the coder is disposed.</summary>
		private sealed class CountingStream : Stream
		{
			private readonly Stream m_target;
			internal long Written;

			internal CountingStream(Stream target)
			{
				m_target = target;
			}

			public override bool CanRead { get { return false; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return true; } }
			public override long Length { get { return Written; } }
			public override long Position { get { return Written; } set { throw new System.NotSupportedException(); } }
			public override void Flush() { m_target.Flush(); }
			public override int Read(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
			public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
			public override void SetLength(long value) { throw new System.NotSupportedException(); }

			public override void Write(byte[] buffer, int offset, int count)
			{
				m_target.Write(buffer, offset, count);
				Written += count;
			}
		}
	}

	/// <summary>LZMA decoder: set the 5 property bytes, then decode outSize bytes.</summary>
	public class Decoder
	{
		private readonly SharpCompress.Compressors.LZMA.Decoder m_decoder = new SharpCompress.Compressors.LZMA.Decoder();

		public void SetDecoderProperties(byte[] properties)
		{
			m_decoder.SetDecoderProperties(properties);
		}

		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, SevenZip.Sdk.ICodeProgress progress)
		{
			m_decoder.Code(inStream, outStream, inSize, outSize, new ProgressRelay(progress));
		}
	}
}
