// Stand-in for the Unity engine (not the engine's code). EngineHost is no engine API: it is the
// stand-in's own door for Player/ and Tests/ to play the engine's part. It runs frames, says how
// scenes and prefabs are built, where files are, and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		// The object whose component is being constructed (Component's constructor reads it).
		internal static GameObject s_Constructing;
		// True while a registered prefab is built: its objects are assets and take no part in frames.
		internal static bool BuildingAsset;

		static readonly List<GameObject> s_GameObjects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, double>> s_PendingDestroy = new List<KeyValuePair<Object, double>>();
		// While a scene or a clone is being put together, Awake/OnEnable wait until it is whole.
		static int s_DeferAwake;
		static readonly List<MonoBehaviour> s_AwakeQueue = new List<MonoBehaviour>();
		static bool s_InFrame;
		const float DEFAULT_FRAME_STEP = 1f / 30f;
		static float s_FrameStep = DEFAULT_FRAME_STEP;

		static readonly Dictionary<string, Action> s_SceneBuilders = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> s_PrefabBuilders = new Dictionary<string, Func<GameObject>>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		static string s_PendingScene;

		static string s_ResourcesRoot;
		static string s_BundlesRoot;
		static string s_PersistentDataPath;

		class InvokeEntry
		{
			public MonoBehaviour Target;
			public string Method;
			public double Time;
			public float Repeat;
		}

		// ---- the host's settings ----

		public static float FrameStep
		{
			get { return s_FrameStep; }
		}

		public static void SetFrameStep(float seconds)
		{
			s_FrameStep = seconds;
		}

		// Assets/Resources: where Resources.Load reads. Found above the working folder unless set.
		public static string ResourcesRoot
		{
			get { return s_ResourcesRoot ?? (s_ResourcesRoot = FindAssetsFolder("Resources")); }
			set { s_ResourcesRoot = value; }
		}

		// Assets/Bundles: one folder for each asset bundle.
		public static string BundlesRoot
		{
			get { return s_BundlesRoot ?? (s_BundlesRoot = FindAssetsFolder("Bundles")); }
			set { s_BundlesRoot = value; }
		}

		// Application.persistentDataPath; PlayerPrefs keep their file there.
		public static string PersistentDataPath
		{
			get
			{
				if (s_PersistentDataPath == null)
					s_PersistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", Application.identifier);
				return s_PersistentDataPath;
			}
			set
			{
				s_PersistentDataPath = value;
				PlayerPrefs.Reload();
			}
		}

		static string FindAssetsFolder(string name)
		{
			foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				{
					string candidate = Path.Combine(dir.FullName, "Assets", name);
					if (Directory.Exists(candidate))
						return candidate;
				}
			return Path.Combine(Directory.GetCurrentDirectory(), "Assets", name);
		}

		// Build settings that the engine reads from its player settings.
		public static void SetApplication(RuntimePlatform platform, string identifier, bool isEditor, bool isDebugBuild)
		{
			Application.Configure(platform, identifier, isEditor);
			Debug.isDebugBuild = isDebugBuild;
		}

		// null: Application.internetReachability reports this machine's network.
		public static void SetInternetReachability(NetworkReachability? reachability)
		{
			Application.SetReachability(reachability);
		}

		internal static readonly List<string> s_OpenedURLs = new List<string>();

		// What Application.OpenURL was asked to open.
		public static IList<string> OpenedURLs
		{
			get { return s_OpenedURLs; }
		}

		// Set by Application.Quit; the host ends its run.
		public static bool QuitRequested { get; internal set; }

		public static void SetScreenSize(int width, int height)
		{
			Screen.s_Width = width;
			Screen.s_Height = height;
		}

		// The position Input.location reports; null: the device gets no fix.
		public static void SetLocation(float? latitude, float? longitude)
		{
			LocationService.s_HostPosition = latitude.HasValue && longitude.HasValue ? new float[] { latitude.Value, longitude.Value } : null;
		}

		// ---- input, taking effect at the next frame ----

		public static void QueueKey(KeyCode key, bool down)
		{
			Input.Queue(key, down);
		}

		public static void QueueMouseButton(int button, bool down)
		{
			Input.Queue(button, down);
		}

		public static void SetMousePosition(Vector3 position)
		{
			Input.SetMousePosition(position);
		}

		public static void QueueText(string text)
		{
			Input.QueueText(text);
		}

		public static void QueueTouches(params Touch[] touches)
		{
			Input.QueueTouches(touches);
		}

		// ---- scenes and prefabs ----

		public static void RegisterScene(string name, Action builder)
		{
			s_SceneBuilders[name] = builder;
		}

		public static void RegisterPrefab(string path, Func<GameObject> builder)
		{
			s_PrefabBuilders[path] = builder;
			s_Prefabs.Remove(path);
		}

		// The prefab asset of a registered path, built once; null when none is registered.
		internal static GameObject GetPrefab(string path)
		{
			GameObject prefab;
			if (s_Prefabs.TryGetValue(path, out prefab) && prefab != null)
				return prefab;
			Func<GameObject> builder;
			if (!s_PrefabBuilders.TryGetValue(path, out builder))
				return null;
			bool was = BuildingAsset;
			BuildingAsset = true;
			try
			{
				prefab = builder();
			}
			finally
			{
				BuildingAsset = was;
			}
			s_Prefabs[path] = prefab;
			return prefab;
		}

		// Loads now when outside a frame, else at the end of the running frame, as the engine does.
		internal static void LoadScene(string name)
		{
			if (!s_SceneBuilders.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered by the host.");
				return;
			}
			if (s_InFrame)
				s_PendingScene = name;
			else
				LoadSceneNow(name);
		}

		static void LoadSceneNow(string name)
		{
			DestroyInOnePass(s_GameObjects.ToArray().Where(go => go.transform.parent == null && !go.m_DontDestroyOnLoad));
			SceneManagement.SceneManager.SetActive(name);
			BeginDeferAwake();
			try
			{
				s_SceneBuilders[name]();
			}
			finally
			{
				EndDeferAwake();
			}
		}

		// ---- frames ----

		public static void RunFrame()
		{
			s_InFrame = true;
			try
			{
				Time.Advance(s_FrameStep);
				Input.BeginFrame();
				foreach (MonoBehaviour b in s_Behaviours.ToArray())
					if (!b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled)
					{
						b.m_Started = true;
						object result = Call(b, Messages.Of(b).Start, null);
						if (result is IEnumerator && b.isActiveAndEnabled)
							b.StartCoroutine((IEnumerator)result);
					}
				CallEach(m => m.Update);
				RunInvokes();
				ResumeCoroutines(false);
				CallEach(m => m.LateUpdate);
				CallEach(m => m.OnGUI);
				ResumeCoroutines(true);
				RunDestroys();
				if (s_PendingScene != null)
				{
					string scene = s_PendingScene;
					s_PendingScene = null;
					LoadSceneNow(scene);
				}
			}
			finally
			{
				s_InFrame = false;
			}
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
				RunFrame();
		}

		// Runs frames until the condition holds (checked before each frame); false if maxFrames ran out.
		public static bool RunUntil(Func<bool> condition, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
					return true;
				RunFrame();
			}
			return condition();
		}

		// Sends OnApplicationPause/OnApplicationFocus to every active script, as the engine does when the app is paused or resumed.
		public static void SetApplicationPaused(bool paused)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
				if (b.isActiveAndEnabled)
					Call(b, Messages.Of(b).OnApplicationPause, new object[] { paused });
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
				if (b.isActiveAndEnabled)
					Call(b, Messages.Of(b).OnApplicationFocus, new object[] { !paused });
		}

		// What the engine does on quitting: OnApplicationQuit to every script, then the objects go.
		public static void Quit()
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
				if (!b.m_Destroyed)
					Call(b, Messages.Of(b).OnApplicationQuit, null);
			DestroyInOnePass(s_GameObjects.ToArray().Where(go => go.transform.parent == null));
			PlayerPrefs.Save();
		}

		// Drops every object, coroutine and timer, and sets time, input (GUI clicks too), loaded
		// assets, prefs and scene back. Registered scenes and prefabs and the host's settings
		// (folders, frame step, screen, location, build settings) stay. The objects go as the engine
		// lets them go, with OnDisable and OnDestroy, so that what a script registered outside its
		// object (a static listener) is released and does not reach the next run's objects.
		public static void Reset()
		{
			s_FrameStep = DEFAULT_FRAME_STEP;
			DestroyInOnePass(s_GameObjects.ToArray().Where(go => go.transform.parent == null));
			foreach (GameObject go in s_GameObjects)
			{
				go.m_Destroyed = true;
				foreach (Component c in go.m_Components)
					c.m_Destroyed = true;
			}
			s_GameObjects.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_PendingDestroy.Clear();
			s_AwakeQueue.Clear();
			s_DeferAwake = 0;
			s_Prefabs.Clear();
			s_PendingScene = null;
			s_InFrame = false;
			Time.Reset();
			// The random source is seeded as well, so what a test draws does not hang on the tests before it.
			Random.InitState(1);
			Resources.Reset();
			Input.Reset();
			GUI.ClearQueuedClicks();
			PlayerPrefs.Clear();
			SceneManagement.SceneManager.SetActive(string.Empty);
			Application.Reset();
			s_OpenedURLs.Clear();
			QuitRequested = false;
		}

		static void CallEach(Func<Messages, MethodInfo> message)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				MethodInfo method = message(Messages.Of(b));
				if (method != null && b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled)
					Call(b, method, null);
			}
		}

		// ---- objects ----

		internal static Object Construct(Type type, GameObject owner)
		{
			GameObject was = s_Constructing;
			s_Constructing = owner;
			try
			{
				Component component = (Component)Activator.CreateInstance(type, true);
				component.m_GameObject = owner;
				component.m_IsAsset = owner.m_IsAsset;
				return component;
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			finally
			{
				s_Constructing = was;
			}
		}

		internal static void RegisterGameObject(GameObject go)
		{
			if (!go.m_IsAsset)
				s_GameObjects.Add(go);
		}

		internal static IEnumerable<GameObject> LiveGameObjects()
		{
			foreach (GameObject go in s_GameObjects.ToArray())
				if (!go.m_Destroyed)
					yield return go;
		}

		internal static List<Object> FindLiveObjects(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in s_GameObjects)
			{
				if (go.m_Destroyed || !go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.m_Components)
					if (!c.m_Destroyed && type.IsInstanceOfType(c))
						found.Add(c);
			}
			return found;
		}

		internal static void ComponentAdded(Component component)
		{
			MonoBehaviour b = component as MonoBehaviour;
			if (b == null || b.m_IsAsset)
				return;
			s_Behaviours.Add(b);
			if (b.gameObject.activeInHierarchy)
				Awaken(b);
		}

		internal static void BeginDeferAwake()
		{
			s_DeferAwake++;
		}

		internal static void EndDeferAwake()
		{
			if (--s_DeferAwake > 0)
				return;
			while (s_AwakeQueue.Count > 0)
			{
				MonoBehaviour b = s_AwakeQueue[0];
				s_AwakeQueue.RemoveAt(0);
				if (!b.m_Destroyed && b.gameObject.activeInHierarchy)
					Awaken(b);
			}
		}

		// Awake once, then OnEnable if the script is enabled.
		static void Awaken(MonoBehaviour b)
		{
			if (s_DeferAwake > 0)
			{
				if (!s_AwakeQueue.Contains(b))
					s_AwakeQueue.Add(b);
				return;
			}
			if (!b.m_Awoken)
			{
				b.m_Awoken = true;
				Call(b, Messages.Of(b).Awake, null);
			}
			if (b.enabled && !b.m_OnEnableCalled && !b.m_Destroyed && b.gameObject.activeInHierarchy)
			{
				b.m_OnEnableCalled = true;
				Call(b, Messages.Of(b).OnEnable, null);
			}
		}

		static void Disable(MonoBehaviour b)
		{
			if (!b.m_OnEnableCalled)
				return;
			b.m_OnEnableCalled = false;
			Call(b, Messages.Of(b).OnDisable, null);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (go.m_IsAsset)
				return;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			CollectBehaviours(go, behaviours);
			foreach (MonoBehaviour b in behaviours)
			{
				if (nowActive)
				{
					if (b.gameObject.activeInHierarchy)
						Awaken(b);
				}
				else
				{
					Disable(b);
					foreach (Coroutine c in b.m_Coroutines.ToArray())
						c.Stop();
				}
			}
		}

		// The scripts of an object and of those children that follow it in being active.
		static void CollectBehaviours(GameObject go, List<MonoBehaviour> into)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour && !c.m_Destroyed)
					into.Add((MonoBehaviour)c);
			foreach (Transform child in go.transform.m_Children.ToArray())
				if (child.gameObject.activeSelf)
					CollectBehaviours(child.gameObject, into);
		}

		internal static void EnabledChanged(Behaviour behaviour)
		{
			MonoBehaviour b = behaviour as MonoBehaviour;
			if (b == null || b.m_IsAsset || b.m_Destroyed || b.gameObject == null || !b.gameObject.activeInHierarchy)
				return;
			if (b.enabled)
				Awaken(b);
			else
				Disable(b);
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			s_PendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + delay));
		}

		static void RunDestroys()
		{
			// The due entries leave the list in one pass: removing them one by one compared every
			// entry field by field, and frames grew slow as a game's pending destroys piled up.
			List<KeyValuePair<Object, double>> due = new List<KeyValuePair<Object, double>>();
			s_PendingDestroy.RemoveAll(entry =>
			{
				if (entry.Value > Time.s_Time + 1e-9)
					return false;
				due.Add(entry);
				return true;
			});
			DestroyInOnePass(due.Select(entry => entry.Key));
		}

		internal static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy)
				{
					List<MonoBehaviour> active = new List<MonoBehaviour>();
					CollectBehaviours(go, active);
					foreach (MonoBehaviour b in active)
						Disable(b);
				}
				DestroyTree(go);
				RemoveDestroyed();
				Transform t = go.transform;
				if (t.m_Parent != null)
				{
					t.m_Parent.m_Children.Remove(t);
					t.m_Parent = null;
				}
				return;
			}
			Component component = obj as Component;
			if (component != null)
			{
				if (component is Transform)
				{
					Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
					return;
				}
				DestroyComponent(component);
				RemoveDestroyed();
				if (component.gameObject != null)
					component.gameObject.m_Components.Remove(component);
				return;
			}
			obj.m_Destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (!(c is Transform))
					DestroyComponent(c);
			foreach (Transform child in go.transform.m_Children.ToArray())
				DestroyTree(child.gameObject);
			foreach (Component c in go.m_Components)
				c.m_Destroyed = true;
			go.m_Destroyed = true;
		}

		// The destroyed objects and scripts leave the lists in one pass: removing them one by one
		// compared every entry, and leaving a game's scene took longer the more it held.
		static int s_DestroyBatch;

		static void RemoveDestroyed()
		{
			if (s_DestroyBatch > 0)
				return;
			s_GameObjects.RemoveAll(go => go.m_Destroyed);
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
		}

		// Destroys each object not yet destroyed when its turn comes (an earlier one's OnDestroy may
		// have taken it), then removes them all from the lists at once.
		static void DestroyInOnePass(IEnumerable<Object> objects)
		{
			s_DestroyBatch++;
			try
			{
				foreach (Object obj in objects)
					if (!obj.m_Destroyed)
						DestroyNow(obj);
			}
			finally
			{
				s_DestroyBatch--;
				RemoveDestroyed();
			}
		}

		static void DestroyComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && !b.m_Destroyed)
			{
				Disable(b);
				foreach (Coroutine co in b.m_Coroutines.ToArray())
					co.Stop();
				CancelInvoke(b, null);
				if (b.m_Awoken)
					Call(b, Messages.Of(b).OnDestroy, null);
			}
			c.m_Destroyed = true;
		}

		// ---- messages ----

		// Calls a message found by name on the script (private ones too); an exception is logged, as the engine does.
		static object Call(MonoBehaviour b, MethodInfo method, object[] args)
		{
			if (method == null)
				return null;
			if (method.GetParameters().Length == 0)
				args = null;
			try
			{
				return method.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static object CallByName(MonoBehaviour b, string methodName, object arg, bool logMissing)
		{
			MethodInfo method = Messages.Find(b.GetType(), methodName, arg != null);
			if (method == null)
			{
				if (logMissing)
					Debug.LogError("Method '" + methodName + "' not found on " + b.GetType().Name);
				return null;
			}
			return Call(b, method, method.GetParameters().Length == 1 ? new object[] { arg } : null);
		}

		// The message methods of one script class, looked up once.
		sealed class Messages
		{
			static readonly Dictionary<Type, Messages> s_Cache = new Dictionary<Type, Messages>();

			public MethodInfo Awake, Start, Update, LateUpdate, OnGUI, OnEnable, OnDisable, OnDestroy,
				OnApplicationPause, OnApplicationFocus, OnApplicationQuit;

			public static Messages Of(MonoBehaviour b)
			{
				Type type = b.GetType();
				Messages m;
				if (!s_Cache.TryGetValue(type, out m))
				{
					m = new Messages();
					m.Awake = Find(type, "Awake", false);
					m.Start = Find(type, "Start", false);
					m.Update = Find(type, "Update", false);
					m.LateUpdate = Find(type, "LateUpdate", false);
					m.OnGUI = Find(type, "OnGUI", false);
					m.OnEnable = Find(type, "OnEnable", false);
					m.OnDisable = Find(type, "OnDisable", false);
					m.OnDestroy = Find(type, "OnDestroy", false);
					m.OnApplicationPause = Find(type, "OnApplicationPause", true);
					m.OnApplicationFocus = Find(type, "OnApplicationFocus", true);
					m.OnApplicationQuit = Find(type, "OnApplicationQuit", false);
					s_Cache[type] = m;
				}
				return m;
			}

			// An instance method of that name on the class or its bases, public or not, with no parameter
			// (or one, when one is given).
			public static MethodInfo Find(Type type, string name, bool oneParameter)
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo method in t.GetMethods(flags))
						if (method.Name == name && !method.IsGenericMethodDefinition)
						{
							int count = method.GetParameters().Length;
							if (count == 0 || (oneParameter && count == 1))
								return method;
						}
				return null;
			}
		}

		// ---- coroutines ----

		internal static void StartCoroutine(Coroutine c)
		{
			s_Coroutines.Add(c);
			Step(c);
		}

		// Runs the coroutine up to its next wait; a yielded IEnumerator runs nested at once.
		static void Step(Coroutine c)
		{
			while (!c.m_Done)
			{
				IEnumerator top = c.m_Stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					c.Stop();
					return;
				}
				if (c.m_Done)
					return;
				if (!moved)
				{
					c.m_Stack.Pop();
					if (c.m_Stack.Count == 0)
					{
						c.Stop();
						return;
					}
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator && !(current is CustomYieldInstruction))
				{
					c.m_Stack.Push((IEnumerator)current);
					continue;
				}
				c.m_Waiting = current;
				c.m_WaitFrame = Time.s_FrameCount;
				WaitForSeconds seconds = current as WaitForSeconds;
				if (seconds != null)
					c.m_ResumeTime = Time.s_Time + seconds.m_Seconds;
				return;
			}
		}

		static bool Ready(Coroutine c, bool endOfFrame)
		{
			object waiting = c.m_Waiting;
			if (waiting is WaitForEndOfFrame)
				return endOfFrame;
			if (endOfFrame)
				return false;
			if (c.m_WaitFrame >= Time.s_FrameCount)
				return false;
			if (waiting is Coroutine)
				return ((Coroutine)waiting).m_Done;
			if (waiting is AsyncOperation)
				return ((AsyncOperation)waiting).isDone;
			if (waiting is CustomYieldInstruction)
				return !((CustomYieldInstruction)waiting).keepWaiting;
			if (waiting is WaitForSeconds)
				return Time.s_Time + 1e-9 >= c.m_ResumeTime;
			return true;
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (!c.m_Done && Ready(c, endOfFrame))
					Step(c);
		}

		internal static void CoroutineFinished(Coroutine c)
		{
			s_Coroutines.Remove(c);
			// One that waited on this coroutine goes on at once.
			foreach (Coroutine waiter in s_Coroutines.ToArray())
				if (!waiter.m_Done && waiter.m_Waiting == c)
					Step(waiter);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour target, string methodName, float delay, float repeat)
		{
			s_Invokes.Add(new InvokeEntry { Target = target, Method = methodName, Time = Time.s_Time + delay, Repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour target, string methodName)
		{
			s_Invokes.RemoveAll(e => e.Target == (object)target && (methodName == null || e.Method == methodName));
		}

		internal static bool IsInvoking(MonoBehaviour target, string methodName)
		{
			return s_Invokes.Exists(e => e.Target == (object)target && (methodName == null || e.Method == methodName));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry entry in s_Invokes.ToArray())
			{
				if (entry.Time > Time.s_Time + 1e-9 || !s_Invokes.Contains(entry))
					continue;
				if (entry.Target.m_Destroyed)
				{
					s_Invokes.Remove(entry);
					continue;
				}
				if (entry.Repeat > 0f)
					entry.Time += entry.Repeat;
				else
					s_Invokes.Remove(entry);
				CallByName(entry.Target, entry.Method, null, true);
			}
		}
	}
}
