// Engine stand-in: the host's side of the engine. It keeps the live objects, loads the levels that
// the host registers, and plays a frame: Start, physics, Update, LateUpdate, coroutines, OnGUI,
// the destroys, then a pending level load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1.0f / 60.0f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroys = new List<Object>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingLevel;
		static AsyncOperation pendingOperation;

		public static string loadedLevel { get; private set; }

		/// <summary>The live objects, each root followed by its children.</summary>
		public static IEnumerable<GameObject> Objects
		{
			get
			{
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null)
						foreach (GameObject o in Tree(go)) yield return o;
			}
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject o in Tree(child.gameObject)) yield return o;
		}

		public static void RegisterLevel(string name, Action builder) { levels[name] = builder; }

		/// <summary>A template outside the level: Find doesn't see it and it doesn't run.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		/// <summary>Starts afresh: no objects, the first seed, no input; saved preferences are read
		/// back from their file, or forgotten with it.</summary>
		public static void Reset(bool forgetPreferences)
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			pendingDestroys.Clear();
			pendingLevel = null;
			pendingOperation = null;
			loadedLevel = null;
			Time.timeScale = 1;
			Random.seed = 1;
			Application.targetFrameRate = -1;
			AudioListener.volume = 1;
			Input.Reset();
			GUI.Reset();
			Physics.Reset();
			PlayerPrefs.Reset(forgetPreferences);
			FacebookAndroid.Reset();
			TwitterAndroid.Reset();
		}

		public static void Start(string level) { Load(level); }

		internal static void RequestLoad(string level, AsyncOperation operation)
		{
			pendingLevel = level;
			pendingOperation = operation;
		}

		static void Load(string level)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) DestroyTree(go);
			pendingDestroys.Clear();
			loadedLevel = level;
			Console.WriteLine("level " + level);
			Action builder;
			if (levels.TryGetValue(level, out builder)) builder();
			else Console.WriteLine("no level named " + level);
		}

		public static void Frame()
		{
			Input.BeginFrame();
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			// Physics advances once per frame by Time.deltaTime and FixedUpdate is never called,
			// whereas Unity steps physics on a fixed timestep and calls FixedUpdate before each
			// step.
			Physics.Step(Time.deltaTime);
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "Update", null);
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "LateUpdate", null);
			// Coroutines resume here, after LateUpdate, and one waiting on an unfinished
			// AsyncOperation is skipped. Unity resumes a coroutine that yielded null after Update
			// and before LateUpdate.
			foreach (MonoBehaviour b in Live()) RunCoroutines(b);
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "OnGUI", null);
			while (pendingDestroys.Count > 0)
			{
				Object[] doomed = pendingDestroys.ToArray();
				pendingDestroys.Clear();
				foreach (Object o in doomed) Destroy(o);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				AsyncOperation operation = pendingOperation;
				pendingLevel = null;
				Load(level);
				if (operation != null) operation.isDone = true;
			}
		}

		static List<MonoBehaviour> Live() { return Live<MonoBehaviour>(); }

		/// <summary>The components of a kind on the live objects, as they stand now.</summary>
		internal static List<T> Live<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is T && !c.destroyed) list.Add((T)c);
			return list;
		}

		static void RunCoroutines(MonoBehaviour b)
		{
			foreach (IEnumerator routine in b.coroutines.ToArray())
			{
				AsyncOperation waiting = routine.Current as AsyncOperation;
				if (b.destroyed || (waiting != null && !waiting.isDone)) continue;
				if (!routine.MoveNext()) b.coroutines.Remove(routine);
			}
		}

		internal static void Awaken(MonoBehaviour b)
		{
			Call(b, "Awake", null);
			Call(b, "OnEnable", null);
		}

		/// <summary>Calls a script's method by name, public or not; a script without it is left
		/// alone. As in the engine, an exception is printed and play goes on.</summary>
		internal static void Call(MonoBehaviour b, string name, object value)
		{
			if (b.destroyed) return;
			Type type = b.GetType();
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("exception " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + name);
			}
		}

		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, original.name + "(Clone)", map);
			foreach (Object o in map.Values)
			{
				if (!(o is MonoBehaviour)) continue;
				for (Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					{
						Object target = f.GetValue(o) as Object;
						if ((object)target != null && map.ContainsKey(target)) f.SetValue(o, map[target]);
					}
			}
			foreach (Object o in new List<Object>(map.Values))
				if (o is MonoBehaviour) Awaken((MonoBehaviour)o);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, string name, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.rotation = source.transform.rotation;
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component copy = c.Copy();
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, go.transform, child.gameObject.name, map);
			return go;
		}

		static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				DestroyTree(go);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				return;
			}
			Component c = (Component)o;
			if (c.destroyed) return;
			// Only OnDisable is called on a destroyed script, whereas Unity also calls OnDestroy.
			if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnDisable", null);
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		static void DestroyTree(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go.components)
				if (c is MonoBehaviour && !c.destroyed) Call((MonoBehaviour)c, "OnDisable", null);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}
	}
}
