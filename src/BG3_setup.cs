/*
 * Drives one background scene. Start calls reset, which hides and places pushcart and sapatos and
 * sets the movie clips to idle. Each moveItem method fires one prop, usually with a sound, and
 * writes a duration into AppearanceControl.instance.apearanceSec.
 */
using UnityEngine;
using GAF.Core;

public class BG3_setup : MonoBehaviour {

	public GAFMovieClip uhog;
	public GAFMovieClip cheer;
	public GAFMovieClip drone;
	public GameObject pushcart;
	public GameObject sapatos;
	void Start () {
		reset();
	}
	
	public void reset(){

		lorravelTools.setGameObjectX(pushcart, 11.21f, true);
		// pushcart and sapatos stay hidden until moveItem1 and moveItem5 enable them.
		pushcart.SetActive(false);

		uhog.gotoAnimationByName("idle", true);
		drone.gotoAnimationByName("idle", false);

		cheer.gotoAnimationByName("idle", false);

		sapatos.SetActive(false);
		lorravelTools.setGameObjectXY(sapatos, -0.1f, 6.16f, true);
	}
	
	
	
	public void moveItem1(){
		pushcart.SetActive(true);
		// Placed at x 11.21, the same x reset uses, before any movement the object has of its own.
		lorravelTools.setGameObjectX(pushcart, 11.21f, true);

		AppearanceControl.instance.apearanceSec = 2f;	


		SoundSystem.instance.playAudioClip(SoundSystem.instance.pushCart, 1f, false);
	}

	public void moveItem2(){

		// "sipon" plays without looping. Only reset returns uhog to its looping idle.
		uhog.gotoAnimationByName("sipon", false);


		AppearanceControl.instance.apearanceSec = 1.5f;	
		SoundSystem.instance.playAudioClip(SoundSystem.instance.sipon, 1f, false);
	}
	public void moveItem3(){

		AppearanceControl.instance.apearanceSec = 2.5f;	
		drone.gotoAnimationByName("hit once", false);

		SoundSystem.instance.playAudioClip(SoundSystem.instance.drone, 0.5f, false);
	}
	public void moveItem4(){
		AppearanceControl.instance.apearanceSec = 1.5f;	

		cheer.gotoAnimationByName("cheer loop", false);

		SoundSystem.instance.playAudioClip(SoundSystem.instance.crowdCheer, 1f, false);
	}
	public void moveItem5(){
		// Enabled, then put at the start point reset uses, then given a random torque between 10
		// and 55 so each drop spins differently.
		sapatos.SetActive(true);
		AppearanceControl.instance.apearanceSec = 1.2f;	

		lorravelTools.setGameObjectXY(sapatos, -0.1f, 6.16f, true);
		sapatos.GetComponent<Rigidbody2D>().AddTorque(lorravelTools.randomDecimal(10, 55));
	}

	void Update () {
	
	}
}
