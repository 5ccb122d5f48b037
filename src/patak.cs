/*
 * Each time it is enabled it clears its Rigidbody2D velocity and resets its position. Once it
 * falls to local y -6.63 or lower it plays a sound and disables itself.
 */
using UnityEngine;

public class patak : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable(){
		gameObject.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		lorravelTools.setGameObjectXY(gameObject, -2.3f, 2.84f, true);
	}

	void OnDisable(){
		lorravelTools.setGameObjectXY(gameObject, -2.4f, 2.83f, true);
	}

	// Update is called once per frame
	void Update () {
		if(gameObject.transform.localPosition.y <= -6.63){
			SoundSystem.instance.playAudioClip(SoundSystem.instance.patak, 1f, false);
			// Disabling runs OnDisable, which moves it to a slightly different resting point.
			gameObject.SetActive(false);
		}
	}
}
