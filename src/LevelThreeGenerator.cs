using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the word-meaning level: deals each bubble a word pair, shows the word whose meaning is to
/// be found, and after a right tap shows the burst and a new word to find.
/// </summary>
public class LevelThreeGenerator : MonoBehaviour {
	public string selectedWord = string.Empty;
	public int point;
	public bool inflate; //set by a right tap
	public GameObject bustParticle;
	private Vector3 bustPosLocal;
	private List<engToBan.word> givenWords = new List<engToBan.word>(); //the pairs the bubbles show

	// The bubbles ask for their pairs in their Start, so the list is loaded here.
	void Awake () {
		engToBan.createWordList ();
	}

	// Update is called once per frame
	void Update () {
		if (inflate) {
			// z is -3 so the burst draws in front of the bubbles.
			Instantiate (bustParticle, new Vector3 (bustPosLocal.x, bustPosLocal.y, -3), Quaternion.identity);
			selectNewWord ();
			inflate = false;
		}
		// The first word is taken once the bubbles have their pairs.
		if (selectedWord == string.Empty && givenWords.Count > 0) {
			selectNewWord ();
		}
	}

	public engToBan.word generateTwo(){
		engToBan.word pair = engToBan.wordListNew [Random.Range (0, engToBan.wordListNew.Count)];
		givenWords.Add (pair);
		return pair;
	}

	public void setBustPosLocal(Vector3 pos){
		bustPosLocal = pos;
	}

	/// <summary>
	/// Takes the word of a pair that a bubble shows, other than the word just found where the
	/// bubbles show another, and shows it.
	/// </summary>
	void selectNewWord(){
		string last = selectedWord;
		do {
			selectedWord = wordToFind (givenWords [Random.Range (0, givenWords.Count)]);
		} while (selectedWord == last && givenWords.Exists (pair => wordToFind (pair) != last));
		GetComponent<TextMesh> ().text = selectedWord;
	}

	// The bubbles show the Bangla side, so the English side is the word to find.
	protected virtual string wordToFind(engToBan.word pair){
		return pair.eng;
	}
}
