/*
 * Runs a flappy-style game. Each FixedUpdate subtracts yAcc from yVel and moves the hero by yVel ×
 * multiplyier, keeping y between −4 and 5. tapFly sets yVel to yVelOrig. OnEnable calls restart,
 * which clears the rings and puts the hero back at its start. startNow calls reset, which begins
 * play and starts spawning pooled "flappyRing" objects. callDedo swaps the hero for physics pieces
 * and shows the results 1.5 seconds later. Those results save the best score, grant a reward, and
 * run an ad cadence that uses a static counter.
 */
using UnityEngine;

public class minigameFlappy : MonoBehaviour {
	public  static minigameFlappy instance = null;
	/// <summary>
	/// Starts out true, so FixedUpdate and genRing do nothing until reset clears it.
	/// </summary>
	public bool isPaused = true;
	public GameObject hero;
	public UnityEngine.UI.Text bestTxtMainMenu;
	public float yAcc;
	public float yVelOrig;
	public float multiplyier;
	float yVel;
	/// <summary>
	/// Once set by callDedo, this blocks tapFly until reset clears it.
	/// </summary>
	public bool deadsNa;
	public bool naHitungTop;
	public bool naHitungBottom;
	public GameObject head;
	public GameObject headDead;
	public GameObject heroGmObj;
	public GameObject physicsHero;
	public GameObject physicsWing1;
	public GameObject physicsWing2;
	/// <summary>
	/// These points mark where the head and wings are placed when they turn into physics pieces at
	/// death.
	/// </summary>
	public GameObject pntHead; 
	public GameObject pntWing1; 
	public GameObject pntWing2; 
	public int score;
	
	public bool isHitRingSide;

	public AudioClip soundFlapWing;
	public AudioClip soundPoints;
	public AudioClip soundHit;

	public AudioClip sound_sakenAngBawangNayan;
	
	public int tunnelCount;
	/// <summary>
	/// Static, so the count survives across instances and drives the ad cadence for the whole
	/// session.
	/// </summary>
	public static int flappyGameOverCount;
	/// <summary>
	/// The interval is read only when reset calls InvokeRepeating, so changing it mid-run has no
	/// effect until the next reset.
	/// </summary>
	public float wallGenRep = 1.77f;
	public GameObject dila;
	public int bestScore;
	/// <summary>
	/// Counts addPoint calls since reset; every tenth one adds a bonus point.
	/// </summary>
	public int tempScoreForCounter;

	void Start () {

		instance = FindObjectOfType(typeof(minigameFlappy)) as minigameFlappy;
		bestScore = PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigameFlappy");

	
	}
	public void startNow(){
 
		SoundSystem.instance.StopAllSounds();

		ScreenManager.instance.ui_minigameFlappy.tapToStart.SetActive(false);
		reset();

	}
	public void OnEnable(){
		restart();
	}
	public void restart(){
		// Cancelling genRing stops a spawner left over from the previous run. The physics pieces
		// are hidden, and the live hero returns to (−7.5, 0).
		ObjectPool.instance.PoolAllObjectByName("flappyRing");
		CancelInvoke("genRing");
		physicsHero.SetActive(false);
		physicsWing1.SetActive(false);
		physicsWing2.SetActive(false);
		
		tunnelCount = 0 ;
		heroGmObj.SetActive(true);
		ScreenManager.instance.ui_minigameFlappy.gameScore.text= "";
		
		lorravelTools.setGameObjectXY(hero,-7.5f,0,false);
		SoundSystem.instance.StopAllSounds();
		bestScore = PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigameFlappy");
		if(bestScore > 0){
			bestTxtMainMenu.text = "BEST "+bestScore;
		}else{
			bestTxtMainMenu.text = "";
		}
		lorravelTools.setScaleY(dila,0.31f);
		GameVars.instance.adMob.hideBannerAds();
	}
	/// <summary>
	/// The first ring spawns after 0.33 seconds and then every wallGenRep seconds. tapFly gives the
	/// opening upward push.
	/// </summary>
	public void reset(){
	
		isPaused = false;
		deadsNa = false;
		naHitungTop = false;
		naHitungBottom = false;
		score = 0;
		ScreenManager.instance.ui_minigameFlappy.gameScore.text = "";
		flappyHero.instance.resetDila();
		isHitRingSide = false;
		tempScoreForCounter = 0;
		InvokeRepeating("genRing",0.33f,wallGenRep);
		tapFly();
		print("minigame flappy restart...");
	
	}
	public void genRing(){
		if(isPaused) return;
		// Each ring spawns at x 9.84, with a random y between −2.5 and 1.85.
		ObjectPool.instance.GetObjectForType("flappyRing",true,new Vector2(9.84f,lorravelTools.randomDecimal(-2.5f,1.85f)), 1,true);
		tunnelCount ++;
	}
	/// <summary>
	/// Pausing stops both the gravity integration and the ring spawns. The live hero is swapped for
	/// the head and wing pieces, placed at the pnt points, whose OnEnable methods push them.
	/// </summary>
	public void callDedo(){
		isPaused = true;
		deadsNa = true;
		heroGmObj.SetActive(false);
		physicsHero.SetActive(true);
		physicsWing1.SetActive(true);
		physicsWing2.SetActive(true);
		
		lorravelTools.setGameObjectXY(physicsHero.gameObject,pntHead.transform.position.x,pntHead.transform.position.y,false);
		lorravelTools.setGameObjectXY(physicsWing1.gameObject,pntWing1.transform.position.x,pntWing1.transform.position.y,false);
		lorravelTools.setGameObjectXY(physicsWing2.gameObject,pntWing2.transform.position.x,pntWing2.transform.position.y,false);
		
		SoundSystem.instance.playAudioClip(soundHit,1,false);
		Invoke("callGameOVer",1.5f);
		ScreenManager.instance.ui_minigameFlappy.gameScore.text= "";
		
		
	}
	public void callGameOVer(){
		ScreenManager.instance.ui_minigameFlappy.gameOver.SetActive(true);
		ScreenManager.instance.ui_minigameFlappy.scoreText.text= ""+score;
		if(score > PlayerPrefs.GetInt(  Manager.instance.saveFileName + "_best_minigameFlappy")){
			PlayerPrefs.SetInt(  Manager.instance.saveFileName + "_best_minigameFlappy",score);
			bestScore = score;
		}
		ScreenManager.instance.ui_minigameFlappy.bestText.text = "BEST "+ bestScore;
		// The reward is half the score, rounded down. Example: 7 gives 3.
		int noOfBawang = Mathf.FloorToInt(score *.5f);
		ScreenManager.instance.ui_minigameFlappy.bonusBawangTxt.text ="+"+noOfBawang;
		GameVars.instance.addBawang(noOfBawang);

		lorravelTools.setScaleXY(ScreenManager.instance.ui_minigameFlappy.bonusBawang ,0,0);
		lorravelTools.tweenScale(ScreenManager.instance.ui_minigameFlappy.bonusBawang  ,2,1,1  ,0.33f  ,"elastic",true);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangaTawa,1,false);
		flappyGameOverCount ++;

		GameVars.instance.adMob.showBannerAds();
		// Interstitials are requested on game-overs 4, 7, 10 … and shown on 2, 5, 8 …. On
		// game-over 1, (1−1)%3 is 0, but the != 1 test skips it, and C# gives (1−2)%3 = −1.
		if((flappyGameOverCount - 1)%3 == 0 && flappyGameOverCount != 1){
			GameVars.instance.adMob.requestInterAds();
		}
		if((flappyGameOverCount - 2)%3 == 0){
			print("show inter ads flappy..");
			GameVars.instance.adMob.showInterAds();
			GameVars.instance.adMob.hideBannerAds();
		}
	}
	/// <summary>
	/// Sets the velocity outright instead of adding to it, so every flap gives the same rise no
	/// matter how fast the hero was falling.
	/// </summary>
	public void tapFly(){
		if(deadsNa) return;
		yVel = yVelOrig;
		flappyHero.instance.flapWing();
		SoundSystem.instance.playAudioClip(soundFlapWing,1,false);
			
	}
	/// <summary>
	/// Every tenth point also adds a bonus point, so ten rings give a score of 11.
	/// </summary>
	public void addPoint(){
		score ++;
		SoundSystem.instance.playAudioClip(soundPoints,1,false);
		flappyHero.instance.habaDila();
	
		tempScoreForCounter++;
		if(tempScoreForCounter%10 == 0){
			score ++;
			SoundSystem.instance.playAudioClip(sound_sakenAngBawangNayan,1,false);
		}
		ScreenManager.instance.ui_minigameFlappy.gameScore.text= ""+score;
	}
	void FixedUpdate () {
		if(isPaused) return;
		yVel -= yAcc;
		lorravelTools.moveGameObjectY(hero,yVel * multiplyier);
		// Hitting the top or bottom clamps the position and zeroes the velocity, so the hero sits
		// at the edge; these edges do not end the game.
		if(hero.transform.position.y >= 5){
			lorravelTools.setGameObjectY(hero,5,true);
			yVel = 0;
		}
		if(hero.transform.position.y <= -4){
			lorravelTools.setGameObjectY(hero,-4,true);
			yVel = 0;
		}
		
	}
}
