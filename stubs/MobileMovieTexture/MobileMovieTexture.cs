// Stand-in for the movie plug-in's texture. The plug-in decodes Ogg Theora video into textures;
// this stand-in reads the file's Theora headers (picture size, frame rate, frame count) and plays
// the movie on the engine's clock, looping as asked. It decodes no pictures: drawing is the
// engine stand-in's, and it draws nothing.
using System;
using System.IO;
using UnityEngine;

namespace MMT
{
	public class MobileMovieTexture
	{
		private string m_path;
		private bool m_absolutePath = true;
		private Material m_movieMaterial;
		private int m_loopCount = 1;
		private bool m_pause;

		private bool m_isLoaded;
		private bool m_isPlaying;
		private int m_width;
		private int m_height;
		private double m_fps;
		private long m_frameCount;
		private double m_playPosition;
		private int m_loopsDone;

		/// <summary>The movie file; a relative path is taken from the working folder unless AbsolutePath.</summary>
		public string Path
		{
			get { return m_path; }
			set
			{
				if (value != m_path)
				{
					Close();
					m_path = value;
				}
			}
		}

		public bool AbsolutePath
		{
			get { return m_absolutePath; }
			set { m_absolutePath = value; }
		}

		public Material MovieMaterial
		{
			get { return m_movieMaterial; }
			set { m_movieMaterial = value; }
		}

		/// <summary>How many times the movie plays; -1 plays it without end.</summary>
		public int LoopCount
		{
			get { return m_loopCount; }
			set { m_loopCount = value; }
		}

		public bool Pause
		{
			get { return m_pause; }
			set { m_pause = value; }
		}

		public bool IsLoaded
		{
			get { return m_isLoaded; }
		}

		public bool IsPlaying
		{
			get { return m_isPlaying; }
		}

		public int Width
		{
			get { return m_width; }
		}

		public int Height
		{
			get { return m_height; }
		}

		/// <summary>Seconds into the current loop.</summary>
		public double PlayPosition
		{
			get { return m_playPosition; }
		}

		public double Duration
		{
			get { return m_fps > 0 ? m_frameCount / m_fps : 0; }
		}

		/// <summary>
		/// Opens the file when it is not open yet and plays from where the movie stands.
		/// A file that cannot be read or holds no Theora stream logs an error and stays unloaded.
		/// </summary>
		public void Play()
		{
			if (!m_isLoaded && !Open())
			{
				return;
			}
			m_isPlaying = true;
			m_pause = false;
		}

		public void Stop()
		{
			m_isPlaying = false;
			m_playPosition = 0;
			m_loopsDone = 0;
		}

		/// <summary>
		/// Advances the movie by the frame's time. At the end of the movie it starts again while
		/// loops remain, and otherwise stops on its last frame.
		/// </summary>
		public void Update()
		{
			if (!m_isPlaying || m_pause || !m_isLoaded)
			{
				return;
			}
			m_playPosition += Time.deltaTime;
			double duration = Duration;
			while (m_isPlaying && m_playPosition >= duration)
			{
				m_loopsDone++;
				if (m_loopCount >= 0 && m_loopsDone >= m_loopCount)
				{
					m_playPosition = duration;
					m_isPlaying = false;
				}
				else if (duration > 0)
				{
					m_playPosition -= duration;
				}
				else
				{
					m_playPosition = 0;
					break;
				}
			}
		}

		public void OnDestroy()
		{
			Close();
		}

		private void Close()
		{
			m_isLoaded = false;
			m_isPlaying = false;
			m_playPosition = 0;
			m_loopsDone = 0;
			m_width = 0;
			m_height = 0;
			m_fps = 0;
			m_frameCount = 0;
		}

		private bool Open()
		{
			string file = m_path;
			if (string.IsNullOrEmpty(file))
			{
				Debug.LogError("MobileMovieTexture: no movie path set");
				return false;
			}
			if (!m_absolutePath)
			{
				file = System.IO.Path.Combine(Environment.CurrentDirectory, file);
			}

			byte[] data;
			try
			{
				data = File.ReadAllBytes(file);
			}
			catch (Exception ex)
			{
				Debug.LogError("MobileMovieTexture: unable to open " + file + ": " + ex.Message);
				return false;
			}

			OggTheoraInfo info = OggTheoraInfo.Read(data);
			if (info == null)
			{
				Debug.LogError("MobileMovieTexture: " + file + " holds no Theora video");
				return false;
			}
			m_width = info.Width;
			m_height = info.Height;
			m_fps = info.FramesPerSecond;
			m_frameCount = info.FrameCount;
			m_playPosition = 0;
			m_loopsDone = 0;
			m_isLoaded = true;
			return true;
		}
	}

	/// <summary>
	/// What the Ogg pages of a file say about its Theora stream: the identification header's
	/// picture size and frame rate, and the frame count from the stream's last granule position.
	/// </summary>
	internal class OggTheoraInfo
	{
		public int Width;
		public int Height;
		public double FramesPerSecond;
		public long FrameCount;

		public static OggTheoraInfo Read(byte[] data)
		{
			OggTheoraInfo info = null;
			int serial = 0;
			int granuleShift = 0;
			bool countsFromOne = true;
			long lastGranule = -1;

			int pos = 0;
			while (pos + 27 <= data.Length)
			{
				if (data[pos] != 'O' || data[pos + 1] != 'g' || data[pos + 2] != 'g' || data[pos + 3] != 'S')
				{
					return null;
				}
				byte headerType = data[pos + 5];
				long granule = BitConverter.ToInt64(data, pos + 6);
				int pageSerial = BitConverter.ToInt32(data, pos + 14);
				int segments = data[pos + 26];
				if (pos + 27 + segments > data.Length)
				{
					return null;
				}
				int bodyLength = 0;
				for (int i = 0; i < segments; i++)
				{
					bodyLength += data[pos + 27 + i];
				}
				int body = pos + 27 + segments;
				if (body + bodyLength > data.Length)
				{
					return null;
				}

				bool beginsStream = (headerType & 0x02) != 0;
				if (info == null && beginsStream && bodyLength >= 42 && data[body] == 0x80 && IsTheoraTag(data, body + 1))
				{
					info = new OggTheoraInfo();
					serial = pageSerial;
					int major = data[body + 7];
					int minor = data[body + 8];
					int revision = data[body + 9];
					info.Width = ReadBigEndian(data, body + 14, 3);
					info.Height = ReadBigEndian(data, body + 17, 3);
					long numerator = ReadBigEndian(data, body + 22, 4);
					long denominator = ReadBigEndian(data, body + 26, 4);
					info.FramesPerSecond = denominator > 0 ? (double)numerator / denominator : 0;
					int packed = (data[body + 40] << 8) | data[body + 41];
					granuleShift = (packed >> 5) & 0x1F;
					// Streams before version 3.2.1 number their frames from zero.
					countsFromOne = major > 3 || (major == 3 && (minor > 2 || (minor == 2 && revision >= 1)));
				}
				else if (info != null && pageSerial == serial && granule >= 0)
				{
					lastGranule = granule;
				}
				pos = body + bodyLength;
			}

			if (info == null)
			{
				return null;
			}
			if (lastGranule >= 0)
			{
				long keyframe = lastGranule >> granuleShift;
				long offset = lastGranule - (keyframe << granuleShift);
				info.FrameCount = keyframe + offset + (countsFromOne ? 0 : 1);
			}
			return info;
		}

		private static bool IsTheoraTag(byte[] data, int at)
		{
			const string tag = "theora";
			for (int i = 0; i < tag.Length; i++)
			{
				if (data[at + i] != tag[i])
				{
					return false;
				}
			}
			return true;
		}

		private static int ReadBigEndian(byte[] data, int at, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++)
			{
				value = (value << 8) | data[at + i];
			}
			return value;
		}
	}
}
