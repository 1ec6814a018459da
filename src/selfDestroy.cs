using UnityEngine;
using System.Collections;

public class selfDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		StartCoroutine (destroyThis ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Removes the whole object 3.5 seconds after Start, in scaled time.
	/// </summary>
	IEnumerator destroyThis(){

		yield return new WaitForSeconds (3.5f);
		Destroy (this.gameObject);
	}
}
