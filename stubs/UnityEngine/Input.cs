// Stand-in for the Unity engine (not the engine's code): input. There is no device: the host queues
// key, mouse, touch and text input (EngineHost.Queue*), and it takes effect at the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only some of Unity's key codes are declared, with Unity's numbers. Any other key can't be
	/// named or queued here.
	/// </summary>
	public enum KeyCode
	{
		None = 0,
		Tab = 9,
		Space = 32,
		Comma = 44,
		Period = 46,
		Slash = 47,
		Less = 60,
		Greater = 62,
		Question = 63,
		A = 97,
		C = 99,
		D = 100,
		I = 105,
		L = 108,
		M = 109,
		N = 110,
		S = 115,
		T = 116,
		W = 119,
		Delete = 127,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		Home = 278,
		End = 279,
		RightShift = 303,
		LeftShift = 304,
		RightControl = 305,
		LeftControl = 306,
		LeftAlt = 308
	}

	// One finger on the screen (the game only counts them).
	public struct Touch
	{
	}

	public sealed class Input
	{
		static readonly HashSet<KeyCode> s_HeldKeys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_DownKeys = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_UpKeys = new HashSet<KeyCode>();
		static readonly bool[] s_HeldButtons = new bool[3];
		static readonly bool[] s_DownButtons = new bool[3];
		static readonly bool[] s_UpButtons = new bool[3];
		static readonly List<KeyValuePair<object, bool>> s_Queue = new List<KeyValuePair<object, bool>>();
		static string s_QueuedText = string.Empty;
		static string s_InputString = string.Empty;
		static Touch[] s_QueuedTouches;
		static Touch[] s_Touches = new Touch[0];
		static Vector3 s_MousePosition;
		static LocationService s_Location = new LocationService();

		public static bool GetKey(KeyCode key)
		{
			return s_HeldKeys.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return s_DownKeys.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return s_UpKeys.Contains(key);
		}

		// A key by its name, as "tab" or "left shift".
		public static bool GetKeyUp(string name)
		{
			return GetKeyUp(KeyFromName(name));
		}

		static KeyCode KeyFromName(string name)
		{
			KeyCode key;
			// Names are matched to the member names with spaces dropped and case ignored, so "left
			// shift" works. Unity key names that differ from the member names, as "left ctrl" or
			// "up", throw here. A string of digits also parses here, as the key of that number.
			if (System.Enum.TryParse(name.Replace(" ", string.Empty), true, out key))
				return key;
			throw new System.ArgumentException("Input Key named: " + name + " is unknown");
		}

		public static bool GetMouseButton(int button)
		{
			return button >= 0 && button < s_HeldButtons.Length && s_HeldButtons[button];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button >= 0 && button < s_DownButtons.Length && s_DownButtons[button];
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button >= 0 && button < s_UpButtons.Length && s_UpButtons[button];
		}

		public static Vector3 mousePosition
		{
			get { return s_MousePosition; }
		}

		public static Touch[] touches
		{
			get { return (Touch[])s_Touches.Clone(); }
		}

		public static string inputString
		{
			get { return s_InputString; }
		}

		public static LocationService location
		{
			get { return s_Location; }
		}

		internal static void Queue(object keyOrButton, bool down)
		{
			s_Queue.Add(new KeyValuePair<object, bool>(keyOrButton, down));
		}

		internal static void QueueText(string text)
		{
			s_QueuedText += text;
		}

		internal static void QueueTouches(Touch[] touches)
		{
			s_QueuedTouches = touches;
		}

		internal static void SetMousePosition(Vector3 position)
		{
			s_MousePosition = position;
		}

		// What the host queued becomes this frame's input; a press and its release may fall in one frame.
		internal static void BeginFrame()
		{
			s_DownKeys.Clear();
			s_UpKeys.Clear();
			for (int i = 0; i < s_DownButtons.Length; i++)
				s_DownButtons[i] = s_UpButtons[i] = false;
			foreach (KeyValuePair<object, bool> e in s_Queue)
			{
				if (e.Key is KeyCode)
				{
					KeyCode key = (KeyCode)e.Key;
					if (e.Value && s_HeldKeys.Add(key))
						s_DownKeys.Add(key);
					else if (!e.Value && s_HeldKeys.Remove(key))
						s_UpKeys.Add(key);
				}
				else
				{
					int button = (int)e.Key;
					if (e.Value && !s_HeldButtons[button])
						s_DownButtons[button] = true;
					else if (!e.Value && s_HeldButtons[button])
						s_UpButtons[button] = true;
					s_HeldButtons[button] = e.Value;
				}
			}
			s_Queue.Clear();
			s_InputString = s_QueuedText;
			s_QueuedText = string.Empty;
			// Touches last one frame: a finger that stays down must be queued again each frame. In
			// Unity a held touch stays in Input.touches until it is lifted.
			s_Touches = s_QueuedTouches ?? new Touch[0];
			s_QueuedTouches = null;
			s_Location.Update();
		}

		internal static void Reset()
		{
			s_HeldKeys.Clear();
			s_DownKeys.Clear();
			s_UpKeys.Clear();
			for (int i = 0; i < s_HeldButtons.Length; i++)
				s_HeldButtons[i] = s_DownButtons[i] = s_UpButtons[i] = false;
			s_Queue.Clear();
			s_QueuedText = s_InputString = string.Empty;
			s_QueuedTouches = null;
			s_Touches = new Touch[0];
			s_MousePosition = new Vector3(0f, 0f, 0f);
			s_Location = new LocationService();
		}
	}

	public enum LocationServiceStatus
	{
		Stopped,
		Initializing,
		Running,
		Failed
	}

	public struct LocationInfo
	{
		public float latitude { get; internal set; }
		public float longitude { get; internal set; }
		public double timestamp { get; internal set; }
	}

	// The position comes from the host (EngineHost.SetLocation); without one the service fails to get a fix.
	public sealed class LocationService
	{
		internal static float[] s_HostPosition;
		LocationServiceStatus m_Status = LocationServiceStatus.Stopped;
		LocationInfo m_LastData;

		public LocationServiceStatus status
		{
			get { return m_Status; }
		}

		public LocationInfo lastData
		{
			get { return m_LastData; }
		}

		public void Start()
		{
			Start(10f, 10f);
		}

		/// <summary>
		/// Both distances are ignored here. Unity uses them for the wanted accuracy and for how far
		/// the device must move before lastData changes. This stub takes the host position again
		/// every frame while the service is running.
		/// </summary>
		public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters)
		{
			if (m_Status != LocationServiceStatus.Running)
				m_Status = LocationServiceStatus.Initializing;
		}

		public void Stop()
		{
			m_Status = LocationServiceStatus.Stopped;
		}

		// A starting service gets its answer at the next frame.
		internal void Update()
		{
			if (m_Status != LocationServiceStatus.Initializing && m_Status != LocationServiceStatus.Running)
				return;
			float[] position = s_HostPosition;
			if (position == null)
			{
				m_Status = LocationServiceStatus.Failed;
				return;
			}
			m_Status = LocationServiceStatus.Running;
			m_LastData = new LocationInfo { latitude = position[0], longitude = position[1], timestamp = (System.DateTime.UtcNow - System.DateTime.UnixEpoch).TotalSeconds };
		}
	}
}
