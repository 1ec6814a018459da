/*
 * Drives one scrolling letter in level one. It takes its text from the level generator, moves
 * vertically every frame, and while the game is playing checks a click on itself against the vowel
 * table for the PlayerPrefs language (1 or 0; other values ignore input). A correct vowel recolors
 * and locks the letter, plays a sound, sends the click position to the generator and counts a
 * vowel in GameManager; a wrong one takes 15 from startTime and shows a toast that hides itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerControl : MonoBehaviour {
	public Color rightColor;
	private GameObject thisObj;
	public int direction;

	public string change = string.Empty;
	private bool isClicked;
	public Color[] initialColor;
    public toastMessageManager tstMsg;
	public GameObject generator;
	private LevelOneGenerator levelOneGeneratorVar;


	public GameObject soundManagerObj;
	private soundManager sound;
	
	/// <summary>
	/// World position of the latest click, sent to the generator on a correct pick.
	/// </summary>
	private Vector3 bustpos;





	// Use this for initialization
	void Start () {
		
		GetComponent<TextMesh>().text = generator.GetComponent<LevelOneGenerator>().generateRandomList();

		thisObj = this.gameObject;

		// Child 0 holds the sprite behind the text; initialColor must not be empty, or indexing it
		// throws.
		this.gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().color 
		= initialColor[Random.Range (0, initialColor.Length)];

		levelOneGeneratorVar = generator.GetComponent<LevelOneGenerator> ();

		sound = soundManagerObj.GetComponent<soundManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (GameManager.Instance.gameState == GameManager.GameState.isPlaying) {
			if (PlayerPrefs.GetInt ("language") == 1) { //1 is bangla
				touchDetect ();
			} else if (PlayerPrefs.GetInt ("language") == 0) {
				eTouchDetect ();
			} else {
			}
		} 
		else {
			
		}

		// Scrolling runs in every game state, so letters keep moving when play stops.
		scrollLetter();
	}

	private void touchDetect(){
		if (Input.GetMouseButtonDown (0) && !isClicked) {
						Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);

						bustpos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		
						RaycastHit hit;
		
						// A click counts only when its world y is below 4.5 and the ray hits this
						// very object; every letter tests the same click.
						if ((Camera.main.ScreenToWorldPoint (Input.mousePosition).y < 4.5) && Physics.Raycast (r, out hit)) {
								if (hit.collider.gameObject == thisObj) {
										if (checkVowels ()) {
												colorChange ();
												// Nothing in this class clears isClicked, so a
												// letter scores at most once, while a wrong pick
												// leaves it clickable.
												isClicked = true;
												sound.playCorrect ();
												levelOneGeneratorVar.setBustPosLocal (bustpos);
												GameManager.Instance.Vowels = GameManager.Instance.Vowels + 1;
												
										} else {
											sound.playError ();
											// Penalty arithmetic: a startTime of 100 becomes 85.
											GameManager.Instance.startTime = GameManager.Instance.startTime - 15;
											GameManager.Instance.toastMessage.SetActive (true);
											tstMsg.selfAutoHide ();

										}



								}
						}
				}
	}

	private void eTouchDetect(){
		if (Input.GetMouseButtonDown (0) && !isClicked) {
			Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			bustpos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			
			RaycastHit hit;
			
			if ((Camera.main.ScreenToWorldPoint (Input.mousePosition).y < 4.5) && Physics.Raycast (r, out hit)) {
				if (hit.collider.gameObject == thisObj) {
					if (eCheckVowels ()) {
						colorChange ();
						isClicked = true;
						sound.playCorrect ();
						levelOneGeneratorVar.setBustPosLocal (bustpos);
						GameManager.Instance.Vowels = GameManager.Instance.Vowels + 1;
					} else {
						sound.playError ();
						GameManager.Instance.startTime = GameManager.Instance.startTime - 15;
						GameManager.Instance.toastMessage.SetActive (true);
						tstMsg.selfAutoHide ();
						
					}
					
					Debug.LogError("iamclicked");
				}
			}
		}
	}

	private void colorChange(){
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = rightColor;
	}

	private void colorRed(){
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = Color.red;
	}
	
	private bool checkVowels(){
		//return a boolean....	
		string text = GetComponent<TextMesh> ().text;
		// True only when the text equals a table entry under string.Compare's culture-sensitive
		// rules; an empty table gives false.
		for (int o = 0; o < Letters.vowels.Length; o++) {
			if (string.Compare (text, Letters.vowels [o]) == 0) {
			
				return true;
			}
		}
		
		return false;
	}


	private bool eCheckVowels(){
		//return a boolean....	
		string text = GetComponent<TextMesh> ().text;
		for (int o = 0; o < Letters.eVowels.Length; o++) {
			if (string.Compare (text, Letters.eVowels [o]) == 0) {
				
				return true;
			}
		}
		
		return false;
	}
	
	private void scrollLetter(){	
		float posY = this.gameObject.transform.position.y;
		
		// Moves direction units per second: with direction -1 at 50 frames per second, each frame
		// lowers y by 0.02.
		posY = posY + (Time.deltaTime*(1f)*direction);
		
		transform.position = new Vector3 (transform.position.x, posY, transform.position.z);
		
	}
	
}
