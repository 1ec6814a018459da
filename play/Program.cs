using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// Starts a scene and plays it from commands on standard input, one a line: "tap N" taps text
/// object N where it is now, "tap X Y" taps that point, "wait S" runs S seconds, "show" shows the
/// screen. The screen is printed after each command.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length == 0 || !Scenes.load (args[0],
				args.Length > 1 ? int.Parse (args[1]) : args[0].StartsWith ("e") ? 0 : 1,
				args.Length > 2 ? int.Parse (args[2]) : 1)) {
			Console.Error.WriteLine ("unknown scene " + (args.Length == 0 ? "(none given)" : args[0]) + "; SCENE is one of " + string.Join (", ", Scenes.names));
			return 1;
		}
		Engine.frame (Scenes.frameTime);
		Console.Write (screen ());
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			TextMesh[] texts = Object.FindObjectsOfType<TextMesh> ();
			if (words.Length == 2 && words[0] == "tap" && int.TryParse (words[1], out int n) && n >= 0 && n < texts.Length)
				Engine.tap (texts[n].transform.position.x, texts[n].transform.position.y, Scenes.frameTime);
			else if (words.Length == 3 && words[0] == "tap" && float.TryParse (words[1], out float x) && float.TryParse (words[2], out float y))
				Engine.tap (x, y, Scenes.frameTime);
			else if (words.Length == 2 && words[0] == "wait" && float.TryParse (words[1], out float seconds))
				for (int i = 0; i < Math.Round (seconds / Scenes.frameTime); i++)
					Engine.frame (Scenes.frameTime);
			else if (!(words.Length == 1 && words[0] == "show")) {
				Console.WriteLine ("unknown command: " + line + " (tap N, tap X Y, wait S, show)");
				continue;
			}
			Console.Write (screen ());
		}
		return 0;
	}

	/// <summary>The counters and time, each text object with its number, then the clips played
	/// since the last screen.</summary>
	static string screen()
	{
		GameManager manager = GameManager.Instance;
		LevelThreeGenerator levelThree = Object.FindObjectsOfType<LevelThreeGenerator> ().FirstOrDefault ();
		StringBuilder s = new StringBuilder ();
		s.AppendLine ($"{SceneManager.GetActiveScene ().name}: time left {manager.startTime:0.0} s, {manager.gameState}, Vowels {manager.Vowels}, splitCount {manager.splitCount}, engLCount {manager.engLCount}, point {levelThree?.point ?? 0}, toast {(manager.toastMessage.activeSelf ? "shown" : "hidden")}, bursts {Object.FindObjectsOfType<selfDestroy> ().Length}");
		TextMesh[] texts = Object.FindObjectsOfType<TextMesh> ();
		for (int i = 0; i < texts.Length; i++) {
			Transform t = texts[i].transform;
			Color color = t.childCount > 0 ? t.GetChild (0).GetComponent<SpriteRenderer> ().color : texts[i].color;
			s.AppendLine ($"{i,3} {t.gameObject.name,-12} {texts[i].text,-8} {colourName (color),-8} ({t.position.x:0.0}, {t.position.y:0.0})");
		}
		s.AppendLine ("clips: " + string.Join (", ", Engine.played));
		Engine.played.Clear ();
		return s.ToString ();
	}

	static string colourName(Color color)
	{
		foreach ((string name, Color c) in Scenes.colours)
			if (c == color)
				return name;
		return "none";
	}
}
