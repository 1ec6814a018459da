using UnityEngine;
using System.Collections;

public class toastMessageManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity won't start a coroutine on an inactive object, so this object must be active when this
	/// is called.
	/// </summary>
	public void selfAutoHide(){ // hides after 1.5 seconds

		StartCoroutine (setHideTime ());
	}

	IEnumerator setHideTime(){

		// Uses scaled time, so with a time scale of 0 the toast stays up.
		yield return new WaitForSeconds (1.5f);
		gameObject.SetActive (false);
	}
}
