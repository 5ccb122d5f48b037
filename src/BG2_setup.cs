/*
 * Drives one background scene whose props run timed chains. Start resets the props, then registers
 * triggers at frame 90 that call the back-to-idle methods on this object. The chicken runs
 * moveItem1 → tilaok → backToWalkChicken → disableChicken through Invoke. The lola runs moveItem2
 * → lolaKamot → balikLolaLakad. reset and the moveItem methods cancel pending steps and stop named
 * tweens, so a chain can restart partway through. pusoNgSaging stays kinematic until moveItem5
 * hands it to 2D physics.
 */
using UnityEngine;
using GAF.Core;
public class BG2_setup : MonoBehaviour {

	public GAFMovieClip chicken;
	public GAFMovieClip lola;
	public GAFMovieClip apoy;
	public GAFMovieClip kambing;
	public GameObject pusoNgSaging;

	public GameObject lolaContainer;

	void Start () {
		reset();

		// Registered once here, not in reset. The one-shot liyab and mee clips return to looping
		// idle when they reach frame 90.
		apoy.setFrameTriggerAnim(gameObject, 90, "backToIdleFire");
		kambing.setFrameTriggerAnim(gameObject, 90, "backToIdleKambing");

	}
	
	public void reset(){

		// Cancels the lola chain so a pending step cannot move or flip her after she is
		// repositioned.
		CancelInvoke("lolaKamot");
		CancelInvoke("balikLolaLakad");
		
		// -1 is the scale balikLolaLakad sets before walking back to x -0.95, so reset leaves the
		// same state the lola chain ends in.
		lorravelTools.setScaleX(lolaContainer, -1f);

		lorravelTools.setGameObjectX(chicken.gameObject, 4.5f, true);
		chicken.gameObject.SetActive(false);
		lorravelTools.setGameObjectX(lolaContainer, -0.95f, true);

		apoy.gotoAnimationByName("idle", true);
		kambing.gotoAnimationByName("idle", true);

		// Kinematic keeps the body fixed until moveItem5. The position and rotation reset below
		// undo a previous fall and spin.
		pusoNgSaging.GetComponent<Rigidbody2D>().isKinematic = true;
		lorravelTools.setGameObjectXY(pusoNgSaging, 5f, 3.11f , true);
		lorravelTools.resetRotationToZero(pusoNgSaging);


		// These names match the last argument given to tweenPosition in moveItem1 and
		// backToWalkChicken.
		iTween.StopByName("chicken");
		iTween.StopByName("chicken2");
		
		CancelInvoke("disableChicken");
		CancelInvoke("tilaok");
		CancelInvoke("backToWalkChicken");
	}
	
	
	
	public void moveItem1(){

		// Clearing the tweens and all three pending chicken steps lets moveItem1 restart the
		// chicken from x 4.5 while an earlier run is in progress.
		iTween.StopByName("chicken");
		iTween.StopByName("chicken2");
		CancelInvoke("tilaok");
		CancelInvoke("backToWalkChicken");
		CancelInvoke("disableChicken");
		chicken.gameObject.SetActive(true);
		chicken.gotoAnimationByName("walk", true);
		lorravelTools.setGameObjectX(chicken.gameObject,4.5f,true);
		lorravelTools.tweenPosition(chicken.gameObject, 2.5f, -0.35f, -1f, 0f, "none", false, true, "chicken");
		// Trace: the first tween runs 2.5 s, the crow starts at 2.75 s, the walk resumes at 5.45 s
		// (2.75 + 2.7), and the chicken is hidden at 8.75 s (5.45 + 3.3).
		Invoke("tilaok", 2.75f);
		AppearanceControl.instance.apearanceSec = 2.75f;	


	}
	
	void backToWalkChicken(){
		chicken.gotoAnimationByName("walk", true);
		lorravelTools.tweenPosition(chicken.gameObject, 3.3f, -6.35f, -1f, 0f, "none", false, true, "chicken2");
		
		Invoke("disableChicken", 3.3f);
	}
	
	/// <summary>
	/// Puts the chicken back at its spawn x and hides it, as reset does.
	/// </summary>
	void disableChicken(){
		lorravelTools.setGameObjectX(chicken.gameObject,4.5f,true);
		iTween.StopByName("chicken");
		iTween.StopByName("chicken2");
		chicken.gameObject.SetActive(false);
	}
	
	void tilaok(){
		chicken.gotoAnimationByName("tilaok", false);
		Invoke("backToWalkChicken", 2.7f);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.chicken, 1f, false);

	}
	public void moveItem2(){
		print("LOLA!");
		CancelInvoke("lolaKamot");
		CancelInvoke("balikLolaLakad");
		// Scale 1 for the walk toward x 0.95. balikLolaLakad flips it back to -1.
		lorravelTools.setScaleX(lolaContainer, 1f);
		
		lola.gotoAnimationByName("walk", true);
		lorravelTools.setGameObjectX(lolaContainer, -0.95f, true);
		lorravelTools.tweenPosition(lolaContainer, 3.3f, 0.95f, 0f, 0f, "none", true, true, "none");

		// The tween takes 3.3 s, lolaKamot runs at 3.5 s, and balikLolaLakad follows 3 s later at
		// 6.5 s.
		Invoke("lolaKamot", 3.5f);


		AppearanceControl.instance.apearanceSec = 4f;	
	
	}

	
	void lolaKamot(){

		lola.gotoAnimationByName("kamot", false);
		Invoke("balikLolaLakad", 3f);

		SoundSystem.instance.playAudioClip(SoundSystem.instance.grandma, 0.5f, false);
	}
	
	void balikLolaLakad(){

		lola.gotoAnimationByName("walk", true);
		lorravelTools.setScaleX(lolaContainer, -1f);
		lorravelTools.tweenPosition(lolaContainer, 3.3f, -0.95f, 0f, 0f, "none", true, true, "none");
		
	}

	public void moveItem3(){
		apoy.gotoAnimationByName("liyab", false);
		AppearanceControl.instance.apearanceSec = 1f;
		SoundSystem.instance.playAudioClip(SoundSystem.instance.wildFire, 1f, false);

	}
	/// <summary>
	/// Called by the frame trigger registered in Start.
	/// </summary>
	void backToIdleFire(){
		apoy.gotoAnimationByName("idle", true);
	}
	public void moveItem4(){
		kambing.gotoAnimationByName("mee", false);
		AppearanceControl.instance.apearanceSec = 0.7f;

		SoundSystem.instance.playAudioClip(SoundSystem.instance.goat, 1f, false);
	}
	public void backToIdleKambing(){
		kambing.gotoAnimationByName("idle", true);
	}
	
	/// <summary>
	/// Releases the body to physics. The push's x is random between -100 and 0, so it is never
	/// toward positive x, and the spin is random. reset makes the body kinematic again and puts it
	/// back.
	/// </summary>
	public void moveItem5(){
		Rigidbody2D rb = pusoNgSaging.GetComponent<Rigidbody2D>();

		rb.isKinematic = false;

		rb.AddForce(new Vector2(lorravelTools.randomInt(-100, 0), 0));

		rb.AddTorque(lorravelTools.randomDecimal(-20f, 20f));
		AppearanceControl.instance.apearanceSec = 1.23f;

		SoundSystem.instance.playAudioClip(SoundSystem.instance.crackTree, 1f, false);
	}
	
	void Update () {
	
	}
}
