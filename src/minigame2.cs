/*
 * Runs a timed jumping game around a GAF movie clip. Frame triggers call checkWhatGet and
 * backToIdle by name. button1 starts a one-space strike, and button2 moves the player 2 units
 * forward before striking. When frame 20 fires, checkWhatGet inspects every object tagged
 * "bawangMinigame" that reports being in the get area. A "kamatis" means a failed landing. Any
 * other value means a success: the plate is disabled, new plates spawn at the right edge, every
 * plate slides left, and succesGet scores. canPressNow blocks input until backToIdle runs.
 * Time-up, best score, reward and continue then follow the same pattern as the other timed
 * minigame.
 */
using UnityEngine;
using GAF.Core;

public class minigame2 : MonoBehaviour {
	public GAFMovieClip player;

	public static minigame2 instance;
	public int score;
	/// <summary>
	/// Written only by setApearanceBonusKamatis in this class.
	/// </summary>
	public string anoGenerateNext;

	public GameObject plus2Sec;
	public StopWatch clock;
	/// <summary>
	/// Cleared by button1 and button2 and set again only in backToIdle, so the player gets one jump
	/// per animation cycle.
	/// </summary>
	public bool canPressNow=true;
	public GameObject buttonWithContinue;
	public GameObject buttonWithNoCon;

	public AudioClip soundHindiBawang;

	/// <summary>
	/// Counts plate generations for the bonus cadence. generateNewPlato advances it only after a
	/// "kamatis" plate, while generate2NewPlato advances it on every call.
	/// </summary>
	public int bawangBonusModulo;


	public bool isAlreadChecked;
	/// <summary>
	/// Keeps two "kamatis" plates from being requested back to back.
	/// </summary>
	bool lastGenerateIsKamatis;

	public bool bawangMuna;
	public bool bgMove;
	/// <summary>
	/// Set to "jump1" or "jump2" by the buttons and read in checkWhatGet to choose a one-space or
	/// two-space advance.
	/// </summary>
	public string jumpKind;

	public int pindutCnt;

	bool isCalledTimesUp;

	public int bestScore;

	public bool isContinueUsed;
	void Start () {
		//---setFrameTriggerAnim(gObj,atFrameNo,stringEvent)
		player.setFrameTriggerAnim(gameObject,20,"checkWhatGet");
		// These later frames return the player to idle, which re-opens input.
		player.setFrameTriggerAnim(gameObject,39,"backToIdle");
		player.setFrameTriggerAnim(gameObject,113,"backToIdle");
		player.setFrameTriggerAnim(gameObject,114,"backToIdle");
		instance = FindObjectOfType(typeof(minigame2)) as minigame2;

	}
	/// <summary>
	/// The plates appear only after the 0.01-second Invoke, so they are not yet in place when this
	/// method returns. The default time is 25 seconds, and continueWithAds passes 10.
	/// </summary>
	public void startNow(int startTime=25){
		backToIdle();

		bawangBonusModulo = 0;
		bawangMuna = false ;
		isAlreadChecked = false;

		pindutCnt = 0 ;
		Invoke("generateBawangAtStart",0.01f);


		clock.StartTimer(startTime,0);

		canPressNow = true;
		score = 0;
		pindutCnt = 0;
		ScreenManager.instance.ui_minigame2.gameScore.text = "Score "+score;
		lastGenerateIsKamatis = false;

		bestScore = PlayerPrefs.GetInt( Manager.instance.saveFileName + "_best_minigame2");
	
		ScreenManager.instance.ui_minigame2.tapToStart.SetActive(false);
		backToIdle();
		isCalledTimesUp = false;
	}
	/// <summary>
	/// Switches the player to the looping "fly" animation and re-opens input. It is called from the
	/// frame triggers and twice from startNow.
	/// </summary>
	void backToIdle(){
		player.stop();
		player.gotoAnimationByName("fly",true);
		isAlreadChecked = false;

		canPressNow = true;
	}
	/// <summary>
	/// Every tagged plate is checked, but only those not reporting "notOnTheGetArea" count. A
	/// "kamatis" stops the player, and failedGet runs 0.01 seconds later. Any other result disables
	/// the plate. A "bonus" also adds 2 seconds and a point, and succesGet adds one more, so a
	/// bonus is worth 2.
	/// </summary>
	public void checkWhatGet(){
		GameObject[] plates = GameObject.FindGameObjectsWithTag("bawangMinigame");
		foreach(GameObject child in plates)
		{
			if(child.GetComponent<bawangObj>().checkKungAnoNakuwa() != "notOnTheGetArea"){
				if(child.GetComponent<bawangObj>().checkKungAnoNakuwa() == "kamatis"){
					player.stop();
					Invoke("failedGet",0.01f);
				
					if(jumpKind == "jump2"){
						
						// After a failed two-space jump, the player slides back by the 2 units
						// button2 moved it forward.
						lorravelTools.tweenPosition(player.gameObject ,0.2f,player.gameObject.transform.position.x-2,player.gameObject.transform.position.y,0,"exo",true,false,"none");
				
					}
				}else{
					player.stop();
					child.GetComponent<bawangObj>().disableNungKinuwa();
					// This check runs after disableNungKinuwa, so it reads the plate's answer
					// after the plate has been disabled.
					if(child.GetComponent<bawangObj>().checkKungAnoNakuwa() == "bonus"){
						add2Sec();
						score ++;
						SoundSystem.instance.playAudioClip(SoundSystem.instance.soundSims,1,false);
					}
					if(jumpKind == "jump2"){
						// A two-space advance spawns plates at x 13 and 15, slides the plates 4
						// units left and moves the player back 2, which returns it to its starting
						// x.
						generate2NewPlato();
						Invoke("moveToTheLeft2Space",0.01f);
						lorravelTools.tweenPosition(player.gameObject ,0.2f,player.gameObject.transform.position.x-2,player.gameObject.transform.position.y,0,"exo",true,false,"none");

					}else{
						

						
						// A one-space advance spawns one plate at x 13 and slides the plates 2
						// units left. The plates start 2 units apart, so each slide lines the next
						// plate up.
						generateNewPlato();
						Invoke("moveToTheLeft",0.01f);
					}
					Invoke("succesGet",0.01f);
				}
			}
		}
	}
	/// <summary>
	/// Spawns one plate at x=13. Kamatis is asked for when randomInt(1,difficulty) == 1: 1 in 2 at
	/// the start, always from score 5, and a weighted pick of 1, 2 or 3 from score 10 (bawangObj.chose
	/// may still make it bawang). The plate after a kamatis is always safe, and every sixth such
	/// safe plate is a bonus.
	/// </summary>
	public void generateNewPlato(){
		int difficulty = 2;
		if(score>=5) difficulty = 1;
		if(score>=10){
			int[] rndChoices ={1,1,1,1,2,2,3 };
			difficulty = rndChoices[lorravelTools.randomInt(0,rndChoices.Length -1)];
		}
		
		if(lastGenerateIsKamatis == true ){
			bawangBonusModulo ++;
			if(bawangBonusModulo %6 ==0){
				ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"bonus");
			}else{
				
				ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"bawang");
			}
			lastGenerateIsKamatis = false;
		}else{
			if(lorravelTools.randomInt(1,difficulty) == 1){
				ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"kamatis");
				lastGenerateIsKamatis = true;
			}else{
				ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"bawang");
			}
		}
	}
	/// <summary>
	/// Spawns two plates on each call, at x 13 and x 15, with every fourth call making the first
	/// one "bonus". Unlike generateNewPlato, a roll of 1 gives "bawang" for the first plate, while
	/// the second is "kamatis" on a roll of 1 unless the first plate was just made "kamatis".
	/// Example: with difficulty 1, every roll is 1, so a non-bonus call gives "bawang" at 13 and
	/// "kamatis" at 15.
	/// </summary>
	public void generate2NewPlato(){
		int difficulty = 2;
		if(score>=5) difficulty = 2;
		// From score 7, difficulty is drawn from five entries, three of which are 1.
		if(score>=7){
			
			int[] rndChoices ={1,1,1,2,3};
			difficulty = rndChoices[lorravelTools.randomInt(0,rndChoices.Length -1)];
		}
	
		bawangBonusModulo ++;
		
		if(bawangBonusModulo %4 ==0){
			ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"bonus");
		}else{
			
			if(lastGenerateIsKamatis == false){
				if(lorravelTools.randomInt(1,difficulty) == 1){
					ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"bawang");
					lastGenerateIsKamatis = false;
				}else{
					
					ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"kamatis");
					lastGenerateIsKamatis = true;
				}
			}else{
				ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(13,-2),1,true,"bawang");
				lastGenerateIsKamatis = false;
			}
			
		}
		if(lorravelTools.randomInt(1,difficulty) == 1 && lastGenerateIsKamatis == false){
			ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(15,-2),1,true,"kamatis");
			lastGenerateIsKamatis = true;
		}else{
			ObjectPool.instance.pullPlato("bawangMin",true,new Vector2(15,-2),1,true,"bawang");
			lastGenerateIsKamatis = false;
		}
	}
	/// <summary>
	/// Yields "kamatis" on its first call after bawangMuna is cleared (startNow clears it) and
	/// "bawang" on every later call.
	/// </summary>
	public void setApearanceBonusKamatis(){
		
		if(bawangMuna == true) {anoGenerateNext = "bawang"; return;}
		anoGenerateNext = "kamatis";
		bawangMuna = true;
	}
	/// <summary>
	/// Re-activates plus2Sec so its effect replays, then gives the clock two more seconds.
	/// </summary>
	public void add2Sec(){
		plus2Sec.SetActive(false);
		plus2Sec.SetActive(true);
		clock.add2Sec();
	}
	public void setBgMoveFalse(){
		bgMove = false;
	}
	/// <summary>
	/// Slides each tagged plate 4 units left over 0.55 seconds. bgMove stays true until
	/// setBgMoveFalse runs 0.33 seconds later, and that Invoke is scheduled once per plate.
	/// </summary>
	public void moveToTheLeft2Space(){
		GameObject[] plates = GameObject.FindGameObjectsWithTag("bawangMinigame");
		foreach(GameObject child in plates)
		{
			bgMove = true;
			lorravelTools.tweenPosition(child ,0.55f,child.transform.position.x-4,child.transform.position.y,0,"circ",true,false,"none");
			Invoke("setBgMoveFalse",0.33f);
		}
		removeGameObjectIfLagpasNa();
	}
	/// <summary>
	/// Same as moveToTheLeft2Space, but each plate moves 2 units in 0.33 seconds.
	/// </summary>
	public void moveToTheLeft(){
		GameObject[] plates = GameObject.FindGameObjectsWithTag("bawangMinigame");
		foreach(GameObject child in plates)
		{
			bgMove = true;
			lorravelTools.tweenPosition(child ,0.33f,child.transform.position.x-2,child.transform.position.y,0,"circ",true,false,"none");
			Invoke("setBgMoveFalse",0.33f);
		}
		removeGameObjectIfLagpasNa();
	}
	public void removeGameObjectIfLagpasNa(){
	}
	public void succesGet(){
	
		player.gotoAnimationByName("success",true);
		score ++;
		ScreenManager.instance.ui_minigame2.gameScore.text = "Score "+score;
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.successGet,1,false);
	}
	/// <summary>
	/// Plays the fail animation with two clips, then a third clip 0.3 seconds later. Input is not
	/// restored here; that happens only through backToIdle.
	/// </summary>
	public void failedGet(){
	
		player.gotoAnimationByName("fail",true);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.latigo,1,false);
		SoundSystem.instance.playAudioClip(soundHindiBawang,1,false);
		Invoke("soundWrongGet",0.3f);
	}
	void soundWrongGet(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongGetFloor,1,false);
	}
	/// <summary>
	/// Places 11 pooled plates at x = 2i − 9, that is −9, −7, … 11, spaced 2 units like the slides.
	/// Types are assigned 0.01 seconds later, after the plates can be found by tag.
	/// </summary>
	public void generateBawangAtStart(){
		for( int i=0;i<=10;i++){
			ObjectPool.instance.GetObjectForType("bawangMin",true,new Vector2(2*i-9,-2f),1,true);
		}
		Invoke("randomKamatisAtStart",0.01f);
	}
	void randomKamatisAtStart(){
		// rndPos is always 4, so the fifth plate counted at x >= 1 is always asked to be kamatis, with
		// the plate at rndIndex (1 or 2). The order follows what FindGameObjectsWithTag returns.
		int rndIndex = lorravelTools.randomInt(1,2);
		int rndPos = lorravelTools.randomInt(4,4);
		int count =0 ;
		GameObject[] plates = GameObject.FindGameObjectsWithTag("bawangMinigame");
		foreach(GameObject child in plates)
		{
			if(child.transform.position.x>=1){
				if(rndIndex == count || rndPos == count){
					child.GetComponent<bawangObj>().chose("kamatis");
				}else{
					child.GetComponent<bawangObj>().chose("bawang");
				}
				count++;
			}
		}
	}
	/// <summary>
	/// Plays the strike on the spot. The frame triggers then drive the check and the return to
	/// idle.
	/// </summary>
	public void button1(){
		
		if(canPressNow==false) return;
		canPressNow = false;
		player.stop();
		player.gotoAnimationByName("strike",false);
			jumpKind = "jump1";
		
			SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.strike,1,false);

	}
	/// <summary>
	/// Moves the player 2 units forward over 0.1 seconds and starts the strike 0.12 seconds later,
	/// after the move has finished.
	/// </summary>
	public void button2(){
		
		if(canPressNow==false) return;
		canPressNow = false;
			lorravelTools.tweenPosition(player.gameObject ,0.1f,player.gameObject.transform.position.x+2,player.gameObject.transform.position.y,0,"exo",true,false,"none");

		Invoke("gotoAnimationStrike",0.12f);
			jumpKind = "jump2";
			SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.strike,1,false);

	}
	void gotoAnimationStrike(){
		player.stop();
		player.gotoAnimationByName("strike",false);
	}
	/// <summary>
	/// Only the first call in a run goes through. It stops all sounds, pops in the time-up banner,
	/// plays the buzzer and shows the results after 2 seconds.
	/// </summary>
	public void callTimesUp(){
		if(isCalledTimesUp == true) return;
		isCalledTimesUp = true;
		SoundSystem.instance.StopAllSounds();
		ScreenManager.instance.ui_minigame2.timesUp.SetActive(true);
		lorravelTools.setScaleXY(ScreenManager.instance.ui_minigame2.timesUp ,0,0);
		lorravelTools.tweenScale(ScreenManager.instance.ui_minigame2.timesUp  ,1,1.2f,1.2f,0,"elastic",true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.buzzerTimesUp,1,false);

		Invoke("showGameOver",2);
	}
	void showGameOver(){
		
		// Returns every tagged plate to the pool before the results panel appears.
		ObjectPool.instance.poolGroupObjectsByName("bawangMinigame");
		
		
		
		ScreenManager.instance.ui_minigame2.timesUp.SetActive(false);
		ScreenManager.instance.ui_minigame2.gameOver.SetActive(true);
		ScreenManager.instance.ui_minigame2.scoreText.text = "SCORE "+score;
		if(score > PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigame2")){
			PlayerPrefs.SetInt(  Manager.instance.saveFileName + "_best_minigame2",score);
			bestScore = score;
		}
		ScreenManager.instance.ui_minigame2.bestText.text = "BEST IS "+ bestScore;
		// The reward is half the score, rounded down. Example: score 9 gives 4.
		int noOfBawang = Mathf.FloorToInt(score * .5f);
		
		lorravelTools.setScaleXY(ScreenManager.instance.ui_minigame2.bonusBawang ,0,0);
		lorravelTools.tweenScale(ScreenManager.instance.ui_minigame2.bonusBawang  ,2,1,1  ,0.33f  ,"elastic",true);
		ScreenManager.instance.ui_minigame2.bonusBawangTxt.text ="+"+noOfBawang;
		GameVars.instance.addBawang(noOfBawang);
		if(!isContinueUsed) GameVars.instance.showInterAds();
		else{
			GameVars.instance.adMob.showBannerAds();
			
		}
		if(score >= 3){
			SoundSystem.instance.playAudioClip(SoundSystem.instance.soundClapHands,1,false);
			SoundSystem.instance.playAudioClip(SoundSystem.instance.crowdCheer,1,false);
		}
		buttonWithNoCon.SetActive(false);
		buttonWithContinue.SetActive(false);
		
		if(isContinueUsed == true || UnityEngine.Advertisements.Advertisement.IsReady("minigameContinue") == false){
			buttonWithNoCon.SetActive(true);
		}else{
			buttonWithContinue.SetActive(true);
		}
	}
	/// <summary>
	/// startNow(10) zeroes the score, so the score is saved before the call and restored
	/// afterwards. The continue run gets 10 seconds, and music is restarted after callTimesUp
	/// stopped it.
	/// </summary>
	public void continueWithAds(){
	
		ScreenManager.instance.ui_minigame2.gameOver.SetActive(false);
		int savedScore = score;
		isContinueUsed = true;
		startNow(10);
		SoundSystem.instance.playMinigame();
		score = savedScore ;
		ScreenManager.instance.ui_minigame2.gameScore.text = "SCORE "+score;
		GameVars.instance.adMob.hideBannerAds();
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
