/*
 * Holds references to the game's UI screens, to three sets of mini-game panels and to a
 * full-screen black Image used for fades, and exposes them to other scripts through a static
 * instance. FADE_IN_BLACK and FADE_OUT_BLACK cross-fade that image's alpha. Each one then uses
 * Invoke to schedule a method by name that sets the image's active state once the fade has ended.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class ScreenManager : MonoBehaviour 
{
	public GameObject mainMenuScreen;
	public GameObject gameOverScreen;
	public GameObject winScreen;
	public GameObject jarScreen;
	public GameObject ui_comicIntro;
	public GameObject ui_bawangValScreen;
	public GameObject ui_bawangValButtonVid;
	public GameObject ui_profileStats;
	public GameObject ui_winScreen;
	public GameObject ui_succesAddBawang;
	public GameObject ui_notEnoughBawang;
	public GameObject ui_vsScreen2Player;
	public GameObject ui_vsScreenComputer;
	public GameObject ui_vsScreenFindAMatch;
	public GameObject ui_heroSelectScreen;
	public GameObject ui_selectBgScreen;
	public GameObject ui_mainMenu;
	public GameObject ui_gameOverVsComp;
	public GameObject ui_gameOverMatch;
	public GameObject ui_gameStats;
	public GameObject ui_rateUsScreen;
	public GameObject ui_creditsScreen;
	public GameObject ui_noInternet;
	public GameObject ui_optionsScreen;
	public GameObject ui_gameSettingScreen;
	public GameObject ui_loadingScreen;

	/// <summary>
	/// Assigned in Start by searching the scene, so it stays null for callers that run before this
	/// Start.
	/// </summary>
	public static ScreenManager instance;
	public GameObject ui_tutorial1;
	public GameObject ui_tutorial2;
	public GameObject ui_selectMiniGame;
	public Image fadeBlack;

	public MiniGame1 ui_minigame1;
	public MiniGame1 ui_minigame2;
	public MiniGame1 ui_minigameFlappy;

	private void Start()
	{
		instance = FindObjectOfType(typeof(ScreenManager)) as ScreenManager;
	}

	public void FADE_IN_BLACK(float sec)
	{
		fadeBlack.gameObject.SetActive (true);
		// Snapping alpha to 0 with zero duration makes the fade run from clear to black, whatever
		// alpha an earlier fade left.
		fadeBlack.CrossFadeAlpha (0, 0, false);
		fadeBlack.CrossFadeAlpha (1, sec, false);
		// The extra 0.1 s lets the cross-fade finish first; Invoke finds blkTrue by its string
		// name, so renaming that method stops this call from reaching it.
		Invoke ("blkTrue", sec+0.1f);
	}

	public void FADE_OUT_BLACK(float sec)
	{
		fadeBlack.gameObject.SetActive (true);
		fadeBlack.CrossFadeAlpha (0, sec, false);
		// blkfalse deactivates the image about 0.1 s after it reaches zero alpha.
		Invoke ("blkfalse", sec+0.1f);
	}

	void blkfalse()
	{
		fadeBlack.gameObject.SetActive (false);
	}

	void blkTrue()
	{
		fadeBlack.gameObject.SetActive (true);
	}

	/// <summary>
	/// Serializable so each mini-game's panels can be assigned in the Inspector; one type serves
	/// all three mini-game fields.
	/// </summary>
	[Serializable]
	public class MiniGame1
	{
		public GameObject mainScreen;
		public GameObject gameOver;
		public Text scoreText;
		public Text bestText;
		public GameObject timesUp;
		public Text gameScore;
		public GameObject tapToStart;
		public GameObject miniGame2Screen;

		public GameObject bonusBawang;
		public Text bonusBawangTxt;
	}
}
