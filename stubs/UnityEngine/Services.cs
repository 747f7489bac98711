// Engine stand-in: time, screen, application, logging, saved preferences, input, audio, renderers,
// textures and cameras, headless: what would be seen or heard is printed instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 960 by 640 screen, unlike Unity, which reports the real window or device size.
		/// </summary>
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static float sleepTimeout;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static bool isEditor { get { return false; } }
		public static string loadedLevelName { get { return Engine.loadedLevel; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name, null); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation operation = new AsyncOperation();
			Engine.RequestLoad(name, operation);
			return operation;
		}

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>Kept in a file in the working folder, as the device keeps them.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.txt";
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		internal static void Reset(bool forget)
		{
			values.Clear();
			if (forget) File.Delete(FileName);
			if (!File.Exists(FileName)) return;
			foreach (string line in File.ReadAllLines(FileName))
			{
				string[] pair = line.Split('=');
				values[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		/// <summary>
		/// Values stay in memory until Save writes the whole table; Unity also writes them on its
		/// own when the application quits.
		/// </summary>
		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FileName, lines);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the host set for each frame: keys that go down, touches (screen pixels from
	/// the bottom left) and the device's tilt.</summary>
	public static class Input
	{
		class FrameInput
		{
			public readonly HashSet<string> keys = new HashSet<string>();
			public readonly List<Touch> touches = new List<Touch>();
		}

		static readonly List<FrameInput> queue = new List<FrameInput>();
		static FrameInput current = new FrameInput();
		public static Vector3 acceleration;

		internal static void Reset()
		{
			queue.Clear();
			current = new FrameInput();
			acceleration = Vector3.zero;
		}

		static FrameInput Ahead(int frames)
		{
			while (queue.Count <= frames) queue.Add(new FrameInput());
			return queue[frames];
		}

		/// <summary>Key goes down in the next frame.</summary>
		public static void PressKey(string key) { Ahead(0).keys.Add(key); }

		/// <summary>A touch in the frame that lies this many frames after the next one.</summary>
		public static void AddTouch(int framesAfterNext, Vector2 position, TouchPhase phase)
		{
			Ahead(framesAfterNext).touches.Add(new Touch { position = position, phase = phase });
		}

		internal static void BeginFrame()
		{
			current = queue.Count > 0 ? queue[0] : new FrameInput();
			if (queue.Count > 0) queue.RemoveAt(0);
		}

		public static Touch[] touches { get { return current.touches.ToArray(); } }
		public static int touchCount { get { return current.touches.Count; } }
		public static Touch GetTouch(int index) { return current.touches[index]; }
		public static bool GetKeyDown(string name) { return current.keys.Contains(name); }
		/// <summary>
		/// Always 0, whatever the axis name, unlike Unity, which reads the named input axis.
		/// </summary>
		public static float GetAxis(string axisName) { return 0; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			PlayClipAtPoint(clip, Vector3.zero);
		}

		public void Stop()
		{
			if (isPlaying) Console.WriteLine("stop " + clip.name);
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			// The position is ignored and nothing is placed in the scene, unlike Unity, which
			// plays the clip from a temporary object at that point.
			Console.WriteLine("sound " + clip.name + " volume " + GUI.Format(AudioListener.volume));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		/// <summary>
		/// The property name is ignored and the main offset is always set, unlike Unity, which sets
		/// the offset of the named texture.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public Material[] materials { get { return new Material[] { material }; } }

		/// <summary>A copy has a material of its own.</summary>
		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { name = material.name, color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class GUITexture : Component
	{
		public Color color = Color.white;
		public Texture texture;
	}

	public class GUISkin : Object { }

	public class Camera : Component
	{
		public float fieldOfView = 60;

		/// <summary>The first live camera.</summary>
		public static Camera main
		{
			get
			{
				// The first live camera is taken whatever its tag, unlike Unity, which returns the
				// first enabled camera tagged MainCamera.
				List<Camera> cameras = Engine.Live<Camera>();
				return cameras.Count > 0 ? cameras[0] : null;
			}
		}

		/// <summary>A ray from the camera through a screen point counted from the bottom left.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			Vector3 direction = new Vector3((point.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, (point.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}
}
