/*
 * Runs the flappy mini-game's player object. Trigger contact with a wall or flappyGround is
 * reported to minigameFlappy.callDedo, and touched bawang objects score a point and are hidden.
 * FixedUpdate eases the object toward followPoint on x. The dila child's y scale grows a step per
 * habaDila call and returns to its start value through resetDila.
 */
using UnityEngine;

public class flappyHero: MonoBehaviour 
{
	public static flappyHero instance;

	public GameObject dila;
	public float dilaLength = 0.31f;


	public GameObject wingAnimation;
	public Transform followPoint;

	// Use this for initialization
	void Start () 
	{
		instance = FindObjectOfType (typeof(flappyHero)) as flappyHero;
	}

	public void OnTriggerEnter2D(Collider2D collider) 
	{
			if (collider.tag == "wall" || collider.tag == "flappyGround") 
			{
				minigameFlappy.instance.callDedo ();
			}

		// Any trigger contact adds a point while naHitungTop is set, so a bawang contact then
		// scores twice.
		if (minigameFlappy.instance.naHitungTop) 
		{
			minigameFlappy.instance.addPoint ();
		}

		if (collider.tag == "bawang") 
		{
			minigameFlappy.instance.addPoint ();
			collider.gameObject.SetActive (false);
		}
	}

	public void resetDila()
	{
		dilaLength = 0.31f;
		lorravelTools.setScaleY (dila, dilaLength);
	}

	public void habaDila()
	{
		// Each call adds 0.023 to the y scale, capped at 7; starting from 0.31, the cap is reached
		// after about 291 calls.
		dilaLength += 0.023f;
		if (dilaLength >= 7) 
		{
			dilaLength = 7;
		}
		lorravelTools.setScaleY (dila, dilaLength);
	}

	public void OnTriggerExit2D(Collider2D collider) 
	{
	
	}

	public void flapWing()
	{
	}

	void FixedUpdate () 
	{
		float distanceNX = lorravelTools.getDistanceX (transform.position.x, followPoint.position.x);

		if (gameObject.transform.position.x < followPoint.transform.position.x && !minigameFlappy.instance.isHitRingSide) 
		{
			// Moves a tenth of distanceNX each physics step, only while behind followPoint and not
			// after a ring side hit; a distanceNX of 2 gives a 0.2 step.
			lorravelTools.moveGameObjectX (gameObject, distanceNX * 0.1f);
		}
	}
}
