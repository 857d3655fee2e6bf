// Stand-in for the Unity engine (UnityEngine and its UI, SceneManagement, EventSystems and
// SocialPlatforms namespaces): only the types and members that the game's scripts use, doing what
// Unity does with them, plus Runtime, the part that a host drives (scene table, frames, keys).
// Graphics and physics are not simulated; what a player would see or hear is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
	/// <summary>
	/// Scripts run only through Runtime: a host loads a scene, the scripts' public engine-typed
	/// fields get fresh placeholder objects, and Frame drives Start, Update, invokes and
	/// coroutines, with Destroy, SDK callbacks and scene loads settled in EndOfFrame.
	/// </summary>
	public class Object
	{
		public string name;

		public static void Destroy(Object obj) { Runtime.Destroy(obj); }

		/// <summary>
		/// Unity's Object also overrides == so that a destroyed one equals null, and its ToString
		/// adds the type in parentheses; this stub has neither, so a destroyed object stays
		/// non-null and prints as its bare name.
		/// </summary>
		public override string ToString() { return name; }
	}

	public class AudioClip : Object { }
	public class Material : Object { }
	public class Sprite : Object { }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public IEnumerable<Component> Components { get { return components; } }

		/// <summary>
		/// Unity's SetActive also sends OnEnable or OnDisable to the object's scripts; this stub
		/// only sets the flag.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>The object's T; where it has none, one is added, as the scene's object had it.</summary>
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			// Unity's GetComponent gives null when there is no such component; this stub adds one
			// instead, so a script's null checks on the result are not met here.
			return components.FirstOrDefault(type.IsInstanceOfType) ?? AddComponent(type);
		}

		internal Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if (component is MonoBehaviour)
				Runtime.FillSlots(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Unity sends Awake and OnEnable before Start; Runtime calls only Start, Update and
		/// OnDestroy by itself, so code in those other two runs here only if invoked by name.
		/// </summary>
		internal bool started;

		public void Invoke(string methodName, float time) { Runtime.Invoke(this, methodName, time); }
		public void CancelInvoke(string methodName) { Runtime.CancelInvoke(this, methodName); }
		public bool IsInvoking(string methodName) { return Runtime.IsInvoking(this, methodName); }
		/// <summary>
		/// Returns nothing, where Unity returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Runtime.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;

		/// <summary>Moves along the object's own axes, turned by its Euler angles (z, then x, then y).</summary>
		public void Translate(float x, float y, float z)
		{
			double rx = localEulerAngles.x * Math.PI / 180, ry = localEulerAngles.y * Math.PI / 180, rz = localEulerAngles.z * Math.PI / 180;
			double x1 = x * Math.Cos(rz) - y * Math.Sin(rz), y1 = x * Math.Sin(rz) + y * Math.Cos(rz);
			double y2 = y1 * Math.Cos(rx) - z * Math.Sin(rx), z2 = y1 * Math.Sin(rx) + z * Math.Cos(rx);
			double x3 = x1 * Math.Cos(ry) + z2 * Math.Sin(ry), z3 = -x1 * Math.Sin(ry) + z2 * Math.Cos(ry);
			position = new Vector3(position.x + (float)x3, position.y + (float)y2, position.z + (float)z3);
		}

		public void LookAt(Transform target)
		{
			double dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
			double pitch = -Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180 / Math.PI, yaw = Math.Atan2(dx, dz) * 180 / Math.PI;
			localEulerAngles = new Vector3((float)((pitch + 360) % 360), (float)((yaw + 360) % 360), 0);
		}
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class MeshRenderer : Renderer { }
	public class Rigidbody : Component { public bool isKinematic; }
	public class Animator : Behaviour { }
	public class MeshParticleEmitter : Behaviour { }

	public class Animation : Behaviour
	{
		public string clip;
		/// <summary>
		/// In Unity, Play(name) plays that clip and leaves the default clip as it was; here Play
		/// only records the name in clip, which the host's show prints.
		/// </summary>
		public void Play(string animation) { clip = animation; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { if (AudioListener.volume > 0) Console.WriteLine("sound " + clip.name); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class HideInInspector : Attribute { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log " + message); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts FrameTime, so deltaTime is a fixed 0.02 s at scale 1, where Unity's
		/// follows the real frame rate.
		/// </summary>
		public static float deltaTime { get { return Runtime.FrameTime * timeScale; } }
	}

	public enum KeyCode { Escape = 27, R = 114 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Runtime.keyDown == key; }
		public static bool GetKeyUp(KeyCode key) { return Runtime.keyUp == key; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes; Unity reports the actual screen or window.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public enum TextureFormat { RGB24 = 3 }

	public class Texture2D : Object
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			// format and mipChain are ignored, and every pixel is three bytes, where Unity lays
			// out pixels by format.
			pixels = new byte[width * height * 3];
		}

		/// <summary>The screen is blank, so what is read is black.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { Array.Clear(pixels); }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			using (var stream = new MemoryStream())
			{
				new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, stream);
				return stream.ToArray();
			}
		}
	}

	public static class Application
	{
		public static string persistentDataPath { get; internal set; }
		/// <summary>
		/// Always false, where Unity gives true when running in the editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get { return Runtime.loaded; } }
		public static string loadedLevelName { get { return Runtime.Scenes[Runtime.loaded].name; } }

		public static void LoadLevel(string name) { Runtime.RequestLoad(Runtime.Scenes.FindIndex(s => s.name == name), name); }
		public static void LoadLevel(int index) { Runtime.RequestLoad(index, index.ToString()); }
		public static void OpenURL(string url) { Console.WriteLine("url " + url); }

		public static void Quit()
		{
			Console.WriteLine("quit");
			Runtime.QuitRequested = true;
		}
	}

	/// <summary>Int and string values kept in a plain text file in persistentDataPath, written on every change.</summary>
	public static class PlayerPrefs
	{
		public const string FileName = "PlayerPrefs.txt";
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, FileName); } }

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (var line in File.ReadAllLines(FilePath))
			{
				int equals = line.IndexOf('=');
				string key = line.Substring(0, equals), value = line.Substring(equals + 1);
				values[key] = value.StartsWith("\"") ? value.Substring(1, value.Length - 2) : int.Parse(value, CultureInfo.InvariantCulture);
			}
		}

		static void Save()
		{
			File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + (v.Value is string ? "\"" + v.Value + "\"" : v.Value)));
		}

		public static int GetInt(string key) { return values.TryGetValue(key, out var value) && value is int i ? i : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out var value) && value is string s ? s : ""; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			Save();
		}

		public static void DeleteKey(string key)
		{
			values.Remove(key);
			Save();
		}
	}

	/// <summary>Stands in for the phone's Java objects: builder calls return the object itself.</summary>
	public class AndroidJavaObject
	{
		readonly string description;
		readonly List<string> calls = new List<string>();

		/// <summary>
		/// The arguments are ignored and no Java object is made, where Unity creates one with them;
		/// the class name only labels the printed calls.
		/// </summary>
		public AndroidJavaObject(string className, params object[] args) { description = className; }

		public T GetStatic<T>(string fieldName)
		{
			string field = description + "." + fieldName;
			return typeof(T) == typeof(string) ? (T)(object)field : (T)(object)new AndroidJavaObject(field);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)(object)new AndroidJavaObject(description + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public T Call<T>(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("android " + description + "." + methodName + " " + string.Join(" ", args));
		}

		public override string ToString() { return string.Join(" ", calls.Prepend(description)); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	/// <summary>
	/// What the engine does between the scripts: the scene table, loading, frames of 0.02 s with
	/// Start, Update, invokes and coroutines, Destroy at the end of a frame, and the keys held.
	/// </summary>
	public static class Runtime
	{
		public const float FrameTime = 0.02f;
		public static readonly List<(string name, Type[] scripts)> Scenes = new List<(string, Type[])>();
		public static List<GameObject> Objects { get; private set; } = new List<GameObject>();
		public static bool QuitRequested;
		static double Now;
		internal static int loaded = -1;
		internal static KeyCode? keyDown, keyUp;

		class Invocation { public MonoBehaviour owner; public MethodInfo method; public double due; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public long frame; public double due; public bool endOfFrame; }

		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly List<Action> callbacks = new List<Action>();
		static int pendingLoad = -1;
		static long frame;

		/// <summary>A fresh start: no scene, time at zero and scale 1, PlayerPrefs from dataPath, SDKs not started.</summary>
		public static void Reset(string dataPath)
		{
			DropScene();
			callbacks.Clear();
			Now = frame = 0;
			loaded = pendingLoad = -1;
			keyDown = keyUp = null;
			QuitRequested = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			RenderSettings.skybox = null;
			Application.persistentDataPath = dataPath;
			Directory.CreateDirectory(dataPath);
			PlayerPrefs.Load();
			admob.Admob.Reset();
			Heyzap.HeyzapAds.Reset();
			StartApp.StartAppWrapper.Reset();
			global::AppLovin.Reset();
			Advertisements.Advertisement.Reset();
		}

		/// <summary>Drops the old scene's objects, invokes and coroutines and puts each script on a new object.</summary>
		public static void LoadScene(int index)
		{
			DropScene();
			loaded = index;
			Console.WriteLine("scene " + Scenes[index].name);
			foreach (var script in Scenes[index].scripts)
				NewObject(script.Name).AddComponent(script);
		}

		static void DropScene()
		{
			SendOnDestroy(Objects);
			Objects = new List<GameObject>();
			invokes.Clear();
			routines.Clear();
			destroyed.Clear();
		}

		/// <summary>Unity's last message to the started scripts of objects that go.</summary>
		static void SendOnDestroy(IEnumerable<GameObject> gone)
		{
			foreach (var script in gone.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.started).ToList())
			{
				var onDestroy = Method(script.GetType(), "OnDestroy");
				if (onDestroy != null)
					Call(script, onDestroy);
			}
		}

		internal static void RequestLoad(int index, string name)
		{
			if (index < 0 || index >= Scenes.Count)
				Console.WriteLine("error Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else
				pendingLoad = index;
		}

		static GameObject NewObject(string name)
		{
			var gameObject = new GameObject(name);
			Objects.Add(gameObject);
			return gameObject;
		}

		/// <summary>Gives every public field still null a fresh object named Script.Field, as a scene would.</summary>
		internal static void FillSlots(Component script)
		{
			foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (field.GetValue(script) != null)
					continue;
				string slot = script.GetType().Name + "." + field.Name;
				if (field.FieldType.IsArray)
				{
					var array = Array.CreateInstance(field.FieldType.GetElementType(), 5);
					for (int i = 0; i < array.Length; i++)
						array.SetValue(Slot(field.FieldType.GetElementType(), slot + "[" + i + "]"), i);
					field.SetValue(script, array);
				}
				else
					field.SetValue(script, Slot(field.FieldType, slot));
			}
		}

		static object Slot(Type type, string name)
		{
			if (type == typeof(GameObject))
				return NewObject(name);
			if (typeof(Component).IsAssignableFrom(type))
				return NewObject(name).GetComponent(type);
			if (typeof(Object).IsAssignableFrom(type))
			{
				var asset = (Object)Activator.CreateInstance(type);
				asset.name = name;
				return asset;
			}
			return null;
		}

		static bool Runs(MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeSelf && Objects.Contains(script.gameObject);
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A script's parameterless method by name, private ones too, looked up once a type.</summary>
		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var found))
				return found;
			MethodInfo method = null;
			for (var declaring = type; declaring != null && method == null; declaring = declaring.BaseType)
				method = declaring.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			return methods[(type, name)] = method;
		}

		/// <summary>Calls a script's method; an exception is logged as Unity logs it, and the game goes on.</summary>
		public static void Call(Component script, MethodInfo method, params object[] args)
		{
			try
			{
				method.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + script.GetType().Name + "." + method.Name + ")");
			}
		}

		internal static void Invoke(MonoBehaviour owner, string name, float time)
		{
			var method = Method(owner.GetType(), name);
			if (method == null)
				Console.WriteLine("log Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
			else
				invokes.Add(new Invocation { owner = owner, method = method, due = Now + time });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			invokes.RemoveAll(i => i.owner == owner && i.method.Name == name);
		}

		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			return invokes.Any(i => i.owner == owner && i.method.Name == name);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			try
			{
				if (!routine.body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Console.WriteLine("error " + e.GetType().Name + ": " + e.Message + " (" + routine.owner.GetType().Name + " coroutine)");
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.endOfFrame = routine.body.Current is WaitForEndOfFrame;
			routine.frame = frame + 1;
			routine.due = Now + (wait != null && wait.seconds > 0 ? wait.seconds : 0);
			routines.Add(routine);
		}

		/// <summary>An SDK's callback, delivered at the end of the frame or host action, after the caller has returned.</summary>
		internal static void Later(Action callback) { callbacks.Add(callback); }

		/// <summary>A texture holds nothing here, so only objects and components go.</summary>
		internal static void Destroy(Object obj)
		{
			// Where Unity's Destroy on a component removes just that component, here the
			// component's whole object goes.
			var gameObject = obj as GameObject ?? (obj as Component)?.gameObject;
			if (gameObject != null)
				destroyed.Add(gameObject);
		}

		/// <summary>One frame: Start of scripts not yet started, Update, due invokes and coroutines, then the frame's end.</summary>
		public static void Frame()
		{
			frame++;
			Now += Time.deltaTime;
			foreach (var script in Scripts())
				if (!script.started && Runs(script))
				{
					script.started = true;
					var start = Method(script.GetType(), "Start");
					if (start != null)
						Call(script, start);
				}
			foreach (var script in Scripts())
				if (script.started && Runs(script))
				{
					var update = Method(script.GetType(), "Update");
					if (update != null)
						Call(script, update);
				}
			foreach (var invocation in invokes.Where(i => i.due <= Now + 1e-6).ToList())
				if (invokes.Remove(invocation) && Objects.Contains(invocation.owner.gameObject))
					Call(invocation.owner, invocation.method);
			foreach (var routine in routines.Where(r => !r.endOfFrame && r.frame <= frame && r.due <= Now + 1e-6).ToList())
				if (routines.Contains(routine))
					Step(routine);
			EndOfFrame();
		}

		/// <summary>The end of a frame or of a host action: end-of-frame coroutines, destroyed objects, a requested load.</summary>
		public static void EndOfFrame()
		{
			foreach (var routine in routines.Where(r => r.endOfFrame).ToList())
				Step(routine);
			var due = callbacks.ToList();
			callbacks.Clear();
			foreach (var callback in due)
				callback();
			SendOnDestroy(destroyed.Distinct().Where(Objects.Contains));
			foreach (var gameObject in destroyed)
			{
				Objects.Remove(gameObject);
				invokes.RemoveAll(i => i.owner.gameObject == gameObject);
				routines.RemoveAll(r => r.owner.gameObject == gameObject);
			}
			destroyed.Clear();
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				LoadScene(index);
			}
		}

		public static void Wait(double seconds)
		{
			for (long frames = (long)Math.Round(seconds / FrameTime); frames > 0 && !QuitRequested; frames--)
				Frame();
		}

		/// <summary>Holds a key down for one frame; the next frame sees it come up.</summary>
		public static void Key(KeyCode key)
		{
			keyDown = key;
			Frame();
			keyDown = null;
			keyUp = key;
			Frame();
			keyUp = null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "New Text";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { }
}
