/*
 * Trigger for letters that scroll the other way: a collider tagged lettersdown is moved up by the
 * same spans respawnLetter uses for each scene and language, and this zone's own tag is not
 * checked.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class respawnLetterTwo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		if (PlayerPrefs.GetInt ("language") == 1) {


			if (SceneManager.GetActiveScene ().name == "levelOne") { //bangla

				// This class only moves objects up, and only those tagged lettersdown; every other
				// collider passes through unchanged.
				if (other.gameObject.tag == "lettersdown") {
					other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 36.80f, other.transform.position.z);
				}
			}

			if (SceneManager.GetActiveScene ().name == "levelThree") { // bangla

				if (other.gameObject.tag == "lettersdown") {
					other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 32.50f, other.transform.position.z);
				}

			}


		} else if (PlayerPrefs.GetInt ("language") == 0) {

			//only for english
			forEnglish (other);

		} else {
		}
	}

	//only for english
	private void forEnglish(Collider other){

		// english only
		if (SceneManager.GetActiveScene ().name == "elevelOne") { 
			
			if (other.gameObject.tag == "lettersdown") {
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 20.70f, other.transform.position.z);
			}
		}
		if (SceneManager.GetActiveScene ().name == "elevelThree") { 
			
			if (other.gameObject.tag == "lettersdown") {
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 32.50f, other.transform.position.z);
			}
		}
		//english only ends here.....
	}
}
