/*
 * Each time the wing is enabled, its rotation and velocity are cleared, then a random sideways
 * push from randomDecimal(−200, 200) and a torque are applied.
 */
using UnityEngine;

public class physicsWing : MonoBehaviour {
    private Rigidbody2D rigidBody;
	// Use this for initialization
	void Start () {
		
	}
	public void OnEnable () {
       
        rigidBody = GetComponent<Rigidbody2D>();
        transform.rotation = Quaternion.Euler(new Vector2(0, 0));
        rigidBody.velocity = new Vector2(0, 0);
		rigidBody.AddForce(Vector2.right * (lorravelTools.randomDecimal(-200, 200)));
		rigidBody.AddTorque(lorravelTools.randomDecimal(-10,-10));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
