/*
 * A ring that scrolls left by mainSpeed on every physics step unless minigameFlappy is paused, and
 * returns itself to ObjectPool once it passes x = -10.25. On each enable it shows a bonus bawang
 * on every tenth tunnel and a normal bawang otherwise.
 */
using UnityEngine;

public class flappyRing : MonoBehaviour 
{
	Transform myTransform;

	public float mainSpeed = -0.75f;

	public GameObject bawang;
	public GameObject bonusBawang;

	public void OnEnable()
	{
		bawang.SetActive (false);
		bonusBawang.SetActive (false);

		// tunnelCount + 1 is tested, so a count of 9 gives 10 and shows the bonus.
		if((minigameFlappy.instance.tunnelCount+1)% 10 ==0)
		{
			bonusBawang.SetActive (true);
		}
		else
		{
			bawang.SetActive (true);
		}
	}

	void Start () 
	{
		myTransform = transform;
	}

	void FixedUpdate () 
	{
		if (minigameFlappy.instance.isPaused)
		{
			return;
		}

		lorravelTools.moveTransformX(myTransform, mainSpeed);
		if (myTransform.position.x <= -10.25f) 
		{
			// The ring goes back to the pool instead of being destroyed, and OnEnable picks its
			// bawang again when it is reused.
			ObjectPool.instance.PoolObject (gameObject);
		}
		
	}
}
