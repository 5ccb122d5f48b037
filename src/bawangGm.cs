/*
 * When enabled, places the object at Manager's game-over jar point, clears its velocity and gives
 * it a small random sideways push and spin so it drops from that point.
 */
using UnityEngine;

public class bawangGm : MonoBehaviour 
{
	Rigidbody2D rigidBody;
	Transform myTransform;

	bool isDone;
	void OnEnable()
	{
		lorravelTools.setGameObjectXY (gameObject, Manager.instance.gameOverProperties.jarBawangPnt.transform.position.x,
			Manager.instance.gameOverProperties.jarBawangPnt.transform.position.y, true);

		gameObject.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		rigidBody = GetComponent<Rigidbody2D> ();
		myTransform = transform;

		// The sideways force is drawn between -20 and 20, so objects spawned together scatter to
		// either side.
		rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(-20,20));
		rigidBody.AddTorque (lorravelTools.randomInt (20, 20)); //TO CONSTANTLY STOP SLIDING

		// Reset on every enable so the jar check starts fresh each time the object is reused.
		isDone = false;
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "jar" && !isDone) 
		{
		} 
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
