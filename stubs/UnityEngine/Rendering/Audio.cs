// Stand-in for the Unity engine (not the engine's code): sound. Nothing is heard; a source keeps
// its settings and its play position, which advances with the game's clock (Time.time) at the
// source's pitch, so that isPlaying and time answer as playback would. A clip loaded from a .wav
// file takes its length from the file's header; any other sound is a blank clip of no length.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		private readonly int m_samples;
		private readonly int m_channels;
		private readonly int m_frequency;

		// The blank placeholder that the stand-in's loaders make: silent, with no samples.
		private AudioClip()
		{
			m_samples = 0;
			m_channels = 1;
			m_frequency = 44100;
		}

		private AudioClip(int samples, int channels, int frequency)
		{
			m_samples = samples;
			m_channels = channels;
			m_frequency = frequency;
		}

		// The clip of a RIFF/WAVE file: rate and frame size from its "fmt " chunk, sample frames
		// from the size of its "data" chunk. A file that is not one gives null.
		internal static AudioClip FromWaveFile(string file)
		{
			using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
			{
				if (reader.BaseStream.Length < 12 || new string(reader.ReadChars(4)) != "RIFF")
					return null;
				reader.ReadInt32();
				if (new string(reader.ReadChars(4)) != "WAVE")
					return null;
				int channels = 0, frequency = 0, blockAlign = 0;
				while (reader.BaseStream.Length - reader.BaseStream.Position >= 8)
				{
					string chunk = new string(reader.ReadChars(4));
					int size = reader.ReadInt32();
					long next = reader.BaseStream.Position + size + (size & 1);
					if (chunk == "fmt ")
					{
						reader.ReadInt16();
						channels = reader.ReadInt16();
						frequency = reader.ReadInt32();
						reader.ReadInt32();
						blockAlign = reader.ReadInt16();
					}
					else if (chunk == "data" && blockAlign > 0)
						return new AudioClip(size / blockAlign, channels, frequency);
					reader.BaseStream.Position = next;
				}
				return null;
			}
		}

		public int frequency { get { return m_frequency; } }

		// In seconds.
		public float length { get { return m_frequency > 0 ? (float)m_samples / m_frequency : 0f; } }
	}

	public sealed class AudioListener : Behaviour
	{
		private static float s_volume = 1f;

		public static float volume { get { return s_volume; } set { s_volume = value; } }
	}

	public sealed class AudioSource : Behaviour
	{
		private AudioClip m_clip;
		private float m_volume = 1f;
		private float m_pitch = 1f;
		private bool m_loop;
		private bool m_playOnAwake = true;
		private float m_panStereo;
		private float m_spatialBlend;

		private bool m_playing;
		// Play position (seconds into the clip) at the moment m_since on the clock.
		private float m_position;
		private float m_since;
		// One-shot clips end at this moment on the clock.
		private float m_oneShotsEnd = float.NegativeInfinity;

		private static float Now { get { return Time.time; } }

		// Brings the play position up to now; a clip that ran out without looping stops.
		private void Advance()
		{
			float now = Now;
			if (m_playing)
			{
				float length = m_clip != null ? m_clip.length : 0f;
				float position = m_position + (now - m_since) * m_pitch;
				if (m_loop)
				{
					m_position = length > 0f ? position % length : 0f;
				}
				else if (position >= length)
				{
					m_playing = false;
					m_position = 0f;
				}
				else
				{
					m_position = position;
				}
			}
			m_since = now;
		}

		// Setting another clip stops the source.
		public AudioClip clip
		{
			get { return m_clip; }
			set
			{
				if (m_clip != value)
				{
					m_playing = false;
					m_position = 0f;
				}
				m_clip = value;
			}
		}

		public float volume { get { return m_volume; } set { m_volume = Math.Max(0f, Math.Min(1f, value)); } }
		public float pitch { get { return m_pitch; } set { Advance(); m_pitch = value; } }
		public bool loop { get { return m_loop; } set { Advance(); m_loop = value; } }
		public bool playOnAwake { get { return m_playOnAwake; } set { m_playOnAwake = value; } }
		public float panStereo { get { return m_panStereo; } set { m_panStereo = Math.Max(-1f, Math.Min(1f, value)); } }
		public float spatialBlend { get { return m_spatialBlend; } set { m_spatialBlend = Math.Max(0f, Math.Min(1f, value)); } }

		// Seconds into the clip.
		public float time
		{
			get
			{
				Advance();
				return m_position;
			}
			set
			{
				Advance();
				float length = m_clip != null ? m_clip.length : 0f;
				m_position = Math.Max(0f, Math.Min(length, value));
			}
		}

		public bool isPlaying
		{
			get
			{
				Advance();
				return (m_playing && m_clip != null) || Now < m_oneShotsEnd;
			}
		}

		// Plays from the current position (the start after Stop or after the clip ran out, the
		// paused position after Pause); a source already playing starts over.
		public void Play()
		{
			Advance();
			if (m_playing)
			{
				m_position = 0f;
			}
			m_playing = m_clip != null;
		}

		public void Stop()
		{
			Advance();
			m_playing = false;
			m_position = 0f;
			m_oneShotsEnd = float.NegativeInfinity;
		}

		public void Pause()
		{
			Advance();
			m_playing = false;
		}

		// Plays the clip over whatever the source plays, leaving clip and position alone.
		public void PlayOneShot(AudioClip clip)
		{
			if (clip == null || m_pitch <= 0f)
			{
				return;
			}
			m_oneShotsEnd = Math.Max(m_oneShotsEnd, Now + clip.length / m_pitch);
		}
	}
}
