/*
 * Turns a scene name into a built scene: load checks the name, stores the language and sub-level
 * in PlayerPrefs, empties the scene, lets shared make what every level needs, then calls that
 * level's builder. shared sets the static soundObj, burst and toast that piece, bubble and the
 * builders read, so it must run first. Scripts are added by Type and their fields set through
 * dynamic, so one builder serves both variants of a level.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the six scenes in code, as the editor lays them out: the objects, their scripts, and the
/// public fields set on them.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// load accepts only these names, and Program lists them on a bad one; for a name starting with
	/// e, Program defaults the language to 0.
	/// </summary>
	public static readonly string[] names = { "levelOne", "elevelOne", "levelTwo", "elevelTwo", "levelThree", "elevelThree" };
	public const float roundTime = 600; //seconds in a round
	/// <summary>
	/// Each frame advances this many seconds, so Program's "wait 1" runs Math.Round(1 / 0.1) = 10
	/// frames.
	/// </summary>
	public const float frameTime = 0.1f;

	/// <summary>
	/// Program names a colour by the first exact match here, or "none"; the fields below take
	/// entries by index, so reordering this list changes them.
	/// </summary>
	public static readonly (string name, Color color)[] colours = {
		("white", new Color (1, 1, 1)), ("green", new Color (0, 1, 0)), ("red", Color.red),
		("yellow", new Color (1, 1, 0)), ("cyan", new Color (0, 1, 1)), ("magenta", new Color (1, 0, 1)), ("gray", new Color (0.5f, 0.5f, 0.5f))
	};
	static readonly Color white = colours[0].color, green = colours[1].color;
	static readonly Color[] initialColor = { colours[3].color, colours[4].color, colours[5].color, colours[6].color };

	static GameObject soundObj, burst;
	static toastMessageManager toast;

	/// <summary>Sets the language and sub-level, loads the scene and builds its objects; false for
	/// a scene that is not one of the six.</summary>
	public static bool load(string scene, int language, int subLevel)
	{
		if (Array.IndexOf (names, scene) < 0)
			return false;
		PlayerPrefs.SetInt ("language", language);
		PlayerPrefs.SetInt ("levelTwoSubHelper", subLevel);
		PlayerPrefs.SetInt ("levelTwoSubHelperE", subLevel);
		SceneManager.LoadScene (scene);
		// shared follows LoadScene, which empties the object list, and comes before the builders,
		// which read the objects it makes.
		shared ();
		// Bubbles of levelOne travel a 36.80 span and those of elevelOne a 20.70 one; levelThree
		// and elevelThree both fall to the last branch.
		if (scene == "levelOne" || scene == "elevelOne")
			levelOne (scene == "levelOne" ? 36.80f : 20.70f);
		else if (scene == "levelTwo")
			levelTwo (typeof(LevelTwoGenerator), typeof(LevelTwoHelper), typeof(playerControlLevelTwo));
		else if (scene == "elevelTwo")
			levelTwo (typeof(LevelTwoGeneratorE), typeof(LevelTwoHelperE), typeof(playerControlLevelTwoE));
		else
			levelThree (scene == "levelThree" ? typeof(LevelThreeGenerator) : typeof(LevelThreeGeneratorE),
				scene == "levelThree" ? typeof(playerControlLevelThree) : typeof(playerControlLevelThreeE));
		return true;
	}

	/// <summary>What every level holds: the GameManager first, the sound manager, the toast and the
	/// burst prefab.</summary>
	static void shared()
	{
		// Made first so that, with scripts woken in the order objects were made, its Awake sets
		// Instance before any other script runs.
		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		manager.startTime = roundTime;
		soundObj = new GameObject ("soundManager");
		soundObj.AddComponent<AudioSource> ();
		soundManager sound = soundObj.AddComponent<soundManager> ();
		sound.errorSound = new AudioClip { name = "error" };
		sound.rightSound = new AudioClip { name = "right" };
		sound.matchSound = new AudioClip { name = "match" };
		sound.win = new AudioClip { name = "win" };
		sound.lost = new AudioClip { name = "lost" };
		toast = new GameObject ("toast").AddComponent<toastMessageManager> ();
		toast.gameObject.SetActive (false);
		manager.toastMessage = toast.gameObject;
		burst = new GameObject ("burst");
		burst.AddComponent<selfDestroy> ();
		// Taken out of the scene so it is neither updated nor found; the generators copy it with
		// Instantiate.
		Engine.prefab (burst);
	}

	/// <summary>A bubble or tile: text, a box to tap, a sprite child, and its script.</summary>
	static dynamic piece(Type script, string name, string tag, float x, float y)
	{
		GameObject obj = new GameObject (name) { tag = tag };
		obj.AddComponent<TextMesh> ();
		obj.AddComponent<BoxCollider> ().size = new Vector3 (2, 2, 1);
		// The screen reads a piece's colour from this first child's SpriteRenderer rather than
		// from its text.
		new GameObject ("sprite").AddComponent<SpriteRenderer> ().transform.SetParent (obj.transform);
		obj.transform.position = new Vector3 (x, y, 0);
		dynamic control = obj.AddComponent (script);
		control.initialColor = initialColor;
		control.tstMsg = toast;
		return control;
	}

	// Bubbles at even places drift up, the others down; the edges are the span apart.
	static dynamic bubble(Type script, int i, float span)
	{
		// For i = 3 and span 36.80: x = -11 + 7.5 = -3.5 and y = -18.4 + 3 + 11.1 % 30.8 = -4.3;
		// the modulo keeps y at least 3 inside each edge.
		dynamic control = piece (script, "bubble", i % 2 == 0 ? "letters" : "lettersdown", -11 + 2.5f * i, -span / 2 + 3 + (i * 3.7f) % (span - 6));
		control.direction = i % 2 == 0 ? 1 : -1;
		control.soundManagerObj = soundObj;
		return control;
	}

	/// <summary>
	/// Two trigger bands 40 wide and 1 high across the top and bottom of the span; a bubble box
	/// that starts to overlap one reaches the band's respawn script through OnTriggerEnter.
	/// </summary>
	static void edges(float span)
	{
		GameObject top = new GameObject ("top") { tag = "up" };
		top.AddComponent<respawnLetter> ();
		GameObject bottom = new GameObject ("bottom") { tag = "down" };
		bottom.AddComponent<respawnLetterTwo> ();
		foreach (GameObject edge in new[] { top, bottom }) {
			BoxCollider box = edge.AddComponent<BoxCollider> ();
			box.size = new Vector3 (40, 1, 1);
			box.isTrigger = true;
		}
		top.transform.position = new Vector3 (0, span / 2, 0);
		bottom.transform.position = new Vector3 (0, -span / 2, 0);
	}

	static void levelOne(float span)
	{
		GameObject generator = new GameObject ("generator");
		generator.AddComponent<LevelOneGenerator> ().bustParticle = burst;
		for (int i = 0; i < 10; i++) {
			dynamic control = bubble (typeof(playerControl), i, span);
			control.rightColor = green;
			control.generator = generator;
			control.gameObject.AddComponent<eventControl> ();
		}
		edges (span);
	}

	static void levelTwo(Type generatorScript, Type helperScript, Type tileScript)
	{
		GameObject generatorObj = new GameObject ("generator");
		dynamic generator = generatorObj.AddComponent (generatorScript);
		dynamic helper = new GameObject ("helper").AddComponent (helperScript);
		generator.help = helper;
		helper.generator = generator;
		TextMesh[] heading = new TextMesh[3];
		GameObject[] headingHolder = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			headingHolder[i] = new GameObject ("holder");
			heading[i] = new GameObject ("heading").AddComponent<TextMesh> ();
			heading[i].gameObject.AddComponent<Renderer> ();
			heading[i].transform.SetParent (headingHolder[i].transform);
			// The heading was made at the origin and parented without moving, so moving the holder
			// puts the heading at (-2, 7) too.
			headingHolder[i].transform.position = new Vector3 (-2, 7, 0);
		}
		generator.heading = heading;
		generator.headingHolder = headingHolder;
		generator.headingColor = new[] { white, green };
		generator.bustParticle = burst;
		generator.soundManagerObj = soundObj;
		GameObject[] tiles = new GameObject[12];
		for (int i = 0; i < 12; i++) {
			// Four columns by three rows: i = 5 gives x = -6 + 4 = -2 and y = 3 - 3 = 0; the tiles
			// array keeps this row order.
			dynamic tile = piece (tileScript, "tile", "Untagged", -6 + 4 * (i % 4), 3 - 3 * (i / 4));
			tile.rightColor = green;
			tile.wrongColor = Color.red;
			tile.generator = generatorObj;
			tiles[i] = tile.gameObject;
		}
		generator.letterGameObject = tiles;
	}

	static void levelThree(Type generatorScript, Type bubbleScript)
	{
		// The generator comes after the bubbles, so a new word shows in the frame of the tap.
		dynamic[] bubbles = new dynamic[8];
		for (int i = 0; i < bubbles.Length; i++)
			bubbles[i] = bubble (bubbleScript, i, 32.50f);
		GameObject word = new GameObject ("word to find");
		word.AddComponent<TextMesh> ();
		word.transform.position = new Vector3 (0, 7, 0);
		((LevelThreeGenerator)word.AddComponent (generatorScript)).bustParticle = burst;
		foreach (dynamic control in bubbles) {
			control.control = word;
			control.selectedColor = green;
		}
		edges (32.50f);
	}
}
