// The engine's part of a player: the game's scene table in build order, and the commands that load
// scenes, run frames and pass on taps, triggers and keys.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host resets the static Runtime and loads the starting scene in its constructor. After that, each
/// Execute call turns one command line into Runtime work. wait runs whole frames. tap and enter
/// call one script method and then close the frame with EndOfFrame, so destroys, SDK callbacks and
/// a requested scene load take effect. Scripts are found by type name among the current scene's
/// objects. show and prefs only print, and never advance time.
/// </summary>
public class Host
{
	/// <summary>
	/// A scene's position here is its build index, which LoadLevel(int) and loadedLevel use, so
	/// reordering entries changes which scene a number loads.
	/// </summary>
	public static readonly (string name, Type[] scripts)[] SceneTable =
	{
		("Presents", new[] { typeof(Presents) }),
		("MainMenu", new[] { typeof(MainMenuCode), typeof(SettingCode), typeof(Sound1), typeof(MusicOnOff), typeof(IconAnimCode), typeof(QuitCode) }),
		("Loading", new[] { typeof(Loading), typeof(LoadingAds) }),
		("Garage", new[] { typeof(GarageCode), typeof(Credit), typeof(CreditVideoAdd) }),
		("Help", new[] { typeof(HelpControl), typeof(TextArray) }),
		("Environment", new[] {
			typeof(LevelSelectionCode), typeof(LevelsLockCode), typeof(LoadingCounter), typeof(ButtonsCode), typeof(RestartCode),
			typeof(BikeButtons), typeof(GameTime), typeof(TScoreScript), typeof(GScoreScript), typeof(Sound2), typeof(CameraChange),
			typeof(BrakeOnAwake), typeof(ChangeColorScript), typeof(ChangeColorScript2), typeof(Share), typeof(RCCResetScene),
			typeof(RCCChildFixedCam), typeof(Sky1), typeof(SkyBoxChange), typeof(ActiveHeli), typeof(TimeToStartPlane), typeof(T1),
			typeof(onofCoinCounter), typeof(ContinueAgain), typeof(TrafficPaths), typeof(coinPoints), typeof(GlassBrake),
			typeof(TriggerGlassBrake), typeof(AgainPlayingPoint1),
			typeof(Level1Continue1), typeof(Level1Continue2), typeof(Level1Continue3), typeof(Level1Continue4),
			typeof(Level2Continue1), typeof(Level2Continue2), typeof(Level2Continue3),
			typeof(Level3Point1), typeof(Level3Point2), typeof(Level3Point3), typeof(Level3Point4), typeof(Level3Point5),
			typeof(Level4Point1), typeof(Level4Point2), typeof(Level4Point3), typeof(Level4Point4),
			typeof(Level5Point1), typeof(Level5Point2), typeof(Level5Point3), typeof(Level5Point4),
			typeof(Level6Point1), typeof(Level6Point2), typeof(Level6Point3), typeof(Level6Point4), typeof(Level6Point5),
			typeof(Level7Point1), typeof(Level7Point2), typeof(Level11Point1),
			typeof(GameOverLevel1Point2), typeof(GameOverLevel1Point3), typeof(GameOverLevel1Point4), typeof(GameOverLevel1Point5),
			typeof(GameOverPoint1), typeof(GameOverPoint2), typeof(Damage360Bike),
			typeof(LevelCompleteTrigger1), typeof(LevelCompleteTrigger2), typeof(LevelCompleteTrigger3), typeof(LevelCompleteTrigger4),
			typeof(LevelCompleteTrigger5),
			typeof(PlayerPref1), typeof(PlayerPref2), typeof(PlayerPref3), typeof(PlayerPref4), typeof(PlayerPref5), typeof(PlayerPref6),
			typeof(PlayerPref7), typeof(PlayerPref8), typeof(PlayerPref9), typeof(PlayerPref10), typeof(PlayerPref11), typeof(PlayerPref12),
			typeof(PlayerPref13), typeof(PlayerPref14), typeof(PlayerPref15), typeof(PlayerPref16), typeof(PlayerPref17),
			typeof(PlayerPref18), typeof(PlayerPref19) }),
	};

	/// <summary>
	/// Starts the engine afresh with PlayerPrefs and screenshots in dataPath, on the scene that first
	/// names, or on an empty scene holding only the script that it names.
	/// </summary>
	public Host(string dataPath, string first = "Presents")
	{
		// Runtime is static, so Reset must come first: it clears any old scene, the clock, keys,
		// cached PlayerPrefs and SDK state.
		Runtime.Reset(dataPath);
		Runtime.Scenes.Clear();
		Runtime.Scenes.AddRange(SceneTable);
		// A name that is not a scene is looked up as a type in the game's assembly, and it becomes
		// a one-script scene appended at index SceneTable.Length.
		if (Runtime.Scenes.All(s => s.name != first))
		{
			var script = typeof(Presents).Assembly.GetType(first);
			if (script == null || !typeof(MonoBehaviour).IsAssignableFrom(script))
				throw new ArgumentException("no scene or script named " + first);
			Runtime.Scenes.Add((first, new[] { script }));
		}
		Runtime.LoadScene(Runtime.Scenes.FindIndex(s => s.name == first));
	}

	/// <summary>Runs one command line; see README.md.</summary>
	public void Execute(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// argument is null when no second word follows; show takes that as empty, but the parsers
		// behind wait and key throw.
		string argument = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "wait":
				// Wait rounds to whole 0.02 s frames, so "wait 1.5" runs 75 frames and "wait
				// 0.005" none, and it stops early once the game quits.
				Runtime.Wait(double.Parse(argument, CultureInfo.InvariantCulture));
				break;
			case "tap":
				Tap(argument);
				break;
			case "enter":
				// A third word sets the visitor's tag; without one, the visitor is tagged Player.
				Enter(argument, words.Length > 2 ? words[2] : "Player");
				break;
			case "key":
				// Key runs two frames: the key is down in the first and up in the second.
				Runtime.Key(Enum.Parse<KeyCode>(argument));
				break;
			case "show":
				Show(argument ?? "");
				break;
			case "prefs":
				// The file is printed as it was written on the last change, sorted by key with
				// strings in quotes; with no file yet, nothing is printed.
				string prefs = Path.Combine(Application.persistentDataPath, PlayerPrefs.FileName);
				if (File.Exists(prefs))
					Console.Write(File.ReadAllText(prefs));
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	static Component Script(string name)
	{
		// Matches on the type name alone, over every component of every object, inactive objects
		// and disabled scripts included, and takes the first in Objects order.
		var script = Runtime.Objects.SelectMany(o => o.Components).FirstOrDefault(c => c.GetType().Name == name);
		if (script == null)
			Console.WriteLine("no " + name + " in this scene");
		return script;
	}

	/// <summary>Calls a public method of a script as a UI button does: optional parameters take their defaults, others a new instance or null.</summary>
	static void Tap(string target)
	{
		// target is split at dots into script name and method name; words after a second dot are
		// not used.
		var parts = target.Split('.');
		var script = Script(parts[0]);
		if (script == null)
			return;
		var method = script.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance);
		if (method == null)
		{
			Console.WriteLine("no " + target);
			return;
		}
		// For example, a PointerEventData parameter gets a new instance because that type has a
		// public parameterless constructor, while a string parameter gets null.
		var args = method.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue
			: p.ParameterType.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
		Runtime.Call(script, method, args);
		// EndOfFrame without a Frame, so a tap costs no game time, but its destroys, callbacks and
		// scene load settle before the next command.
		Runtime.EndOfFrame();
	}

	/// <summary>Sends an object with the given tag into a script's trigger, while its object is active and any Collider on it enabled.</summary>
	static void Enter(string name, string tag)
	{
		var script = Script(name);
		// Nothing is sent when the trigger's object is inactive or any of its colliders is off;
		// the script's own enabled flag is not checked.
		if (script == null || !script.gameObject.activeSelf || script.gameObject.Components.OfType<Collider>().Any(c => !c.enabled))
			return;
		// The visitor is never added to Runtime.Objects, so no frame runs it and show does not
		// list it; its Collider is one that GetComponent adds.
		var visitor = new GameObject(tag) { tag = tag };
		var method = script.GetType().GetMethod("OnTriggerEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (method != null)
			Runtime.Call(script, method, visitor.GetComponent<Collider>());
		Runtime.EndOfFrame();
	}

	/// <summary>Prints each object whose name starts with prefix, on or off, and the state of its components.</summary>
	static void Show(string prefix)
	{
		if (prefix == "" && RenderSettings.skybox != null)
			Console.WriteLine("sky " + RenderSettings.skybox);
		foreach (var gameObject in Runtime.Objects.Where(o => o.name.StartsWith(prefix, StringComparison.Ordinal)))
		{
			string state = gameObject.name + (gameObject.activeSelf ? " on" : " off");
			foreach (var component in gameObject.Components)
			{
				string kind = component.GetType().Name;
				if (component is Behaviour behaviour && !behaviour.enabled || component is Collider collider && !collider.enabled || component is Renderer renderer && !renderer.enabled)
					state += " " + kind + " disabled";
				if (component is Text text)
					state += " text \"" + text.text + "\"";
				if (component is Renderer shown && shown.sharedMaterial != null)
					state += " material " + shown.sharedMaterial;
				if (component is Animation animation && animation.clip != null)
					state += " clip " + animation.clip;
				if (component is RCCCarControllerV2 vehicle && vehicle.handbrakeInput != 0)
					state += " handbrake " + vehicle.handbrakeInput;
				if (component is Rigidbody body && body.isKinematic)
					state += " kinematic";
				// Position and angles are printed only when some axis is non-zero, each in
				// Vector3's two-decimal format.
				if (component is Transform transform && (transform.position.x != 0 || transform.position.y != 0 || transform.position.z != 0))
					state += " position " + transform.position;
				if (component is Transform turned && (turned.localEulerAngles.x != 0 || turned.localEulerAngles.y != 0 || turned.localEulerAngles.z != 0))
					state += " angles " + turned.localEulerAngles;
			}
			Console.WriteLine(state);
		}
	}
}
