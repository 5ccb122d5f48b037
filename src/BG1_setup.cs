/*
 * Drives the props of one background scene. Start calls reset, which puts every prop back at its
 * start position and state. Each public moveItem method then sets off one prop's animation, tween
 * or activation, often with a sound, and writes a duration into
 * AppearanceControl.instance.apearanceSec. Follow-up steps are scheduled with Invoke.
 */
using UnityEngine;
using GAF.Core;

public class BG1_setup : MonoBehaviour {

	public GameObject bata;
	public GAFMovieClip doll;
	public GameObject rat;
	public GAFMovieClip patakSaBubong;

	public GAFMovieClip walis;

	public GameObject baso;
	public GameObject patak;

	void Start () {
		reset();
	}

	/// <summary>
	/// Called from Start and also public. Cancelling showPatak stops a reveal still pending from
	/// moveItem4 from re-enabling patak after it is hidden here.
	/// </summary>
	public void reset(){
		lorravelTools.setGameObjectY(bata, -1.86f, true);
		lorravelTools.setGameObjectXY(rat, 11.44f, -4.525f, true);
		doll.stop();
		patakSaBubong.stop();
		walis.stop();
		baso.SetActive(false);
		patak.SetActive(false);
		CancelInvoke("showPatak");
	}

	public void showPatak(){
		patak.SetActive(true);
		print("PATAK SA BUBONG");

	}

	public void moveItem1(){
		lorravelTools.tweenPosition(bata, 0.33f, bata.transform.localPosition.x, -0.73f, 0f, "expo", true, true, "none");
		// The first call targets y -0.73 and this one targets -1.86, the same height reset uses,
		// so bata ends back at its resting y.
		lorravelTools.tweenPosition(bata, 0.33f, bata.transform.localPosition.x, -1.86f, 3.3f, "circ", false, true, "none");

		AppearanceControl.instance.apearanceSec = 0.58f;
	}

	public void moveItem2(){
		doll.play();
		AppearanceControl.instance.apearanceSec = 1.33f;

		Invoke("soundSmileDoll", 0.8f);
	}

	/// <summary>
	/// Reached only through the 0.8 s Invoke in moveItem2, so the sound follows the start of the
	/// doll clip.
	/// </summary>
	void soundSmileDoll(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.dollSmile, 1f, false);

	}

	public void moveItem3(){

		lorravelTools.tweenPosition(rat, 3.33f, -14.0f, -4.525f, 0, "expo", true, true, "none");
		AppearanceControl.instance.apearanceSec = 1f;


		SoundSystem.instance.playAudioClip(SoundSystem.instance.mouse, 1f, false);

	}

	public void moveItem4(){
		// Stopping before playing makes every call start from a stopped clip, even if the clip is
		// already running.
		patakSaBubong.stop();
		patakSaBubong.play();
		AppearanceControl.instance.apearanceSec = 2.12f;
		// patak appears 0.94 s in, inside the 2.12 s written above. reset cancels this if it is
		// still pending.
		Invoke("showPatak", 0.94f);
	}
	public void moveItem5(){
		walis.play();
		AppearanceControl.instance.apearanceSec = 1.33f;
		SoundSystem.instance.playAudioClip(SoundSystem.instance.walisDrop, 1f, false);
	}
	public void moveItem6(){
		baso.SetActive(true);
		// Unlike the fixed values in the other moveItem methods, this value is drawn at random
		// between 1.33 and 1.77.
		AppearanceControl.instance.apearanceSec = lorravelTools.randomDecimal(1.33f, 1.77f);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.baso, 1f, false);

	}

	void Update () {
	
	}
}
