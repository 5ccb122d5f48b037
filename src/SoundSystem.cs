/*
 * Holds the game's sound clips and music sources, grouped into nested serializable classes, and
 * gives other scripts a static instance to call. One-shot effects play through the AudioSource on
 * this object. Each music track plays on its own source in loopMusics. Muting works through the
 * global AudioListener volume.
 */
using UnityEngine;


public class SoundSystem : MonoBehaviour {

	/// <summary>
	/// Serializable lets Unity show and save these nested fields as one group in the Inspector.
	/// </summary>
	[System.Serializable]
	public class LoopMusics{
		/// <summary>
		/// playGameplayMusic indexes this array with AppearanceControl's SELECTED_INDEX, so it
		/// needs an entry for every index that can be selected.
		/// </summary>
		public AudioSource[] gameplay;
		public AudioSource mainMenu;
		public AudioSource gameOver;
		public AudioSource shop;
		public AudioSource winScreen;
		public AudioSource miniGame;
	}

	[System.Serializable]
	public class ROUNDVOICE{
		public AudioClip[] roundNumber;
		public AudioClip fight;
	}

	[System.Serializable]
	public class ManangalSounds{
		public AudioClip[] talk1;
		public AudioClip[] talk2;
		public AudioClip arrival;
		public AudioClip flyAway;
		public AudioClip shock;
		public AudioClip strike;
		public AudioClip strike2;

		public AudioClip lolaTalk1;
		public AudioClip lolaTalk2;
		public AudioClip lolaYabang;
		public AudioClip lolaMali;
		public AudioClip lolaWin;

		public AudioClip wrongGetRotten;
		public AudioClip wrongGetMangga;
		public AudioClip wrongGetPopcorn;
		public AudioClip wrongGetKamatis;
		public AudioClip wrongGetFloor;
		public AudioClip wrongPangetLasa;
		
		public AudioClip wrongNdeBawang;
		
		public AudioClip[] yabang;
		public AudioClip successGet;
		
		public AudioClip endWin;
		public AudioClip latigo;
		public AudioClip luwa;
	}

	public static SoundSystem instance; //REFERENCE OF SOUND SYSTEM
	public LoopMusics loopMusics;
	public AudioClip soundShuffle;
	public AudioClip mouse;
	public AudioClip walisDrop;
	public AudioClip patak;
	public AudioClip dollSmile;
	public AudioClip bata;
	public AudioClip baso;
	public AudioClip basoBasag;
	public AudioClip soundClapHands;
	public AudioClip goat;
	public AudioClip chicken;
	public AudioClip crackTree;
	public AudioClip wildFire;
	public AudioClip grandma;
	public AudioClip pushCart;

	public AudioClip crowdCheer;
	public AudioClip drone;
	public AudioClip shoeFall;
	public AudioClip sipon;
	
	public AudioClip jar;

	public AudioClip soundVsScreen;
	public AudioClip soundComicIntro;
	public AudioClip soundSelectMode;
	public AudioClip soundPakpak;
	public AudioClip soundClapClap;

	public AudioClip soundPokerChips;
	public AudioClip soundSquish;

	public AudioClip buzzerTimesUp;
	public AudioClip sound_swing;
	public AudioClip soundSims;

	public AudioClip mainMenuEntrance;
	public AudioClip mainMenuExit;
	
	public AudioClip uiSoundOpen;
	
	public AudioClip clickSound;

	public ManangalSounds mananangalSounds;
	
	public ROUNDVOICE roundVoice;

	public AudioClip buySound;
	public AudioClip mananangaTawa;
	
	public AudioClip langaw;
	
	public AudioClip soundGameOver;
	public AudioClip soundLitawItems;



	void Start() {
		// Set in Start, so instance is null for any caller that runs earlier. If several
		// SoundSystems exist, whichever one FindObjectOfType returns is used.
		instance = FindObjectOfType(typeof(SoundSystem)) as SoundSystem;
	}
	
	
	public void reset () {
		CancelInvoke("setToFaslCanDut");
	}
	
	//FOR PLAYING AUDIO CLIPS
	public void playAudioClip(AudioClip aClip, float volume = 1, bool isLoop = false)
	{
		// Needs an AudioSource on the same GameObject. The volume is scaled by 1.5, so the default
		// 1 is passed on as 1.5.
		GetComponent<AudioSource>().loop = isLoop;
		GetComponent<AudioSource>().PlayOneShot(aClip, volume * 1.5f);
	}

	public void muteAll(){
		// AudioListener.volume is global, so this silences every source, music included. unMuteAll
		// sets it back to 1, not to any earlier level.
		AudioListener.volume = 0;
	}

	public void unMuteAll(){
		AudioListener.volume = 1;
	}

	/// <summary>
	/// Unlike playAudioClip, this plays the given source itself, so calling it on a source that is
	/// already playing starts it over.
	/// </summary>
	public void playSound(AudioSource adSource, bool isLoop = false, float _volume = 1f){
		adSource.loop = isLoop;
		adSource.volume = _volume;
		adSource.Play();
	}


	//for music loops
	public void playMainMenuMusic(){
		// None of the music methods stop the other tracks, so switching music needs stopSound or
		// StopAllSounds first.
		loopMusics.mainMenu.Play();
	}
	public void playGameplayMusic(){
		loopMusics.gameplay[AppearanceControl.instance.SELECTED_INDEX].Play();
	}

	public void playGameOverMusic(){
		loopMusics.gameOver.Play();
	}


	public void playShopMusic(){
		loopMusics.shop.Play();
	}

	public void playWinScreen(){
		loopMusics.winScreen.Play();
	}

	public void playMinigame(){
		loopMusics.miniGame.Play();
	}

	public void stopSound(AudioSource adSource){
		adSource.Stop();
	}

	public void StopAllSounds()
	{
		// Stops every active AudioSource in the scene, music loops included, not only the one on
		// this object.
		AudioSource[] all = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource aSource in all) 
		{
			aSource.Stop();
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
