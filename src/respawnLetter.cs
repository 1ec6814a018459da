/*
 * Trigger zones that wrap scrolling letters. When a collider enters, the shift distance depends on
 * the PlayerPrefs language and the active scene name: 36.80 for levelOne, 20.70 for elevelOne,
 * 32.50 for levelThree and elevelThree. The direction depends on this zone's tag. Any other
 * language, scene or zone tag does nothing.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class respawnLetter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		if (PlayerPrefs.GetInt ("language") == 1) {


			if (SceneManager.GetActiveScene ().name == "levelOne") { //bangla
			
				// An up zone moves only objects tagged letters, and moves them down; a down zone
				// moves any entering collider up, whatever its tag. Example: a letter at y 18 that
				// enters the up zone in levelOne lands at y -18.8.
				if (other.gameObject.tag == "letters" && this.gameObject.tag == "up") {
					other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 36.80f, other.transform.position.z);	
				} else if (this.gameObject.tag == "down") {
					other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 36.80f, other.transform.position.z);
				}
			
			}

			
			if (SceneManager.GetActiveScene ().name == "levelThree") {  //bangla
			
				if (other.gameObject.tag == "letters" && this.gameObject.tag == "up") {
					other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 32.50f, other.transform.position.z);	
				} else if (this.gameObject.tag == "down") {
					other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 32.50f, other.transform.position.z);
				}
			
			}

		} else if (PlayerPrefs.GetInt ("language") == 0) {

			//only for english
			forEnglish (other);

		} else {
		}
	}


	//this is only for english
	private void forEnglish(Collider other){
		
		// english only
		if (SceneManager.GetActiveScene ().name == "elevelOne") { 
			
			// Same up and down rule as the Bangla branch, with the shorter 20.70 span.
			if (other.gameObject.tag == "letters" && this.gameObject.tag == "up") {
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 20.70f, other.transform.position.z);	
			} else if (this.gameObject.tag == "down") {
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 20.70f, other.transform.position.z);
			}
		}

		if (SceneManager.GetActiveScene ().name == "elevelThree") { 
			
			Debug.Log("Its working here.....l.");
			
			if (other.gameObject.tag == "letters" && this.gameObject.tag == "up") {
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y - 32.50f, other.transform.position.z);	
			} else if (this.gameObject.tag == "down") {
				other.transform.position = new Vector3 (other.transform.position.x, other.transform.position.y + 32.50f, other.transform.position.z);
			}
		}
		// english only ends here....
	}
}
