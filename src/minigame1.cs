/*
 * Runs a timed matching puzzle in which each entry in containers is a board whose children carry
 * clickHead components, and a board counts as solved once every child shows the same faceValue.
 * StartNow and StartNowContinue reset the counters, shuffle facesSprite, randomize the current
 * board's children and start the clock. Each computeHeadsIfOk call checks the current board. On a
 * solve it advances to the next board, adds a point and sometimes a second of time. callTimesUp
 * runs once per run and then opens showGameOver after 2 seconds. showGameOver stores the best
 * score, grants a reward through GameVars and chooses which continue button to show.
 * continueWithAds restarts through StartNowContinue and keeps the score.
 */
using UnityEngine;
using System;

public class minigame1 : MonoBehaviour {
	/// <summary>
	/// Assigned in Start through FindObjectOfType, so it stays null until that Start has run.
	/// </summary>
	public static minigame1 instance;
	public Container[] containers;
	/// <summary>
	/// Index into containers of the board that is shown; computeHeadsIfOk moves it forward, jumps
	/// it, or wraps it back.
	/// </summary>
	public int currentIndex;
	public GameObject splash;
	public Sprite[] facesSprite;
	public GameObject plus1Sec;
	public StopWatch clock;
	public GameObject buttonWithContinue;
	public GameObject buttonWithNoCon;
	/// <summary>
	/// Counts the boards cleared since the run started; a clear that finds it even (0, 2, 4…) earns
	/// the extra second, so the 1st, 3rd and 5th clears do.
	/// </summary>
	int moduloCnt=0;
	public int score;
	public int bestScore;
	/// <summary>
	/// Written only in computeHeadsIfOk, where it cycles 2, 4, 0, 2, 4, 0 over successive clears;
	/// the start methods set it back to 0.
	/// </summary>
	public int kindFaceCNT;
	/// <summary>
	/// Makes sure the random index jump in computeHeadsIfOk happens at most once per run; both
	/// start methods clear it.
	/// </summary>
	bool isDoneTutubingKarayum;
	bool isCalledTimesUp;
	/// <summary>
	/// Set by continueWithAds and never cleared in this class. It decides between an interstitial
	/// and a banner, and it hides the continue button on later game-overs.
	/// </summary>
	public bool isContinueUsed;
	[Serializable]
	public class Container{
		public GameObject gameObj;
		public Vector2 origScale;

	}
	// Use this for initialization
	void Start () {
		
		instance = FindObjectOfType(typeof(minigame1)) as minigame1;
		// Records each board's inspector scale before any board is shrunk to zero, because every
		// pop-in tween grows back to these values.
		for(int i=0;i<=containers.Length-1;i++){
			containers[i].origScale.x = containers[i].gameObj.transform.localScale.x;
			containers[i].origScale.y = containers[i].gameObj.transform.localScale.y;
		}

	}
	void playMusic(){
		SoundSystem.instance.playMinigame();
	}
	public void StartNow(int startTym=25){
		score = 0;
		kindFaceCNT = 0;
		currentIndex = 0;
		moduloCnt = 0;
		// The key is prefixed with saveFileName, so each save slot keeps its own best. Unity's
		// GetInt returns 0 when the key is missing.
		bestScore = PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigame1");
		ScreenManager.instance.ui_minigame1.gameScore.text = "SCORE "+score;
		lorravelTools.RandomizeSpriteArray(facesSprite);
		magRandomNgBaligtad();
		containers[currentIndex].gameObj.SetActive(true);
		ScreenManager.instance.ui_minigame1.tapToStart.SetActive(false);

		// The board is set to scale 0 and then grown to origScale with an "elastic" tween, so it
		// pops in.
		lorravelTools.setScaleXY(containers[currentIndex].gameObj  ,0,0);
		lorravelTools.tweenScale(containers[currentIndex].gameObj  ,1,containers[currentIndex].origScale.x,containers[currentIndex].origScale.y,0,"elastic",true);
		clock.StartTimer(startTym,0);
		plus1Sec.SetActive(false);
		isDoneTutubingKarayum = false;
		isCalledTimesUp = false;
	}
	/// <summary>
	/// Same setup as StartNow, except the run begins at a board index from randomInt(7, 10) and the
	/// timer is fixed at 15. The score is zeroed here and continueWithAds restores it.
	/// </summary>
	public void StartNowContinue(){
		score = 0;
		kindFaceCNT = 0;
		moduloCnt = 0;
		currentIndex = lorravelTools.randomInt(7, 10);
		bestScore = PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigame1");
		ScreenManager.instance.ui_minigame1.gameScore.text = "SCORE "+score;
		lorravelTools.RandomizeSpriteArray(facesSprite);
		magRandomNgBaligtad();
		containers[currentIndex].gameObj.SetActive(true);
		ScreenManager.instance.ui_minigame1.tapToStart.SetActive(false);

		lorravelTools.setScaleXY(containers[currentIndex].gameObj  ,0,0);
		lorravelTools.tweenScale(containers[currentIndex].gameObj  ,1,containers[currentIndex].origScale.x,containers[currentIndex].origScale.y,0,"elastic",true);
		clock.StartTimer(15,0);
		plus1Sec.SetActive(false);
		isDoneTutubingKarayum = false;
		isCalledTimesUp = false;
	}
	/// <summary>
	/// Calls setRandom on every child's clickHead, then counts the children with faceValue 1
	/// against all others. If either count equals childCount, the board would already be solved, so
	/// it rerolls by recursion. Example: four children showing 1,1,1,1 give cnt1 = 4 = childCount,
	/// so the board is randomized again.
	/// </summary>
	public void magRandomNgBaligtad(){
		
		for(int i=0;i<=containers[currentIndex].gameObj.transform.childCount-1;i++){
			containers[currentIndex].gameObj.transform.GetChild(i).GetComponent<clickHead>().setRandom();
		}
		bool isAllSame = false;
		int cnt1 = 0;
		int cnt2 = 0;
		for(int i=0;i<=containers[currentIndex].gameObj.transform.childCount-1;i++){
			if(containers[currentIndex].gameObj.transform.GetChild(i).GetComponent<clickHead>().faceValue == 1){
				cnt1++;
			}else{
				cnt2++;
			}
		}
		if(cnt1 == containers[currentIndex].gameObj.transform.childCount) isAllSame = true;
		if(cnt2 == containers[currentIndex].gameObj.transform.childCount) isAllSame = true;
		if(isAllSame){
			magRandomNgBaligtad();
			return;
		}
	}
	/// <summary>
	/// Uses the same all-equal test as magRandomNgBaligtad. Only a solved board changes state, but
	/// the score label is rewritten on every call.
	/// </summary>
	public void computeHeadsIfOk(){
		bool isOk = false;
		int cnt1 = 0;
		int cnt2 = 0;
		for(int i=0;i<=containers[currentIndex].gameObj.transform.childCount-1;i++){
			if(containers[currentIndex].gameObj.transform.GetChild(i).GetComponent<clickHead>().faceValue == 1){
				cnt1++;
			}else{
				cnt2++;
			}
		}
		if(cnt1 == containers[currentIndex].gameObj.transform.childCount) isOk = true;
		if(cnt2 == containers[currentIndex].gameObj.transform.childCount) isOk = true;
		if(isOk){
			containers[currentIndex].gameObj.SetActive(false);
			currentIndex ++;
		
			// A one-time detour: the index must reach a threshold drawn from randomInt(7,10), and
			// randomInt(1,3) must return 1. The index then moves by randomInt(1,2), forward unless
			// a second roll returns 1. Example: index 8, threshold 7, first roll 1, second roll 2,
			// step 1 → board 9.
			if(currentIndex >= lorravelTools.randomInt(7,10) && lorravelTools.randomInt(1,3) == 1 && isDoneTutubingKarayum == false ){
				if(lorravelTools.randomInt(1,3) != 1){
					currentIndex += lorravelTools.randomInt(1,2);
				}else{
					currentIndex -= lorravelTools.randomInt(1,2);
				}
				isDoneTutubingKarayum = true;
			}
			// At or past the last slot, the index jumps back to randomInt(10,12) and the sprites
			// are reshuffled. The values that call returns must therefore be valid indexes into
			// containers.
			if(currentIndex >= containers.Length-1){
				currentIndex = lorravelTools.randomInt(10,12);
				lorravelTools.RandomizeSpriteArray(facesSprite);
			}
			containers[currentIndex].gameObj.SetActive(true);
			if(kindFaceCNT >=4){
				kindFaceCNT =-2;
			}
			kindFaceCNT+=2;
			magRandomNgBaligtad();
			score++;
			// moduloCnt is only incremented at the end of this block, so the first clear sees 0
			// and gets the second.
			if(moduloCnt % 2 == 0){
				clock.add1Sec();
				// Switching plus1Sec off and then on re-activates it every time, so its animation
				// replays even when the previous one has not finished.
				plus1Sec.SetActive(false);
				plus1Sec.SetActive(true);
			}
	
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundSims,1,false);
			lorravelTools.setScaleXY(containers[currentIndex].gameObj  ,0,0);
			// Later boards use a shorter 0.33 "expo" pop-in, not the 1-second elastic one used at
			// start.
			lorravelTools.tweenScale(containers[currentIndex].gameObj  ,0.33f,containers[currentIndex].origScale.x,containers[currentIndex].origScale.y,0,"expo",true);
			moduloCnt ++;
		}
		ScreenManager.instance.ui_minigame1.gameScore.text = "SCORE "+score;
	}
	/// <summary>
	/// Only the first call in a run goes through. It stops all sounds, pops in the time-up banner,
	/// plays the buzzer and opens the results after 2 seconds.
	/// </summary>
	public void callTimesUp(){
		if(isCalledTimesUp == true) return;
		isCalledTimesUp = true;
		SoundSystem.instance.StopAllSounds();
		ScreenManager.instance.ui_minigame1.timesUp.SetActive(true);
		lorravelTools.setScaleXY(ScreenManager.instance.ui_minigame1.timesUp ,0,0);
		lorravelTools.tweenScale(ScreenManager.instance.ui_minigame1.timesUp  ,1,1.2f,1.2f,0,"elastic",true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.buzzerTimesUp,1,false);

		Invoke("showGameOver",2);
	}
	void showGameOver(){
		for(int i=0;i<=containers[currentIndex].gameObj.transform.childCount-1;i++){
			containers[currentIndex].gameObj.SetActive(false);
		}
		ScreenManager.instance.ui_minigame1.timesUp.SetActive(false);
		ScreenManager.instance.ui_minigame1.gameOver.SetActive(true);
		ScreenManager.instance.ui_minigame1.scoreText.text = "SCORE "+score;
		// The score is compared with the stored value, not with the bestScore field, and
		// PlayerPrefs is written only on a new high.
		if(score > PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigame1")){
			PlayerPrefs.SetInt(  Manager.instance.saveFileName + "_best_minigame1",score);
			bestScore = score;
		}
		if(score >= 3){
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundClapHands,1,false);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.crowdCheer,1,false);
		}
		ScreenManager.instance.ui_minigame1.bestText.text = "BEST IS "+bestScore;
		// The reward is 70% of the score, rounded down. Example: score 7 gives 4.9 → 4, and score
		// 1 gives 0.
		int noOfBawang = Mathf.FloorToInt(score * .7f);

		lorravelTools.setScaleXY(ScreenManager.instance.ui_minigame1.bonusBawang ,0,0);
		lorravelTools.tweenScale(ScreenManager.instance.ui_minigame1.bonusBawang  ,2,1,1  ,0.33f  ,"elastic",true);
		ScreenManager.instance.ui_minigame1.bonusBawangTxt.text ="+"+noOfBawang;
		GameVars.instance.addBawang(noOfBawang);
		// Before a continue has been used, an interstitial is shown. After one has been used, a
		// banner is shown instead.
		if(!isContinueUsed) GameVars.instance.showInterAds();
		else{
			GameVars.instance.adMob.showBannerAds();

		}
		// Both buttons are hidden first, so exactly one ends up active.
		buttonWithNoCon.SetActive(false);
		buttonWithContinue.SetActive(false);

		// The continue offer needs both an unused continue and a ready Unity Ads placement named
		// "minigameContinue".
		if(isContinueUsed == true || UnityEngine.Advertisements.Advertisement.IsReady("minigameContinue") == false){
			buttonWithNoCon.SetActive(true);
		}else{
			buttonWithContinue.SetActive(true);
		}
	}
	/// <summary>
	/// StartNowContinue zeroes the score, so the score is saved before the call and written back
	/// afterwards, together with the label. Music is restarted because callTimesUp stopped all
	/// sounds.
	/// </summary>
	public void continueWithAds(){
			ScreenManager.instance.ui_minigame1.gameOver.SetActive(false);
		int savedScore = score;
		isContinueUsed = true;
			StartNowContinue();
			playMusic();
		score = savedScore ;
		ScreenManager.instance.ui_minigame1.gameScore.text = "SCORE "+score;
		GameVars.instance.adMob.hideBannerAds();


	}
	void Update () {

	
	}
}
