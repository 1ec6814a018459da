using UnityEngine;

using UnityEngine.EventSystems;

/// <summary>
/// These overrides only log. They do not call the base EventTrigger handlers, so entries set up on
/// the component do not run.
/// </summary>
public class eventControl : EventTrigger {

	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	//at pointer entering, define your own task by overriding
	//declare override PointerEnter function
	public override void OnPointerEnter(PointerEventData data)
	{
		Debug.LogError("# enter : ");
	}

	public override void OnPointerClick(PointerEventData data)
	{
		Debug.LogError("# OnPointerClick called : " + data.position );
		// pointerPress is the object that was clicked, whatever the EventSystem has selected.
		GameObject selected = data.pointerPress;
		Debug.LogError(" @@ " + selected.tag);
	}
}
