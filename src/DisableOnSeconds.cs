using UnityEngine;

public class DisableOnSeconds : MonoBehaviour {

	public float sec;
	public bool onStart;
	public bool onEnableGameObject = true;

	// Use this for initialization
	void Start () {
		if(onStart){
			Invoke("disableMe", sec);
		}
	}

	void OnEnable() {
		if(onEnableGameObject){
			Invoke("disableMe", sec);
		}
	}

	void disableMe(){
		// Guard so a second scheduled call, when both flags are set, does nothing once already
		// hidden.
		if(!gameObject.activeSelf){
			return;
		}
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
