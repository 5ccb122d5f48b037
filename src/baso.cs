/*
 * Each time it is enabled, the object is placed at a fixed point with its velocity cleared, then
 * thrown up and to the right with random force and spin. On its first contact with ground it plays
 * basoBasag and deactivates itself.
 */
using UnityEngine;

public class baso : MonoBehaviour 
{
	Rigidbody2D rigidBody;
	Transform myTransform;

	bool isDone;
	void OnEnable()
	{
		lorravelTools.setGameObjectXY (gameObject, -6.93f, -7.5f, true);

		// Velocity is zeroed before the forces are added, so a re-enabled object does not keep
		// motion from its last flight.
		gameObject.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		rigidBody = GetComponent<Rigidbody2D> ();
		myTransform = transform;

		rigidBody.AddForce(Vector2.up * lorravelTools.randomDecimal(1200,1500));
		rigidBody.AddForce(Vector2.right * lorravelTools.randomDecimal(650,800));
		rigidBody.AddTorque (lorravelTools.randomInt (3, 233));

		isDone = false;
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "ground" && !isDone) 
		{
			SoundSystem.instance.playAudioClip (SoundSystem.instance.basoBasag, 1f, false);
			gameObject.SetActive (false);
			// isDone stops further ground contacts from replaying the sound until OnEnable resets
			// it.
			isDone = true;
		} 
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
