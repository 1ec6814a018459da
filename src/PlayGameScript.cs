using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component has no per-frame effect.
/// </summary>
public class PlayGameScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
