/*
 * Moves its object up or down by mainSpeed on every physics step. In local mode it jumps back to y
 * -369.53 once its local y reaches 1600, so the motion loops. Each enable resets y to 171.
 */
using UnityEngine;

public class MoveY : MonoBehaviour {

	public float mainSpeed;
	Transform myTransform;
	public bool isLocal;
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnEnable(){
		 lorravelTools.setGameObjectY(gameObject, 171, false);
	}

	void FixedUpdate () {
		if(isLocal){
			myTransform.localPosition = new Vector2(myTransform.localPosition.x, myTransform.localPosition.y + mainSpeed);
			if(transform.localPosition.y >= 1600){
				lorravelTools.setGameObjectY(gameObject, -369.53f, true);
			}
		}else{
			// World-space mode never wraps around.
			myTransform.position = new Vector2(myTransform.position.x, myTransform.position.y + mainSpeed);
		}
	}
}
