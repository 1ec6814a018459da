/*
 * Drives one letter-group tile in level two. Its text comes from LevelTwoGenerator (infladeMethod
 * for language 1, infladeMethodE for 0), and a click tests whether that text continues the
 * generator's selectedWord from the generator's length. Tiles work with the generator through
 * shared flags: inflateAgian gives a tile new text and unlocks it, and match unlocks it on every
 * frame it is set. A correct tile goes to addString and stays in rightColor; a wrong one flashes
 * wrongColor for 1.5 seconds, plays the generator's sound, takes 15 from startTime and shows the
 * toast.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class playerControlLevelTwo : MonoBehaviour {


	private GameObject thisObj;
	public Color rightColor;
	public Color wrongColor;
	public Color[] initialColor;
    public toastMessageManager tstMsg;
	public GameObject generator;
	public bool isClicked;
	public LevelTwoGenerator levelTwoGeneratorVar;
	private Vector3 bustpos;
	public bool changeColor;
	// Use this for initialization
	void Start () {
		thisObj = this.gameObject;
		levelTwoGeneratorVar = generator.GetComponent<LevelTwoGenerator> ();

		if (PlayerPrefs.GetInt ("language") == 1) {
			this.gameObject.GetComponent<TextMesh> ().text = levelTwoGeneratorVar.infladeMethod ();

		} else if (PlayerPrefs.GetInt ("language") == 0) {
			this.gameObject.GetComponent<TextMesh> ().text = levelTwoGeneratorVar.infladeMethodE ();
		} else {
			
		}

		changeColor = true;
		colorChange ();
	}
	
	// Update is called once per frame
	void Update () {
		// The first tile whose Update sees inflateAgian clears it, so tiles that update after it
		// in the same frame see false and keep their text.
		if (levelTwoGeneratorVar.inflateAgian == true) {
			if (PlayerPrefs.GetInt ("language") == 1) {
				this.gameObject.GetComponent<TextMesh> ().text = generator.GetComponent<LevelTwoGenerator> ().infladeMethod ();
			} else if (PlayerPrefs.GetInt ("language") == 0) {
				this.gameObject.GetComponent<TextMesh> ().text = generator.GetComponent<LevelTwoGenerator> ().infladeMethodE ();
			} else {
				
			}
			levelTwoGeneratorVar.inflateAgian = false;
			isClicked = false;
			colorChange();

			// A random pick of exactly Color.red is drawn again once; the new pick can be red too
			// if initialColor holds red.
			if(this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color == Color.red){
				this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  initialColor[Random.Range (0, initialColor.Length)];
			}

		}

		if (levelTwoGeneratorVar.match == true) {
			isClicked = false;
		}

		if (GameManager.Instance.gameState == GameManager.GameState.isPlaying) {
			touchDetect();
		}

		// Only Start sets changeColor, so this extra recolor happens at most once, on the first
		// unlocked frame.
		if (!isClicked && changeColor) {
			this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  initialColor[Random.Range (0, initialColor.Length)];
			changeColor = false;
		}
	}


	private void colorChange(){
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  initialColor[Random.Range (0, initialColor.Length)];
	}

	private void touchDetect(){
		if (Input.GetMouseButtonDown (0) && !isClicked) {
			Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
			bustpos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			
			RaycastHit hit;
			
			if (Physics.Raycast (r, out hit)) {
				if (hit.collider.gameObject == thisObj) {
					// Both outcomes below overwrite this color.
					colorChange();

					int length = this.gameObject.GetComponent<TextMesh>().text.Length;
					
					string tempStr = string.Empty;
					// Takes the part of selectedWord that starts at the generator's length and is
					// as long as this tile's text, cut off at the word end. Example: word "APPLE"
					// at length 2 gives "PL", so tile "PL" matches and tile "LE" fails; at length
					// 4 a two-letter tile gets only "E" and fails.
					for(int p = 0;p < length;p++) {
						if(levelTwoGeneratorVar.length + p < levelTwoGeneratorVar.selectedWord.Length) {
						tempStr = tempStr + levelTwoGeneratorVar.selectedWord[levelTwoGeneratorVar.length + p];
						}
					}
					
					if(string.Compare (tempStr,this.gameObject.GetComponent<TextMesh>().text) == 0){
						levelTwoGeneratorVar.setBustPosLocal(bustpos);
						levelTwoGeneratorVar.addString(this.gameObject.GetComponent<TextMesh>().text, length);
						rightColorChange();

						isClicked = true;

						GameManager.Instance.colorChangeVar = GameManager.Instance.colorChangeVar + 1;

					} else {

						levelTwoGeneratorVar.playSound();
						StartCoroutine(wrongColorChange());

						GameManager.Instance.startTime = GameManager.Instance.startTime - 15;	
						GameManager.Instance.toastMessage.SetActive (true);
						tstMsg.selfAutoHide();
					}

				}
			}
			
			
		}
	}

	/// <summary>
	/// Gives the tile new text and a new color by the same language rule as Start; a language other
	/// than 0 or 1 leaves the text as it is.
	/// </summary>
	public void regenerate() {


		if ( PlayerPrefs.GetInt ("language") == 1) {
			this.gameObject.GetComponent<TextMesh> ().text = levelTwoGeneratorVar.infladeMethod ();
		
		} else if (PlayerPrefs.GetInt ("language") == 0) {
			this.gameObject.GetComponent<TextMesh> ().text = levelTwoGeneratorVar.infladeMethodE ();
		} else {
			
		}
		colorChange ();
	}

	private void rightColorChange(){
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  rightColor;
	}

	IEnumerator wrongColorChange() {
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  wrongColor;
		
		yield return new WaitForSeconds(1.5f);
		
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  initialColor[Random.Range (0, initialColor.Length)];
	}

	/// <summary>
	/// Returns a random initialColor entry without applying it.
	/// </summary>
	public Color returnColor() {
		return initialColor[Random.Range (0, initialColor.Length)];
	}
}
