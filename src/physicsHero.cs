using UnityEngine;

public class physicsHero : MonoBehaviour {
    private Rigidbody2D rigidBody;

	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Runs on each activation, so every death resets the piece and gives it a fresh random push to
	/// the right and a clockwise spin.
	/// </summary>
	public void OnEnable () {
        rigidBody = GetComponent<Rigidbody2D>();
        transform.rotation = Quaternion.Euler(new Vector2(0,0));
		rigidBody.velocity = new Vector2(0,0);
		rigidBody.AddForce(Vector2.right * (lorravelTools.randomDecimal(135,200)));
		rigidBody.AddTorque(lorravelTools.randomDecimal(-10,-70));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
