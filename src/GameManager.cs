using UnityEngine;

/// <summary>
/// The scene's shared state: the counters every level adds to, the round's time left, the game
/// state that the bubbles and tiles read before taking a tap, and the toast a wrong tap shows.
/// </summary>
public class GameManager : MonoBehaviour {
	public static GameManager Instance;

	public enum GameState { isPlaying, gameOver }
	public GameState gameState;

	public float startTime; //time left in the round, in seconds
	public GameObject toastMessage;

	public int Vowels;
	public int splitCount;
	public int engLCount;
	public int colorChangeVar;
	public bool callRedo;
	public string testText;

	// Set before any other script's Awake, as the scene makes this object first.
	void Awake () {
		Instance = this;
		gameState = GameState.isPlaying;
	}

	// Update is called once per frame
	void Update () {
		// The time runs down while playing; at 0 the round is over and taps stop counting.
		if (gameState == GameState.isPlaying) {
			startTime = startTime - Time.deltaTime;
			if (startTime <= 0) {
				startTime = 0;
				gameState = GameState.gameOver;
			}
		}
	}
}
