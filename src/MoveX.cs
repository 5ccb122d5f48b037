using UnityEngine;

public class MoveX : MonoBehaviour {

	public float mainSpeed;
	Transform myTransform;

	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void FixedUpdate () {
		// Runs per physics step, so mainSpeed is distance per fixed step, not per second.
		lorravelTools.moveTransformX(myTransform, mainSpeed);
	}
}
