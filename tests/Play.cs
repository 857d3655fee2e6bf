using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host, each test from a fresh start: its own PlayerPrefs folder,
/// time, scene and SDK state. What the game prints is returned by Start and Run.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	protected readonly string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	Host host;

	protected Play() { Console.SetOut(output); }

	protected string Start(string scene, params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		host = new Host(data, scene);
		Run(commands);
		return output.ToString().Substring(from);
	}

	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var command in commands)
			host.Execute(command);
		return output.ToString().Substring(from);
	}

	protected static GameObject Object(string name) { return Runtime.Objects.First(o => o.name == name); }
	protected static bool On(string name) { return Object(name).activeSelf; }
	protected static void Off(params string[] names) { foreach (var name in names) Object(name).SetActive(false); }
	protected static string Text(string name) { return Object(name).GetComponent<Text>().text; }
	protected static T Script<T>() where T : Component { return Runtime.Objects.SelectMany(o => o.Components).OfType<T>().First(); }
	protected static string Scene { get { return Application.loadedLevelName; } }

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(data, true);
	}
}
