/*
 * Drives one scrolling word in level three. Its text is the paired string of a word drawn from
 * LevelThreeGenerator, and while the game is playing a click on it is checked against the
 * generator's selectedWord through the runtime list in engToBan. A correct pair highlights the
 * word for 3.05 seconds and then unlocks it with a fresh random color; it also raises the
 * generator's point, sets inflate, sends the click position and counts engLCount. A wrong pair
 * takes 15 from startTime and shows the toast.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.SceneManagement;


public class playerControlLevelThree : MonoBehaviour {
	public int direction;
	public GameObject control;
	private GameObject thisObj;
	private bool isClicked;
	private LevelThreeGenerator controllerScript;

	public Color[] initialColor;
	private Vector3 bustpos;
	public GameObject soundManagerObj;
	private soundManager sound;

	public Color selectedColor;

	public toastMessageManager tstMsg;

	// Use this for initialization
	void Start () {
		controllerScript = control.GetComponent<LevelThreeGenerator> ();
		this.gameObject.GetComponent<TextMesh> ().text = control.GetComponent<LevelThreeGenerator> ().generateTwo ().ban;
		thisObj = this.gameObject;
		sound = soundManagerObj.GetComponent<soundManager> ();

		// Initial random color from initialColor, which must not be empty.
		colorChange ();
	}
	
	// Update is called once per frame
	void Update () {
		scrollLetter ();
		if (GameManager.Instance.gameState == GameManager.GameState.isPlaying) {
			touchDetect ();
		} else {

		}
	}


	private void scrollLetter(){	
		float posY = this.gameObject.transform.position.y;
		
		posY = posY + (Time.deltaTime*(1f)*direction);
		
		transform.position = new Vector3 (transform.position.x, posY, transform.position.z);
		
	}


	private void touchDetect(){
		if (Input.GetMouseButtonDown (0) && !isClicked) {
			Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
			bustpos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			RaycastHit hit;

			// There is no height cut-off here; any ray hit on this object counts.
			if (Physics.Raycast (r, out hit)) {
				if (hit.collider.gameObject == thisObj) {

					if (checkETBNew(GetComponent<TextMesh> ().text)) {

						// The coroutine runs up to its first yield at once, so isClicked, set just
						// after, is cleared only when the 3.05 second wait ends.
						StartCoroutine(colorChangeRED());

						isClicked = true;
							controllerScript.point = controllerScript.point + 1;
						controllerScript.inflate = true;	
						
							sound.playCorrect ();
						controllerScript.setBustPosLocal(bustpos);

						GameManager.Instance.engLCount = GameManager.Instance.engLCount + 1;
							
					} else {
						sound.playError ();
						GameManager.Instance.startTime = GameManager.Instance.startTime - 15;	
						GameManager.Instance.toastMessage.SetActive (true);
						tstMsg.selfAutoHide();
					}
					Debug.LogError ("iamclicked");
				}
			}


		}
	}


	/// <summary>
	/// Same pair test as checkETBNew, but over the built-in wordList array.
	/// </summary>
	private bool checkETB(string ban){
		
		for (int p = 0; p < engToBan.wordList.LongLength; p++) {
			if (string.Compare (engToBan.wordList[p].eng, controllerScript.selectedWord) == 0 && string.Compare (engToBan.wordList[p].ban, ban) == 0) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True when some entry has eng equal to selectedWord and ban equal to the given text; every
	/// entry with that eng is tried, so one matching pair is enough. Until createWordList has
	/// filled the list, it always returns false.
	/// </summary>
	private bool checkETBNew(string ban){
		//Uses the new file
		
		Debug.LogError(" selected Word  " + ban);
		
		for (int p = 0; p < engToBan.wordListNew.Count; p++) {
			if (string.Compare (engToBan.wordListNew[p].eng, controllerScript.selectedWord) == 0 ) {
				
				if(string.Compare (engToBan.wordListNew[p].ban, ban) == 0){
					return true;
				}
				
			}
		}
		
		return false;
	}

	private void colorChange(){
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  initialColor[Random.Range (0, initialColor.Length)];
	}


	IEnumerator colorChangeRED(){ 

		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color =  selectedColor;

		yield return new WaitForSeconds(3.05f);

		
		isClicked = false;
		colorChange ();
	}
}
