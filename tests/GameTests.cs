using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Plays each scene as the start builds it, with frames and taps, and reads what the scripts did.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Tiles and headings turn this colour when solved; the stub Color compares r, g and b exactly,
	/// so the scripts must set exactly (0, 1, 0).
	/// </summary>
	static readonly Color green = new Color (0, 1, 0);

	static GameManager game => GameManager.Instance;

	/// <summary>Starts the scene as a fresh run of the game: no word list loaded yet.</summary>
	static void start(string scene, int language, int seed = 1)
	{
		// These lists are static and would carry entries over from an earlier test, so each test
		// clears them to start as a fresh run would.
		foreach (System.Collections.IList list in new System.Collections.IList[] { WordsE.newFullWord, WordsE.newSplitWord, WordsE.newFullWordE, WordsE.newSplitWordE, engToBan.wordListNew })
			list.Clear ();
		Random.InitState (seed);
		Assert.True (Scenes.load (scene, language, 1));
		// One frame runs before Engine.played is cleared, so sounds recorded during that frame
		// never reach a test's checks.
		Engine.frame (Scenes.frameTime);
		Engine.played.Clear ();
	}

	static void run(float seconds)
	{
		// Rounds to whole frames: run(1.5f) runs 1.5 / frameTime frames, rounded, so short waits
		// can differ from the asked time by up to half a frame.
		for (int i = 0; i < Math.Round (seconds / Scenes.frameTime); i++)
			Engine.frame (Scenes.frameTime);
	}

	static void tap(Component target)
	{
		Engine.tap (target.transform.position.x, target.transform.position.y, Scenes.frameTime);
	}

	static string text(Component target) => target.GetComponent<TextMesh> ().text;

	static Color colour(Component target) => target.transform.GetChild (0).GetComponent<SpriteRenderer> ().color;

	static TextMesh[] headings() => Object.FindObjectsOfType<TextMesh> ().Where (t => t.gameObject.name == "heading").ToArray ();

	static BoxCollider[] pieces() => Object.FindObjectsOfType<BoxCollider> ().Where (box => !box.isTrigger).ToArray ();

	/// <summary>Taps the tiles of the headings' pieces in order, the first twice if asked; each recolours
	/// one more heading.</summary>
	static void solve(bool tapTwice = false)
	{
		TextMesh[] heading = headings ();
		for (int i = 0; i < 3; i++) {
			// Skips green tiles, so a tile already solved is never chosen again when two pieces
			// show the same text.
			BoxCollider tile = pieces ().First (t => text (t) == heading[i].text && colour (t) != green);
			tap (tile);
			// The repeat tap lands on a tile that is already green; the caller at the second word
			// checks that it costs no time.
			if (tapTwice && i == 0)
				tap (tile);
			Assert.Equal (green, colour (tile));
			// Heading colours are counted only after a frame, so the recolour is expected after
			// that frame rather than during the tap.
			Engine.frame (Scenes.frameTime);
			Assert.Equal (i + 1, heading.Count (h => h.color == green));
		}
	}

	[Theory]
	[InlineData ("levelOne", 1)]
	[InlineData ("elevelOne", 0)]
	public void LevelOne_vowelScoresOnce_consonantCostsTime(string scene, int language)
	{
		string[] vowels = language == 1 ? Letters.vowels : Letters.eVowels;
		BoxCollider vowel = null, consonant = null;
		// Seeds 1 to 19 are tried until the low tiles (y below 4) hold both a vowel and a
		// consonant; if no seed gives both, the asserts after the loop fail.
		for (int seed = 1; seed < 20 && (vowel == null || consonant == null); seed++) {
			start (scene, language, seed);
			BoxCollider[] low = pieces ().Where (b => b.transform.position.y < 4).ToArray ();
			vowel = low.FirstOrDefault (b => vowels.Contains (text (b)));
			consonant = low.FirstOrDefault (b => !vowels.Contains (text (b)));
		}
		Assert.NotNull (vowel);
		Assert.NotNull (consonant);
		// Tapping the same vowel twice must score once: one vowel counted, one "match" sound and
		// one selfDestroy object.
		tap (vowel);
		tap (vowel);
		Assert.Equal (1, game.Vowels);
		Assert.Equal (green, colour (vowel));
		Assert.Equal (new[] { "match" }, Engine.played);
		Assert.Single (Object.FindObjectsOfType<selfDestroy> ());
		run (3.5f);
		Assert.Empty (Object.FindObjectsOfType<selfDestroy> ());

		float before = game.startTime;
		tap (consonant);
		// startTime is the countdown. A wrong tap must take 15 seconds off, with 0.2 seconds of
		// slack for the tap's own frame.
		Assert.InRange (before - game.startTime, 15, 15.2);
		Assert.Equal ("error", Engine.played.Last ());
		Assert.True (game.toastMessage.activeSelf);
		run (1.5f);
		Assert.False (game.toastMessage.activeSelf);
	}

	[Theory]
	[InlineData ("levelOne", 1, 36.80f)]
	[InlineData ("elevelOne", 0, 20.70f)]
	[InlineData ("levelThree", 1, 32.50f)]
	[InlineData ("elevelThree", 0, 32.50f)]
	public void Edges_bubbleLeavingOneEdgeComesBackAtTheOther(string scene, int language, float span)
	{
		start (scene, language);
		Transform up = pieces ().First (b => b.gameObject.tag == "letters").transform;
		Transform down = pieces ().First (b => b.gameObject.tag == "lettersdown").transform;
		// Each bubble is placed 2 units inside its edge. With span 36.80, up starts at 16.4 and
		// must end one second later between -19.45 and -19.35, which is one unit past the far
		// edge.
		up.position = new Vector3 (up.position.x, span / 2 - 2, 0);
		down.position = new Vector3 (down.position.x, -span / 2 + 2, 0);
		run (1);
		Assert.InRange (up.position.y, -span / 2 - 1.05f, -span / 2 - 0.95f);
		Assert.InRange (down.position.y, span / 2 + 0.95f, span / 2 + 1.05f);
	}

	[Theory]
	[InlineData ("levelTwo", 1)]
	[InlineData ("levelTwo", 0)]
	[InlineData ("elevelTwo", 0)]
	public void LevelTwo_piecesInOrderRebuildTheWord_outOfTurnCostsTime(string scene, int language)
	{
		start (scene, language);
		List<string> words = language == 1 ? WordsE.newFullWord : WordsE.newFullWordE;
		TextMesh[] heading = headings ();
		string word = string.Concat (heading.Select (h => h.text));
		// The three heading pieces joined together must form one of the first ten words of the
		// language's list.
		Assert.Contains (word, words.Take (10));

		// The last piece is right for the word but not in its turn.
		BoxCollider last = pieces ().First (t => text (t) == heading[2].text);
		float before = game.startTime;
		tap (last);
		Assert.InRange (before - game.startTime, 15, 15.2);
		// The out-of-turn tile shows red, and it must lose the red within 1.5 seconds.
		Assert.Equal (Color.red, colour (last));
		Assert.True (game.toastMessage.activeSelf);
		run (1.5f);
		Assert.NotEqual (Color.red, colour (last));

		solve ();
		Assert.Equal (1, game.splitCount);
		Assert.Equal (1, game.Vowels);
		Assert.Equal ("match", Engine.played.Last ());
		Assert.NotEmpty (Object.FindObjectsOfType<selfDestroy> ());
		// The solved word stays in the headings for 2.8 seconds but must be replaced by 3.1
		// seconds, and no tile stays green.
		run (2.8f);
		Assert.Equal (word, string.Concat (heading.Select (h => h.text)));
		run (0.3f);
		Assert.NotEqual (word, string.Concat (heading.Select (h => h.text)));
		Assert.DoesNotContain (pieces (), t => colour (t) == green);

		// On the next word too, a tile tapped right takes no second tap.
		before = game.startTime;
		solve (true);
		// solve(true) taps the first tile twice. Allowing at most 1 second lost shows the second
		// tap is not charged the 15-second penalty.
		Assert.InRange (before - game.startTime, 0, 1);
		Assert.Equal (2, game.splitCount);
	}

	[Theory]
	[InlineData ("levelTwo", 1)]
	[InlineData ("elevelTwo", 0)]
	public void LevelTwo_subLevelDealsEachWordOnce_noDecoyEqualsAPiece(string scene, int language)
	{
		start (scene, language);
		List<string> dealt = new List<string> ();
		for (int i = 0; i < 10; i++) {
			string[] piece = headings ().Select (h => h.text).ToArray ();
			// Exactly three tiles match the pieces, so no decoy tile has the same text as a piece.
			Assert.Equal (3, pieces ().Count (t => piece.Contains (text (t))));
			dealt.Add (string.Concat (piece));
			solve ();
			run (3.1f);
		}
		List<string> words = language == 1 ? WordsE.newFullWord : WordsE.newFullWordE;
		// After ten rounds, the dealt words must be the first ten of the list, each dealt once, in
		// any order.
		Assert.Equal (words.Take (10).OrderBy (w => w), dealt.OrderBy (w => w));
	}

	[Theory]
	[InlineData ("levelThree", 1)]
	[InlineData ("elevelThree", 0)]
	public void LevelThree_meaningScores_anotherWordCostsTime(string scene, int language)
	{
		start (scene, language);
		LevelThreeGenerator generator = Object.FindObjectsOfType<LevelThreeGenerator> ().Single ();
		// Looks for a word pair with selectedWord on one side and the bubble's text on the other;
		// language picks which side is English.
		Func<BoxCollider, bool> meaning = bubble => engToBan.wordList.Any (pair => language == 1
			? pair.eng == generator.selectedWord && pair.ban == text (bubble)
			: pair.ban == generator.selectedWord && pair.eng == text (bubble));
		string word = text (generator);
		Assert.Equal (generator.selectedWord, word);

		BoxCollider right = pieces ().First (meaning);
		tap (right);
		Assert.Equal (1, generator.point);
		Assert.Equal (1, game.engLCount);
		Assert.Equal (green, colour (right));
		Assert.Equal (new[] { "match" }, Engine.played);
		Assert.NotEmpty (Object.FindObjectsOfType<selfDestroy> ());
		// A right answer must show a new word at once, and a bubble holding its meaning must
		// already be present.
		Assert.NotEqual (word, text (generator));
		Assert.Contains (pieces (), bubble => meaning (bubble));
		run (3.1f);
		Assert.NotEqual (green, colour (right));

		float before = game.startTime;
		tap (pieces ().First (bubble => !meaning (bubble)));
		Assert.InRange (before - game.startTime, 15, 15.2);
		Assert.Equal (1, generator.point);
		Assert.Equal ("error", Engine.played.Last ());
		Assert.True (game.toastMessage.activeSelf);
	}

	[Fact]
	public void Timer_atZeroTapsNoLongerCount()
	{
		start ("elevelOne", 0);
		// With one second left, the game is still playing after 0.5 seconds and over after 1.1.
		// Taps after that must score nothing, play no sound, show no toast, and leave the timer at
		// 0.
		game.startTime = 1;
		run (0.5f);
		Assert.Equal (GameManager.GameState.isPlaying, game.gameState);
		run (0.6f);
		Assert.Equal (GameManager.GameState.gameOver, game.gameState);
		foreach (BoxCollider bubble in pieces ().Where (b => b.transform.position.y < 4))
			tap (bubble);
		Assert.Equal (0, game.Vowels);
		Assert.Equal (0, game.startTime);
		Assert.Empty (Engine.played);
		Assert.False (game.toastMessage.activeSelf);
	}

	[Fact]
	public void EventControl_clickReachesItWithTheTappedObject()
	{
		start ("levelOne", 1);
		BoxCollider bubble = pieces ().First (b => b.gameObject.tag == "lettersdown");
		// The stub Debug writes to Console.Error, so the tap's log is caught in a StringWriter.
		// The finally restores the real stream even if the tap throws.
		TextWriter error = Console.Error;
		StringWriter log = new StringWriter ();
		Console.SetError (log);
		try {
			tap (bubble);
		} finally {
			Console.SetError (error);
		}
		Assert.Contains (" @@ lettersdown", log.ToString ());
	}
}
