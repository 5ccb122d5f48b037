/*
 * Drives the game's menus and the moves between them. Start restores the saved names, round count,
 * background unlocks and launch count from PlayerPrefs, and the player then goes from the main
 * menu through mode selection and a VS screen into gameplay, and back by way of the win, game-over
 * or main-menu screens. Most timing uses Invoke and InvokeRepeating with method names, so delays
 * chain the screens together and CancelInvoke calls stop pending steps when the flow changes.
 * MODE_SELECTED, set by the select-mode handlers, decides which VS screen initVsScreen shows and
 * how INITIALIZE_START labels player 2. Shared state lives on singletons such as GameVars,
 * ScreenManager, SoundSystem, HeroSelection and MultiplayerAi, which this class reads and writes.
 */
using UnityEngine;
using UnityEngine.UI;
using GAF.Core;
using GAF;
using GAF.Assets;
using GAF.Events;

public class Manager : MonoBehaviour {
	
	public Text version;
	/// <summary>
	/// Placement choice for the banner ad, exposed in the inspector. It is not read anywhere in
	/// this class.
	/// </summary>
	public enum BannerAdPlacement{top,bottom}
	public BannerAdPlacement bannerAdView=BannerAdPlacement.top;
	[System.Serializable]
	public class GAMELINK
	{
		/// <summary>
		/// Store page links. gotoAppSite opens appStore when IS_IOS is set and googlePlay
		/// otherwise.
		/// </summary>
		public string appStore;
		public string googlePlay;
	}
	public GAMELINK gameLink;
	/// <summary>
	/// Prefix or suffix for every PlayerPrefs key this class uses. Changing it makes all earlier
	/// saved data unreachable, because each key is built from it.
	/// </summary>
	public string saveFileName="save_lorravel";
	
	public bool IS_IOS;
	public bool IS_IPAD;
	public bool IS_UNITY_EDITOR=false;
	
	/// <summary>
	/// Launch counter, loaded and incremented in Start. A value of 3 or less triggers the comic
	/// intro, and goToMainMenu checks for a value of exactly 2 before the rate-us prompt.
	/// </summary>
	public int gameplayTimes=0;
	
	
	/// <summary>
	/// Holds "yes" until checkIfFirstTry finds the saved flag set to "no". This is a string, not a
	/// bool, so comparisons must match the exact text.
	/// </summary>
	public string isFirstTry="yes";
	
	public string PLAYER_1_NAME;
	public string PLAYER_2_NAME;
	
	public Text enterNamePlayer1Text;
	public Text enterNamePlayer2Text;
	public GameObject player1EnterNameScreen;
	public GameObject player2EnterNameScreen;
	
	public GameObject tapToStartGmObj;
	public GameObject bawangShopScreen;
	
	public GAF.Core.GAFMovieClip mainMenuManangal;
	
	/// <summary>
	/// Set in Start with FindObjectOfType. Several methods read fields through instance rather than
	/// this, so those reads see whichever Manager FindObjectOfType returned.
	/// </summary>
	public static Manager instance=null;
	/// <summary>
	/// When the saved no-ads flag equals 1, Start turns this off.
	/// </summary>
	public bool GAME_HAS_ADS=true; // SET TO FALSE FOR COMPLETE VERIsON
	
	public Text inGame_player1Text,inGame_player2Text;
	public string chosenMatchName;
	
	public GameObject inGameRankFlag;
	
	[System.Serializable]
	public class DataStats
	{
		public float match=0;
		public int match2Player=0;
		public float lose=0;
		public int winstreak=0;
		public float wins=0;
		public int bawangEarned=0;
		public int besCompLevel=0;
		
		public Text txtMatch;
		public Text txtWinrate;
		public Text txtWinStreak;
		public Text txt2Playermatch;
		public Text txtBawangEarned;
		public Text player1Name;
		public Text txtBesCompLevel;
		public GameObject[] heroes;
		
	}
	public DataStats dataStats;
	
	//findAMatch
	public Text findAMatchEntranceTxt;
	public string MODE_SELECTED=string.Empty;
	
	/// <summary>
	/// Prize for a found match. showVsMatchScreen overwrites it from the win streak before each
	/// search, so the inspector value only matters until the first match.
	/// </summary>
	public int findAMatchReward=5;
	/// <summary>
	/// Recomputed in animateSelectMode from the win streak. selectModeFindAMatch compares it
	/// against TOTAL_BAWANG and deducts it.
	/// </summary>
	public int findAMatchEntranceFee;
	
	public GameObject noNetwork;
	
	/// <summary>
	/// Length in seconds of the fake opponent search, rolled in initVsScreen. It times both the
	/// search reveal (75% of it) and the game start (it plus 2 s).
	/// </summary>
	private float matchSecToStop=0.0f;
	
	
	public GameObject selectModeScreen;
	public GameObject containerNewMode;
	public GameObject[] selectModebuttons;
	public GameObject buttonFindMatchNoInternet;
	
	public GameObject findmatchRewardButton;
	/// <summary>
	/// Set once the select-mode slide-in has played. It is never reset or saved, so the animation
	/// runs only on the first animateSelectMode call per session.
	/// </summary>
	bool napindotNaAngBonjoyng=false;
	
	public Text gameSettingsRoundText;
	
	//bg select
	public GameObject arrowTutorialMainMenu;
	/// <summary>
	/// One entry per background. Start and showBgSelectScreen touch indexes 1 and up only, so entry
	/// 0 keeps whatever lock state the inspector gives it.
	/// </summary>
	public BG_SETTINGS[] bgSettings;
	[System.Serializable]
	public class BG_SETTINGS
	{
		public Text price;
		public bool isLock;
		public GameObject lockScreen;
	}
	/// <summary>
	/// Container x offset for each background. The three values limit bgCnt to 0..2 in bgScreenNext
	/// and bgScreenPrev, and SELECTED_INDEX indexes this array too.
	/// </summary>
	private float[] bgPosX={0f,-846.39f,-1694.67f};
	
	public GameObject bgContainer;
	/// <summary>
	/// Index of the background currently shown in the picker. selectBG also uses it to decide which
	/// entry to buy or pick.
	/// </summary>
	public int bgCnt=0;
	
	//vs2player screens
	[System.Serializable]
	public class VSscreen2Player
	{
		public Text player1NameTxt;
		public Text player2NameTxt;
		public GameObject box1,box2,vsGmObj;
		public GameObject[] heroPL1;
		public GameObject[] heroPL2;
	}
	public VSscreen2Player vs2playerScreen;
	public int matchHeroSelectedIndex;//chosen manangala for match mode
	
	
	[System.Serializable]
	public class VSMatch
	{
		public Text player1NameTxt;
		public Text player2NameTxt;
		public GameObject searching;
		public Text enemyWinrate;
		public Text playerWinrate;
		public GameObject box1,box2,vsGmObj,enemyFlag;
		public GameObject[] profileImge;
		public GameObject[] chosenHero;
		
		public GameObject prizeContainer;
		public Text prizeTxt;
		public GameObject[] PL1bawang;
		public GameObject[] PL2bawang;
		public GameObject pointPrize;
		public GameObject pntPL1;
		public GameObject pntPL2;
		
	}
	public VSMatch vsMatchScreen;
	/// <summary>
	/// Number of addNumMatchPrize calls since the last prize reveal. stopAndShowFindMatch resets it
	/// to 0.
	/// </summary>
	int prizeMatchCnt=0;
	
	[System.Serializable]
	public class VSComp2Player
	{
		public Text reactionTym;
		public Text lightningChance;
		public Text mistakeChance;
		public Text player1NameTxt;
		public Text player2NameTxt;
		public GameObject box1;
		public GameObject box2;
		public GameObject vsGmObj;
		public GameObject[] chosenHero;
		public GameObject[] compHero;
	}
	public VSComp2Player vsCompScreen;
	
	public bool isOnVsMatchScreen=false;
	
	[System.Serializable]
	public class WinScreen2PL
	{
		public GameObject nameTxt;
		public GameObject winTxt;
		public GameObject hero;
		public GameObject button2player;
		public GameObject buttonMatch;
		public GameObject buttonComp;
		public GameObject[] heroes;
		
		public Text winnerName;
		public Text winstreak;
	}
	public WinScreen2PL winScreenUI;
	
	/// <summary>
	/// Static counter. It is read here for the rate-us prompt and for how often the win-streak
	/// label shows, but this class never changes it.
	/// </summary>
	public static int gameOverCount=0;
	
	[System.Serializable]
	public class GameOverProperties
	{
		public GameObject[] heroes;
		public GameObject gameOverText;
		public GameObject jarBawangPnt;
		public Text comLevelGm;
		public Text jarBawangValue;
	}
	
	public GameOverProperties gameOverProperties;
	
	public GameObject noEntraceFeeScreen;
	public Text noEntranceFee;

	public Text bawangValTxt;
	
	public int currentMiniGameGoing=0;
	/// <summary>
	/// Unity entry point. It restores saved data, schedules the first-try check and the saved-round
	/// check for 0.1 s later, then starts either the comic intro or the main-menu title depending
	/// on the launch count.
	/// </summary>
	void Start(){

		instance=FindObjectOfType(typeof(Manager)) as Manager;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first launch leaves gameplayTimes
		// at 0. The next line raises it to 1, and that value is saved back.
		if(PlayerPrefs.GetInt(saveFileName+"game_play_count")!=0) gameplayTimes=PlayerPrefs.GetInt(saveFileName+"game_play_count");
		gameplayTimes++;
		PlayerPrefs.SetInt(saveFileName+"game_play_count",gameplayTimes);
		
		// A stored 1 means the no-ads purchase was saved, so ads stay off for the whole session.
		if(PlayerPrefs.GetInt("SAVE_DATA_NO_ADS"+saveFileName)==1) GAME_HAS_ADS=false;
		
		// Runs after instance is assigned above, because PLATFORM_CHECK reads instance.IS_IOS.
		PLATFORM_CHECK();
		
		// The string must match the method name exactly. Renaming the method breaks this delayed
		// call without a compile error, and the same holds for every Invoke in this class.
		Invoke("checkIfFirstTry",0.1f);
		
		// The screen does not dim during play.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		
		// GetString returns an empty string for a missing key, so a fresh install gets the
		// placeholder name. Selecting a mode later compares against that placeholder to force name
		// entry.
		if(PlayerPrefs.GetString(saveFileName+"player1_save_name")==string.Empty)
		{
			PLAYER_1_NAME="PLAYER1 NAME";
			PlayerPrefs.SetString(saveFileName+"player1_save_name",PLAYER_1_NAME);
		}else{
			PLAYER_1_NAME=PlayerPrefs.GetString(saveFileName+"player1_save_name");
		}
		
		if(PlayerPrefs.GetString(saveFileName+"player2_save_name")==string.Empty)
		{
			PLAYER_2_NAME="PLAYER2 NAME";
			PlayerPrefs.SetString(saveFileName+"player2_save_name",PLAYER_2_NAME);
		}else{
			PLAYER_2_NAME=PlayerPrefs.GetString(saveFileName+"player2_save_name");
		}
		
		//bg items
		for (int i = 1; i <= bgSettings.Length-1; i++) {
			
			// Each background index i has its own bg_item_i key, and 1 means bought. Any other
			// stored value, including a missing key, leaves the background locked.
			if(PlayerPrefs.GetInt(saveFileName+"bg_item_"+i)==1)
			{
				bgSettings[i].isLock=false;
			}else{
				bgSettings[i].isLock=true;
			}
		}
		
		//load manangal intro
		mainMenuManangal.setFrameTriggerAnim(gameObject,69,"playMananagalLoop");
		Invoke("checkRoundSaved",0.1f);
		
		
		// The first three launches (1, 2, 3) show the comic intro behind a black fade. From the
		// fourth launch on, the title appears directly after the same 2.33 s delay, with the laugh
		// sound repeating every 17 s.
		if(gameplayTimes<=3) 
		{
			ScreenManager.instance.fadeBlack.gameObject.SetActive(true);
			Invoke ("start_comic_intro",2.33f);
		}else{
			Invoke("showMananangalOnMainMenu",2.33f);
			InvokeRepeating("playMananagalTawa",3.5f,17f);
			Invoke("playLangaw",1f);
		}
		
		version.text="v:"+Application.version;
	}
	
	/// <summary>
	/// Plays the fly sound once at full volume.
	/// </summary>
	public void playLangaw(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.langaw,1,false);
	}
	
	/// <summary>
	/// Called every 17 s by InvokeRepeating. It stays silent while NOT_ON_MAIN_MENU is set, so the
	/// laugh only plays on the main menu, and the repeat itself is never cancelled here.
	/// </summary>
	public void playMananagalTawa(){
		if(GameVars.instance.NOT_ON_MAIN_MENU) return;
		SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangaTawa,0.7f,false);
	}
	
	
	/// <summary>
	/// Plays the comic intro. The title appears at 10 s, the comic hides with a fade at 8 s, the
	/// fly sound plays at 8 s and the repeating laugh starts at 12 s.
	/// </summary>
	public void start_comic_intro(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundComicIntro,1,false);
		ScreenManager.instance.FADE_OUT_BLACK(1.25f);
		
		ScreenManager.instance.ui_comicIntro.SetActive(true);
		Invoke("showMananangalOnMainMenu",10);
		Invoke("fadeBlackOnIntro",8f);
		
		InvokeRepeating("playMananagalTawa",12f,17f);
		Invoke("playLangaw",8f);
	}
	
	/// <summary>
	/// Hides the comic panel and fades the black overlay out over 1.2 s, ahead of the title
	/// transition scheduled for 10 s.
	/// </summary>
	void fadeBlackOnIntro(){
		ScreenManager.instance.ui_comicIntro.SetActive(false);
		ScreenManager.instance.FADE_OUT_BLACK(1.2f);
		
	}
	
	/// <summary>
	/// Zero means no round count was ever saved, so GameVars keeps its own default. Saved values
	/// come only from the settings buttons, which keep the count within 2..5.
	/// </summary>
	void checkRoundSaved(){
		
		if(PlayerPrefs.GetInt(saveFileName+"match_round")!=0)
		{
			GameVars.instance.HOW_MANY_ROUNDS=PlayerPrefs.GetInt(saveFileName+"match_round");
			print(GameVars.instance.HOW_MANY_ROUNDS+"zzz");
		}
		
		
	}
	
	/// <summary>
	/// Runs 0.1 s after Start. The saved flag is written as "no" on the first run, so every later
	/// launch reads it back and isFirstTry becomes "no". The saved background index is restored,
	/// and ads are requested on every launch.
	/// </summary>
	public void checkIfFirstTry(){
		
		if(PlayerPrefs.GetString("isFirstTry"+saveFileName)=="no")
		{
			instance.isFirstTry="no";
		}
		
		if(instance.isFirstTry=="yes"){
			PlayerPrefs.SetString("isFirstTry"+saveFileName,"no");
		}
		
		// The same saved index drives both the appearance controller and the picker position in
		// bgCnt, so the picker opens on the active background.
		AppearanceControl.instance.SELECTED_INDEX=PlayerPrefs.GetInt(saveFileName+"bg_saved");
		bgCnt=AppearanceControl.instance.SELECTED_INDEX;
		
		
		// Only on the very first launch, player 2's hero is set to a starting choice by
		// HeroSelection.
		if(instance.isFirstTry=="yes") {
			
			HeroSelection.instance.putPlayer2ManangalToAlice();
			
		}
		
		GameVars.instance.adMob.RequestBanner();
		GameVars.instance.adMob.requestInterAds();
	}
	
	/// <summary>
	/// Clears IS_IOS before the iPad test reads instance.IS_IOS.
	/// </summary>
	public void PLATFORM_CHECK(){
		IS_IOS=false;
		if(instance.IS_IOS && SystemInfo.deviceModel.Contains("iPad"))
		{
			IS_IPAD=true;
		}
		
	}
	
	
	/// <summary>
	/// Target of the frame trigger set in Start. It shows the tap-to-start prompt, loops the title
	/// animation and starts the menu music.
	/// </summary>
	void playMananagalLoop(){
		tapToStartGmObj.SetActive(true);
		mainMenuManangal.gotoAnimationByName("title loop",true);
		SoundSystem.instance.playMainMenuMusic();
		
		
	}

	
	/// <summary>
	/// Hides the loading screen and plays the title transition, with the entrance sound delayed
	/// 0.12 s to line up with it.
	/// </summary>
	public void showMananangalOnMainMenu(){
		ScreenManager.instance.ui_loadingScreen.SetActive(false);
		mainMenuManangal.gotoAnimationByName("transition",true);
		Invoke("playEntranceSound",0.12f);
		
	}
	public void playEntranceSound(){
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.mainMenuEntrance,1,false);
		
	}
	
	
	/// <summary>
	/// Each mode handler first sends a player still using the default name, in either casing, to
	/// the name-entry screen, and then returns without starting.
	/// </summary>
	public void selectModeVsComputer(){
		
		if(PLAYER_1_NAME=="PLAYER1 NAME" || PLAYER_1_NAME=="player1 name")
		{
			showEnterNamePlayer1Screen();
			return;
		}
		
		closeSelectMode();
		
		MODE_SELECTED="computer";
		GameVars.instance.isCompMode=true;
		GameVars.instance.isFindAMatchMode=false;
		START_GAME();
	}
	
	public void selectModeVs2Player(){
		
		if(PLAYER_1_NAME=="PLAYER1 NAME" || PLAYER_1_NAME=="player1 name")
		{
			showEnterNamePlayer1Screen();
			return;
		}
		
		closeSelectMode();
		GameVars.instance.isCompMode=false;
		GameVars.instance.isFindAMatchMode=false;
		MODE_SELECTED="2player";
		START_GAME();
	}
	
	/// <summary>
	/// Checks run in this order: internet first, then the name, then the fee. The fee is deducted
	/// only after all three pass, and before the opponent search begins.
	/// </summary>
	public void selectModeFindAMatch(){
		
		if(!lorravelTools.checkInternet())
		{
			noNetwork.SetActive(true);
			return;
		}
		
		if(PLAYER_1_NAME=="PLAYER1 NAME" || PLAYER_1_NAME=="player1 name")
		{
			showEnterNamePlayer1Screen();
			return;
		}
		
		if(GameVars.instance.TOTAL_BAWANG<findAMatchEntranceFee)
		{
			showNoEntranceFee();
			return;
		}
		
		closeSelectMode();
		
		
		GameVars.instance.minusBawang(findAMatchEntranceFee);
		
		GameVars.instance.isCompMode=false;
		GameVars.instance.isFindAMatchMode=true;
		MODE_SELECTED="match";
		START_GAME();
	}
	
	/// <summary>
	/// Common start sequence. The exit animation plays, the screen fades to black at 0.72 s and
	/// initVsScreen runs at 1.2 s, after the fade has begun. The computer opponent is reset on
	/// every start, not only in computer mode.
	/// </summary>
	public void START_GAME(){
		
		closeSelectMode();
		
		inGameRankFlag.SetActive(false);
		
		mainMenuManangal.gotoAnimationByName("exit",false);
		tapToStartGmObj.SetActive(false);
		
		Invoke("fadeToBlackMainMenu",0.72f);
		Invoke ("initVsScreen",1.2f);
		
		Computer.instance.resetVal();
		
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundPakpak,1,false);
	}
	
	/// <summary>
	/// Shows the VS screen for MODE_SELECTED and schedules INITIALIZE_START: after 3.3 s for two
	/// players, after 5.5 s for the computer, and after matchSecToStop plus 2 s for a match. An
	/// unknown mode shows no VS screen and schedules no start. continueCompMode also calls this
	/// directly.
	/// </summary>
	void initVsScreen(){
		
		
		hideMainMenu();
		
		ScreenManager.instance.FADE_OUT_BLACK(0.15f);
		
		GameVars.instance.reset();
		
		switch(MODE_SELECTED){
			case "2player":
			
			showVsScreen2Player();
			Invoke("INITIALIZE_START",3.3f);
			
			break;
			case "computer":
			
			showVsScreenComputer();
			Invoke("INITIALIZE_START",5.5f);
			
			break;
			case "match":
			
			
			// Later rolls override earlier ones. When randomInt(1,20) gives 1, the 33 to 45 s
			// range wins even if the 15 to 20 s roll also hit. Example: a roll of 8 s reveals the
			// opponent at 6 s and starts the game at 10 s.
			matchSecToStop=lorravelTools.randomDecimal(4.0f,12.0f);
			if(lorravelTools.randomInt(1,10)==1) matchSecToStop=lorravelTools.randomDecimal(15.0f,20.0f);
			if(lorravelTools.randomInt(1,20)==1) matchSecToStop=lorravelTools.randomDecimal(33.0f,45.0f);
			
			showVsMatchScreen();
			// Polls connectivity every 0.33 s while the fake search runs. stopAndShowFindMatch,
			// INITIALIZE_START and MATCH_GAME_DISCONNECTED each cancel it.
			InvokeRepeating("checkIfHasInternetOnMatch",0.33f,0.33f);
			Invoke("INITIALIZE_START",matchSecToStop+2f);
			isOnVsMatchScreen=true;
			
			break;
			
		}
		
		
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundVsScreen,1,false);
		
		
		GameVars.instance.NOT_ON_MAIN_MENU=true;
		
		GameVars.instance.adMob.hideBannerAds();
		
	}
	
	
	/// <summary>
	/// Checks the connection once per polling tick. A lost connection aborts the match straight
	/// away.
	/// </summary>
	public void checkIfHasInternetOnMatch(){
		
		if(!lorravelTools.checkInternet())
		{
			MATCH_GAME_DISCONNECTED();
		}
	}
	
	/// <summary>
	/// Aborts a match in progress. It hides all VS screens, shows the disconnected notice, returns
	/// to the main menu and cancels every pending match step so the game cannot start later. The
	/// win streak is reset to 0 and saved.
	/// </summary>
	public void MATCH_GAME_DISCONNECTED(){
		
		
		ScreenManager.instance.ui_vsScreen2Player.SetActive(false);
		ScreenManager.instance.ui_vsScreenComputer.SetActive(false);
		ScreenManager.instance.ui_vsScreenFindAMatch.SetActive(false);
		
		MultiplayerAi.instance.internetStatus.disconnectedMe.SetActive(true);
		
		MultiplayerAi.instance.cancelAllInvoke();
		goToMainMenu();
		
		CancelInvoke("INITIALIZE_START");
		CancelInvoke("checkIfHasInternetOnMatch");
		CancelInvoke("stopAndShowFindMatch");
		CancelInvoke("showRandomProfile");
		
		dataStats.winstreak=0;
		
		GameVars.instance.saveDataStats();
		
	}
	
	/// <summary>
	/// Moves from a VS screen into gameplay. It is scheduled by initVsScreen and called directly by
	/// rematch2Player. The per-mode switch sets player 2's label, and the tutorial overlay opens 2
	/// s later.
	/// </summary>
	public void INITIALIZE_START(){
		
		
		isOnVsMatchScreen=false;
		GameVars.instance.IS_ON_GAMEPLAY=true;
		// Stops connectivity polling, because the search phase is over once gameplay begins.
		CancelInvoke("checkIfHasInternetOnMatch");
		
		ScreenManager.instance.FADE_OUT_BLACK(0.25f);
		ScreenManager.instance.ui_vsScreen2Player.SetActive(false);
		ScreenManager.instance.ui_vsScreenComputer.SetActive(false);
		ScreenManager.instance.ui_vsScreenFindAMatch.SetActive(false);
		
		ScreenManager.instance.ui_gameStats.SetActive(true);
		
		inGame_player1Text.text=PLAYER_1_NAME.ToUpper();
		
		
		switch(MODE_SELECTED){
			case "2player":
			
			inGame_player2Text.text=PLAYER_2_NAME.ToUpper();
			Invoke("showTutorial2",2.0f);
			break;
			case "computer":
			
			inGame_player2Text.text="COMP (level "+Computer.instance.level+")";
			Invoke("showTutorial1",2.0f);
			break;
			case "match":
			// chosenMatchName was set in stopAndShowFindMatch when the opponent was revealed.
			inGame_player2Text.text=string.Empty+chosenMatchName;
			inGameRankFlag.SetActive(true);
			
			//tutorial
			Invoke("showTutorial1",2.0f);
			MultiplayerAi.instance.OnStart();
			break;
			
			
			
		}
		
		
		AppearanceControl.instance.startNow();
		
		GameVars.instance.StartGame();
		
		// Returns leftover reward objects from a win or game-over screen to the pool, and the next
		// step stops any spawning still scheduled.
		ObjectPool.instance.poolGroupObjectsByName("bawangGM");
		
		CancelInvoke("generateBwangGameover");
	}
	
	void showTutorial1(){
		ScreenManager.instance.ui_tutorial1.SetActive(true);
		
	}
	void showTutorial2(){
		ScreenManager.instance.ui_tutorial2.SetActive(true);
		
	}
	
	/// <summary>
	/// Central return path, used by the back buttons, by a disconnect and after any mode. It hides
	/// every gameplay, minigame and result screen, cancels pending invokes on the helper
	/// singletons, clears pooled objects and shows the title again.
	/// </summary>
	public void goToMainMenu(){
		
		ScreenManager.instance.FADE_OUT_BLACK(1);
		
		ScreenManager.instance.ui_minigame1.mainScreen.SetActive(false);
        ScreenManager.instance.ui_minigame1.gameOver.SetActive(false);
		ScreenManager.instance.ui_minigame2.mainScreen.SetActive(false);
        ScreenManager.instance.ui_minigame2.gameOver.SetActive(false);
		ScreenManager.instance.ui_minigame2.miniGame2Screen.SetActive(false);
		ScreenManager.instance.ui_minigameFlappy.mainScreen.SetActive(false);
        ScreenManager.instance.ui_minigameFlappy.gameOver.SetActive(false);
		ScreenManager.instance.ui_minigameFlappy.miniGame2Screen.SetActive(false);
        
		ScreenManager.instance.ui_gameStats.SetActive(false);
		ScreenManager.instance.ui_winScreen.SetActive(false);
		ScreenManager.instance.winScreen.SetActive(false);
		
		ScreenManager.instance.jarScreen.SetActive(false);
		ScreenManager.instance.ui_gameOverMatch.SetActive(false);
		ScreenManager.instance.ui_gameOverVsComp.SetActive(false);
		ScreenManager.instance.gameOverScreen.SetActive(false);
		
		AppearanceControl.instance.cancelAllIvoke();
		
		MultiplayerAi.instance.cancelAllInvoke();
		
		
		ScreenManager.instance.ui_mainMenu.SetActive(true);
		ScreenManager.instance.mainMenuScreen.SetActive(true);
		
		GameVars.instance.cancelInvokeShowBawangAddedText();
		
		showMananangalOnMainMenu();
		
		GameVars.instance.cancelAllInvoke();
		
		// The rate-us prompt appears only when both counters are exactly 2 and it has never been
		// shown. showRateUs stores the flag as 1, so it appears at most once per install.
		if(gameOverCount==2 && gameplayTimes==2 && PlayerPrefs.GetInt(saveFileName+"rate_us")==0){
			showRateUs();
		}
		
		CancelInvoke("generateBwangGameover");
		
		ObjectPool.instance.poolGroupObjectsByName("bawangGM");
		ObjectPool.instance.PoolAllObjectByName("flappyRing");
		
		SoundSystem.instance.StopAllSounds();
		
		// Clearing this lets the repeating laugh in playMananagalTawa play again.
		GameVars.instance.NOT_ON_MAIN_MENU=false;
		
		GameVars.instance.adMob.hideBannerAds();
		
		isOnVsMatchScreen=false;
		
		CancelInvoke("playMananagalTawa2");
		
		arrowTutorialMainMenu.SetActive(true);
	}
	
	public void hideMainMenu(){
		
		ScreenManager.instance.ui_mainMenu.SetActive(false);
		ScreenManager.instance.mainMenuScreen.SetActive(false);
		
	}
	
	/// <summary>
	/// Fades the black overlay in over 0.55 s. It is scheduled at 0.72 s by both START_GAME and
	/// START_MINIGAME, and immediately by the minigame restarts.
	/// </summary>
	void fadeToBlackMainMenu(){
		
		ScreenManager.instance.FADE_IN_BLACK(0.55f);
		
	}
	
	
	//select mode
	public void animateSelectMode(){
		selectModeScreen.SetActive(true);
		
		if(napindotNaAngBonjoyng==false){
			
			lorravelTools.setGameObjectX(containerNewMode,-665,true);
			lorravelTools.tweenPosition(containerNewMode,1f,680,0,0f,"expo",true,true,"none");
			
			napindotNaAngBonjoyng=true;
		}
		
		findAMatchEntranceFee=5*(dataStats.winstreak+1);
		
		if(findAMatchEntranceFee>=50){ findAMatchEntranceFee=50; }//max fee
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundSelectMode,1,false);
	}
	public void closeSelectMode(){
		selectModeScreen.SetActive(false);
			
	}
	public void GOBACK_TO_MAINMENU(){
		
		tapToStartGmObj.SetActive(true);
		
	}
	
	/// <summary>
	/// Raises the round count by one, up to 5, and saves it. When already at 5, the method returns
	/// before any sound or save.
	/// </summary>
	public void gameSettingsAddMatchRound()
	{
		
		if(GameVars.instance.HOW_MANY_ROUNDS>=5) return;
		GameVars.instance.HOW_MANY_ROUNDS++;
		gameSettingsRoundText.text=string.Empty+GameVars.instance.HOW_MANY_ROUNDS;
		
		PlayerPrefs.SetInt(saveFileName+"match_round",GameVars.instance.HOW_MANY_ROUNDS);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.clickSound,1,false);
	}
	/// <summary>
	/// Lowers the round count by one, down to 2, and saves it. At 2 it does nothing.
	/// </summary>
	public void gameSettingsMinusMatchRound()
	{
		
		if(GameVars.instance.HOW_MANY_ROUNDS<=2) return;
		GameVars.instance.HOW_MANY_ROUNDS--;
		gameSettingsRoundText.text=string.Empty+GameVars.instance.HOW_MANY_ROUNDS;
		
		PlayerPrefs.SetInt(saveFileName+"match_round",GameVars.instance.HOW_MANY_ROUNDS);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.clickSound,1,false);
	}
	
	
	//shop
	public void showBawangShopScreen(){
		bawangShopScreen.SetActive(true);
		
		lorravelTools.setGameObjectY(bawangShopScreen,500,true);
		lorravelTools.tweenPosition(bawangShopScreen,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	/// <summary>
	/// Slides the panel back up over 0.33 s, then deactivates it at 0.35 s, just after that slide
	/// ends. The other close methods use the same 0.33 s and 0.35 s pairing.
	/// </summary>
	public void closeBawangShopScreen(){
		lorravelTools.tweenPosition(bawangShopScreen,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableBawangShop",0.35f);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
		GameVars.instance.adMob.showBannerAds();
	}
	
	
	void disableBawangShop(){
		bawangShopScreen.SetActive(false);
	}
	
	//game settings
	public void showGameSettings(){
		ScreenManager.instance.ui_gameSettingScreen.SetActive(true);
		gameSettingsRoundText.text=string.Empty+GameVars.instance.HOW_MANY_ROUNDS;
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_gameSettingScreen,500,true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_gameSettingScreen,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
	}
	
	public void closeGameSettings(){
		lorravelTools.tweenPosition(ScreenManager.instance.ui_gameSettingScreen,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableGameSettingsScreen",0.35f);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
	}
	
	void disableGameSettingsScreen(){
		ScreenManager.instance.ui_gameSettingScreen.SetActive(false);
	}
	
	//option screen
	public void showOptionScreen(){
		
		ScreenManager.instance.ui_optionsScreen.SetActive(true);
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_optionsScreen,500,true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_optionsScreen,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
		GameVars.instance.adMob.hideBannerAds();
	}
	public void closeOptionScreen(){
		lorravelTools.tweenPosition(ScreenManager.instance.ui_optionsScreen,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableOptionScreen",0.35f);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		GameVars.instance.adMob.showBannerAds();
	}
	void disableOptionScreen(){
		ScreenManager.instance.ui_optionsScreen.SetActive(false);
	}
	
	//rate us
	public void showRateUs(){
		
		ScreenManager.instance.ui_rateUsScreen.SetActive(true);
		PlayerPrefs.SetInt(saveFileName+"rate_us",1);
		
		
	}
	
	public void closeRateUs(){
		ScreenManager.instance.ui_rateUsScreen.SetActive(false);
	}
	
	/// <summary>
	/// Picks the store page by IS_IOS, opens it, then hides the rate-us panel.
	/// </summary>
	public void gotoAppSite(){
		
		if(instance.IS_IOS)
		{
			
			Application.OpenURL(gameLink.appStore);
			
		}else{
			
			Application.OpenURL(gameLink.googlePlay);
			
		}
		
		ScreenManager.instance.ui_rateUsScreen.SetActive(false);
		
	}
	
	
	//no internet
	public void showNoInternet(){
		
		ScreenManager.instance.ui_noInternet.SetActive(true);
		
		
	}
	
	//credits screen
	public void showCreditsScreen(){
		// The credits panel is placed at y -375 with no slide animation.
		ScreenManager.instance.ui_creditsScreen.SetActive(true);
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_creditsScreen,-375,true);
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	public void hideCreditScreen(){
		ScreenManager.instance.ui_creditsScreen.SetActive(false);
		
		GameVars.instance.adMob.showBannerAds();
	}
	
	//enter name player1
	public void showEnterNamePlayer1Screen(){
		
		player1EnterNameScreen.SetActive(true);
		// Copies the current name into the InputField on the same object as enterNamePlayer1Text,
		// so editing starts from the saved name.
		enterNamePlayer1Text.GetComponent<InputField>().text=PLAYER_1_NAME;
		print(PLAYER_1_NAME+"  "+enterNamePlayer1Text.text);
		lorravelTools.setGameObjectY(player1EnterNameScreen,500,true);
		lorravelTools.tweenPosition(player1EnterNameScreen,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
	}
	
	public void closeEnterNamePlayer1Screen(){
		lorravelTools.tweenPosition(player1EnterNameScreen,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableEnterNameUIP1",0.35f);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
	}
	void disableEnterNameUIP1(){
		player1EnterNameScreen.SetActive(false);
	}
	
	//enter name player2
	public void showEnterNamePlayer2Screen(){
		
		player2EnterNameScreen.SetActive(true);
		enterNamePlayer2Text.GetComponent<InputField>().text=PLAYER_2_NAME;
		print(PLAYER_2_NAME+"  "+enterNamePlayer2Text.text);
		lorravelTools.setGameObjectY(player2EnterNameScreen,500,true);
		lorravelTools.tweenPosition(player2EnterNameScreen,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
	}
	
	public void closeEnterNamePlayer2Screen(){
		lorravelTools.tweenPosition(player2EnterNameScreen,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableEnterNameUIP2",0.35f);
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
	}
	void disableEnterNameUIP2(){
		player2EnterNameScreen.SetActive(false);
	}
	
	
	
	/// <summary>
	/// Removes all spaces before storing the name. The value is read from the displayed Text, not
	/// from the InputField.
	/// </summary>
	public void enterPlayer1Name(){
		PLAYER_1_NAME=enterNamePlayer1Text.text.Replace(" ","");
		PlayerPrefs.SetString(saveFileName+"player1_save_name",PLAYER_1_NAME.Replace(" ",""));
	}
	
	public void enterPlayer2Name(){
		PLAYER_2_NAME=enterNamePlayer2Text.text.Replace(" ","");
		PlayerPrefs.SetString(saveFileName+"player2_save_name",PLAYER_2_NAME.Replace(" ",""));
	}

	
	//select bg
	
	public void bgScreenNext(){
		
		if(bgCnt>=2) return;
		
		bgCnt++;
		
		AppearanceControl.instance.SELECTED_INDEX=bgCnt;
        lorravelTools.tweenPosition(bgContainer,1,bgPosX[bgCnt],bgContainer.transform.localPosition.y,0,"circ",true,true,"none");
		PlayerPrefs.SetInt(saveFileName+"bg_saved",AppearanceControl.instance.SELECTED_INDEX);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.clickSound,1,false);
	}
	
	/// <summary>
	/// Scrolls one background to the left, stopping at 0, with the same save behaviour as
	/// bgScreenNext.
	/// </summary>
	public void bgScreenPrev(){
		if(bgCnt<=0) return;
		
		bgCnt--;
		AppearanceControl.instance.SELECTED_INDEX=bgCnt;
        lorravelTools.tweenPosition(bgContainer,1,bgPosX[bgCnt],bgContainer.transform.localPosition.y,0,"circ",true,true,"none");
		
		PlayerPrefs.SetInt(saveFileName+"bg_saved",AppearanceControl.instance.SELECTED_INDEX);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.clickSound,1,false);
	}
	
	/// <summary>
	/// Reloads the saved index and scrolls the container to it over 0.25 s. Lock overlays are then
	/// refreshed for indexes 1 and up, and the bawang counter panel is shown.
	/// </summary>
	public void showBgSelectScreen(){
		
		ScreenManager.instance.ui_selectBgScreen.SetActive(true);
		
		AppearanceControl.instance.SELECTED_INDEX=PlayerPrefs.GetInt(saveFileName+"bg_saved");
        lorravelTools.tweenPosition(bgContainer,0.25f,bgPosX[AppearanceControl.instance.SELECTED_INDEX],bgContainer.transform.localPosition.y,0,"circ",true,true,"none");
		
		
		for (int i = 1; i <= bgSettings.Length-1; i++) {
			if(bgSettings[i].isLock){
				bgSettings[i].lockScreen.SetActive(true);
			}else{
				bgSettings[i].lockScreen.SetActive(false);
			}
		}
		
		showBawangVal();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	public void closeBGSelectScreen(){
		ScreenManager.instance.ui_selectBgScreen.SetActive(false);
		
		closeBawangValScreen();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		GameVars.instance.adMob.showBannerAds();
	}
	
	/// <summary>
	/// On a locked background, this tries to buy it and keeps the picker open either way. On an
	/// unlocked one, it closes the picker, leaving the current index as the selection.
	/// </summary>
	public void selectBG(){
		
		if(bgSettings[bgCnt].isLock){
			
			// The price is read from the label text, so the label must hold a plain integer.
			// int.Parse throws otherwise. A successful purchase is saved as bg_item_ plus the
			// index, set to 1, which Start reads on later launches.
			if(GameVars.instance.TOTAL_BAWANG>=int.Parse(bgSettings[bgCnt].price.text))
			{
				GameVars.instance.minusBawang(int.Parse(bgSettings[bgCnt].price.text));
				bgSettings[bgCnt].lockScreen.SetActive(false);
				bgSettings[bgCnt].isLock=false;
				PlayerPrefs.SetInt(saveFileName+"bg_item_"+bgCnt,1);
				instance.updateBawangValTxt();
				SoundSystem.instance.playAudioClip(SoundSystem.instance.buySound,1,false);
			}else{
				showNotEnoughBawang();
			}
			
			return;
		}
		
		closeBGSelectScreen();
	}
	
	
	//select manangala
	public void showHeroSelectScreen(){
		
		
		ScreenManager.instance.ui_heroSelectScreen.SetActive(true);
		
		HeroSelection.instance.OnShow();
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_heroSelectScreen,500,true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_heroSelectScreen,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		showBawangVal();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		GameVars.instance.adMob.hideBannerAds();
	}
	
	public void closeHeroSelectScreen(){
		lorravelTools.tweenPosition(ScreenManager.instance.ui_heroSelectScreen,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableHeroSelect",0.35f);
		
		closeBawangValScreen();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		GameVars.instance.adMob.showBannerAds();
	}
	void disableHeroSelect(){
		ScreenManager.instance.ui_heroSelectScreen.SetActive(false);
	}
	
	
	//vs2player
	public void showVsScreen2Player(){
		ScreenManager.instance.ui_vsScreen2Player.SetActive(true);
		
		vs2playerScreen.player1NameTxt.text=PLAYER_1_NAME.ToUpper();
		vs2playerScreen.player2NameTxt.text=PLAYER_2_NAME.ToUpper();
		
		lorravelTools.setGameObjectX(vs2playerScreen.box1,-600,true);
		lorravelTools.setGameObjectX(vs2playerScreen.box2,600,true);
		lorravelTools.setScaleXY(vs2playerScreen.vsGmObj,0,0);
		
		lorravelTools.tweenPosition(vs2playerScreen.box1,0.33f,-191,vs2playerScreen.box1.transform.localPosition.y,0f,"expo",true,true,"none");
		lorravelTools.tweenPosition(vs2playerScreen.box2,0.33f,191,vs2playerScreen.box2.transform.localPosition.y,0f,"expo",true,true,"none");
		lorravelTools.tweenScale(vs2playerScreen.vsGmObj,1.55f,0.456f,0.456f,0.25f,"elastic",true);
		
		for (int i = 0; i <= vs2playerScreen.heroPL1.Length-1; i++) {
			vs2playerScreen.heroPL1[i].SetActive(false);
		}
		for (int i = 0; i <= vs2playerScreen.heroPL2.Length-1; i++) {
			vs2playerScreen.heroPL2[i].SetActive(false);
		}
		
		// The selected slot index is used directly as an array index, so heroPL1 and heroPL2 must
		// hold as many entries as there are hero slots.
		vs2playerScreen.heroPL1[HeroSelection.instance.PL1_selectedSlotIndex].SetActive(true);
		vs2playerScreen.heroPL2[HeroSelection.instance.PL2_selectedSlotIndex].SetActive(true);
		
		//reset manangal chosen profile for multiplayer
		MultiplayerAi.instance.chosenManananggal=0;
		
	}
	
	//vsmatch
	public void showVsMatchScreen(){
		
		vsMatchScreen.prizeContainer.SetActive(false);
		
		ScreenManager.instance.ui_vsScreenFindAMatch.SetActive(true);
		vsMatchScreen.enemyFlag.SetActive(false);
		
		vsMatchScreen.player1NameTxt.text=PLAYER_1_NAME.ToUpper();
		vsMatchScreen.player2NameTxt.text=string.Empty;
		
		
		lorravelTools.setGameObjectX(vsMatchScreen.box1,-600,true);
		lorravelTools.setGameObjectX(vsMatchScreen.box2,600,true);
		lorravelTools.setScaleXY(vsMatchScreen.vsGmObj,0,0);
		
		
		for (int i = 0; i <= vsMatchScreen.chosenHero.Length-1; i++) {
			vsMatchScreen.chosenHero[i].SetActive(false);
		}
		vsMatchScreen.chosenHero[HeroSelection.instance.PL1_selectedSlotIndex].SetActive(true);
		
		
		lorravelTools.tweenPosition(vsMatchScreen.box1,0.33f,-191,vsMatchScreen.box1.transform.localPosition.y,0f,"expo",true,true,"none");
		lorravelTools.tweenPosition(vsMatchScreen.box2,0.33f,191,vsMatchScreen.box2.transform.localPosition.y,0f,"expo",true,true,"none");
		lorravelTools.tweenScale(vsMatchScreen.vsGmObj,1.55f,0.456f,0.456f,0.25f,"elastic",true);
		
		
		Invoke("stopAndShowFindMatch",matchSecToStop*0.75f);
		
		InvokeRepeating("showRandomProfile",0.1f,0.1f);
		
		vsMatchScreen.searching.SetActive(true);
		// The player's win rate appears only after at least one win, as the rounded wins/match
		// times 100. Example: 3 wins in 4 matches gives "Win rate 75%".
		if(dataStats.wins>0){
			
			vsMatchScreen.playerWinrate.text="Win rate "+Mathf.Round(dataStats.wins/dataStats.match*100)+"%";
			
		}else{
			
			vsMatchScreen.playerWinrate.text=string.Empty;
		}
		
		
		vsMatchScreen.enemyWinrate.gameObject.SetActive(false);

//CALCULATE Battle Stake
		float battleStake=5.0f*Mathf.Pow(2.0f,instance.dataStats.winstreak+1);
		if(battleStake>=100) battleStake=100;
		instance.findAMatchReward=Mathf.FloorToInt(battleStake);
		
		
	}
	/// <summary>
	/// Ends the search. The shuffle and the connectivity polling stop, which leaves the last
	/// shuffled portrait as the opponent, and the opponent's name and win rate are filled in from
	/// MultiplayerAi.
	/// </summary>
	private void stopAndShowFindMatch(){
		
		CancelInvoke("showRandomProfile");
		CancelInvoke("checkIfHasInternetOnMatch");
		
		
		chosenMatchName=MultiplayerAi.instance.getDisplayNames().ToUpper();
		
		vsMatchScreen.player2NameTxt.text=chosenMatchName;
		vsMatchScreen.searching.SetActive(false);
		vsMatchScreen.enemyFlag.SetActive(true);
		
		vsMatchScreen.enemyWinrate.gameObject.SetActive(true);
		vsMatchScreen.enemyWinrate.text="Win rate "+Mathf.Round(MultiplayerAi.instance.getWinrate())+"%";
		
		

//PRIZE STARTS HERE
		prizeMatchCnt=0;
		vsMatchScreen.prizeContainer.SetActive(true);
		vsMatchScreen.prizeTxt.text=string.Empty+0;
		
		// Each side's coins are scattered around its anchor: x within ±30 for player 1 and ±25 for
		// player 2, and y from -15.5 to +20. Each coin then flies to the prize point over its own
		// random time.
		for (int i = 0; i <= vsMatchScreen.PL1bawang.Length-1; i++) {
			lorravelTools.setGameObjectXY(vsMatchScreen.PL1bawang[i],vsMatchScreen.pntPL1.transform.localPosition.x+lorravelTools.randomDecimal(-30f,30f),vsMatchScreen.pntPL1.transform.localPosition.y+lorravelTools.randomDecimal(-15.5f,20f),true);
		}
		
		for (int i = 0; i <= vsMatchScreen.PL2bawang.Length-1; i++) {
			lorravelTools.setGameObjectXY(vsMatchScreen.PL2bawang[i],vsMatchScreen.pntPL2.transform.localPosition.x+lorravelTools.randomDecimal(-25f,25f),vsMatchScreen.pntPL2.transform.localPosition.y+lorravelTools.randomDecimal(-15.5f,20f),true);
		}
		
		for (int i = 0; i <= vsMatchScreen.PL1bawang.Length-1; i++) {
			float tt=lorravelTools.randomDecimal(0.45f,1.33f);
			// Schedules one counter update per player 1 coin, at 1.25 times that coin's flight
			// time, so the number ticks up as the coins land.
			Invoke("addNumMatchPrize",tt*1.25f);
			lorravelTools.tweenPosition(vsMatchScreen.PL1bawang[i],tt,vsMatchScreen.pointPrize.transform.position.x,vsMatchScreen.pointPrize.transform.position.y,0.33f,"expo",false,false,"none");
		}
		for (int i = 0; i <= vsMatchScreen.PL2bawang.Length-1; i++) {
			float tt=lorravelTools.randomDecimal(0.45f,1.33f);
			lorravelTools.tweenPosition(vsMatchScreen.PL2bawang[i],tt,vsMatchScreen.pointPrize.transform.position.x,vsMatchScreen.pointPrize.transform.position.y,0.33f,"expo",false,false,"none");
		}
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundPokerChips,1,false);
		
	}
	
	/// <summary>
	/// Each call shows twice findAMatchReward divided by (10 - prizeMatchCnt), using integer
	/// division, and stops once prizeMatchCnt reaches the coin count minus one. Example: for a
	/// reward of 40, the first call shows 8 (40/10 is 4) and a call at count 9 would show 80.
	/// </summary>
	public void addNumMatchPrize(){
		
		if(prizeMatchCnt>=vsMatchScreen.PL1bawang.Length-1) return;
		
		float addedStake=findAMatchReward/(10-prizeMatchCnt);
		vsMatchScreen.prizeTxt.text=string.Empty+addedStake*2;
		
		prizeMatchCnt++;
	}
	
	
	
	/// <summary>
	/// Called every 0.1 s during the search. Each call picks a portrait from a weighted pool, where
	/// repeated values are more likely. The last pick before the reveal becomes the opponent hero
	/// for MultiplayerAi and matchHeroSelectedIndex.
	/// </summary>
	private void showRandomProfile(){
		int[] chosenHero;
		// Through the player's first three counted matches (match of 0, 1 or 2), hero 0 is left
		// out of the pool, which also shifts the odds toward 2 and 3.
		if(dataStats.match<=2){//easy first opponent
			chosenHero=new int[] {1,2,2,2,3,3,3,4,5,5,6};
		}else{
			chosenHero=new int[] {0,0,0,0,1,1,1,2,2,2,3,3,3,4,5,5,6};
		}
		
		
		for (int i = 0; i <= vsMatchScreen.profileImge.Length-1; i++) {
			vsMatchScreen.profileImge[i].SetActive(false);
		}
		
		// Picks with randomInt(0, Length-1). Every value in both pools must be a valid index into
		// profileImge.
		int chosen=chosenHero[lorravelTools.randomInt(0,chosenHero.Length-1)];
		
		MultiplayerAi.instance.chosenManananggal=chosen;
		
		vsMatchScreen.profileImge[chosen].SetActive(true);
		matchHeroSelectedIndex=chosen;
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundShuffle,0.5f,false);
	}
	
	
	//vsComp
	
	public void showVsScreenComputer(){
		ScreenManager.instance.ui_vsScreenComputer.SetActive(true);
		
		vsCompScreen.player1NameTxt.text=PLAYER_1_NAME.ToUpper();
		vsCompScreen.player2NameTxt.text="(level "+Computer.instance.level+")";
		
		lorravelTools.setGameObjectX(vsCompScreen.box1,-600,true);
		lorravelTools.setGameObjectX(vsCompScreen.box2,600,true);
		lorravelTools.setScaleXY(vsCompScreen.vsGmObj,0,0);
		
		lorravelTools.tweenPosition(vsCompScreen.box1,0.33f,-191,vsCompScreen.box1.transform.localPosition.y,0f,"expo",true,true,"none");
		lorravelTools.tweenPosition(vsCompScreen.box2,0.33f,191,vsCompScreen.box2.transform.localPosition.y,0f,"expo",true,true,"none");
		lorravelTools.tweenScale(vsCompScreen.vsGmObj,1.55f,0.456f,0.456f,0.25f,"elastic",true);
		
		for (int i = 0; i <= vsCompScreen.chosenHero.Length-1; i++) {
			vsCompScreen.chosenHero[i].SetActive(false);
		}
		for (int i = 0; i <= vsCompScreen.chosenHero.Length-1; i++) {
			vsCompScreen.compHero[i].SetActive(false);
		}
		
		vsCompScreen.chosenHero[HeroSelection.instance.PL1_selectedSlotIndex].SetActive(true);
		
		var unlockedSlotIndex=new System.Collections.Generic.List<int>();
		
		for (int i = 0; i <= HeroSelection.instance.slots.Length-1; i++) {
			
			if(!HeroSelection.instance.slots[i].isLock)
			{
				unlockedSlotIndex.Add(i);
			}
			
		}
		
		// The computer draws only from heroes the player has unlocked. The pick is stored on
		// GameVars and mirrored into MultiplayerAi.
		GameVars.instance.chosenCompHero=unlockedSlotIndex[lorravelTools.randomInt(0,unlockedSlotIndex.Count-1)];
		
		vsCompScreen.compHero[GameVars.instance.chosenCompHero].SetActive(true);
		
		//reset manangal chosen profile for multiplayer
		MultiplayerAi.instance.chosenManananggal=GameVars.instance.chosenCompHero;
		
		string inGameReactiontym=string.Empty+Computer.instance.reactionTime*0.7f;
		
		// Numbers are cut to their first four characters, not rounded. A value printed as
		// 0.5833333 shows as 0.58.
		if(inGameReactiontym.Length>=4)inGameReactiontym=inGameReactiontym.Substring(0,4);
		
		string mainCompReactionTm=string.Empty+Computer.instance.reactionTime;
		if(mainCompReactionTm.Length>=4)mainCompReactionTm=mainCompReactionTm.Substring(0,4);
		
		// At level 1 or below, the stats show with no bonus. Higher levels append the added
		// fractions as percentages, so an added_reac of 0.25 shows as "(-25%)".
		if(Computer.instance.level<=1){
			
			vsCompScreen.reactionTym.text=inGameReactiontym+" - "+mainCompReactionTm+" sec";
			vsCompScreen.lightningChance.text=string.Empty+Computer.instance.lightningReactionChance+"%";
			vsCompScreen.mistakeChance.text=string.Empty+Computer.instance.mistakeChance+"%";
			
		}else{
			vsCompScreen.reactionTym.text=inGameReactiontym+" - "+mainCompReactionTm+" sec"+" (-"+Computer.instance.added_reac*100+"%)";
			vsCompScreen.lightningChance.text=Computer.instance.lightningReactionChance+" (+"+Computer.instance.added_lightng*100+"%)";
			vsCompScreen.mistakeChance.text=Computer.instance.mistakeChance+" (-"+Computer.instance.added_mistk*100+"%)";
		}
	}
	
	//win
	public void showWinScreen(string kind){
		
		
		GameVars.instance.IS_GAME_OVER=true;
		
		// Defaults to the two-player button. With an unknown kind, that button is animated even
		// though all three stay hidden.
		GameObject rematchBtn= winScreenUI.button2player;
		winScreenUI.buttonComp.SetActive(false);
		winScreenUI.button2player.SetActive(false);
		winScreenUI.buttonMatch.SetActive(false);
		
		ScreenManager.instance.ui_winScreen.SetActive(true);
		ScreenManager.instance.jarScreen.SetActive(true);
		
		winScreenUI.winstreak.gameObject.SetActive(false);
		
		switch(kind){
			case "comp":
			
			rematchBtn=winScreenUI.buttonComp;
			winScreenUI.buttonComp.SetActive(true);
			
			break;
			case "2player":
			
			rematchBtn=winScreenUI.button2player;
			winScreenUI.button2player.SetActive(true);
			
			break;
			case "match":
			
			rematchBtn=winScreenUI.buttonMatch;
			winScreenUI.buttonMatch.SetActive(true);
			
			// The streak label shows when gameOverCount is even and the streak is at least 2, or
			// whenever the streak is 4 or more. Example: a streak of 3 shows at a count of 4 but
			// not at a count of 5.
			if((gameOverCount%2==0 && dataStats.winstreak>=2) || dataStats.winstreak>=4){//show every 2 wins or 4 wins
				winScreenUI.winstreak.gameObject.SetActive(true);
				winScreenUI.winstreak.text=instance.dataStats.winstreak+" consecutive wins";
			}
			
			break;
		}
		
		ScreenManager.instance.winScreen.SetActive(true);
		ScreenManager.instance.ui_gameStats.SetActive(false);
		ScreenManager.instance.ui_mainMenu.SetActive(false);
		
		//disabled inGameHero
		for (int i = 0; i <= HeroSelection.instance.slots.Length-1; i++) {
			HeroSelection.instance.slots[i].inGameHeroPL1.SetActive(false);
			HeroSelection.instance.slots[i].inGameHeroPL2.SetActive(false);
		}
		
		//show winning manangala
		for (int i = 0; i <= winScreenUI.heroes.Length-1; i++) {
			winScreenUI.heroes[i].SetActive(false);
		}
		
		// PLAYER1_IS_THE_WINNER chooses both the name and the hero, using that player's selected
		// slot.
		if(GameVars.instance.PLAYER1_IS_THE_WINNER){
			
			winScreenUI.winnerName.text=PLAYER_1_NAME.ToUpper();
			winScreenUI.heroes[HeroSelection.instance.PL1_selectedSlotIndex].SetActive(true);
			
		}else{
			winScreenUI.winnerName.text=PLAYER_2_NAME.ToUpper();
			winScreenUI.heroes[HeroSelection.instance.PL2_selectedSlotIndex].SetActive(true);
		}
		
		
		
		lorravelTools.setGameObjectX(winScreenUI.nameTxt,770,true);
		lorravelTools.tweenPosition(winScreenUI.nameTxt,0.55f,219,winScreenUI.nameTxt.transform.localPosition.y,0.2f,"expo",true,true,"none");
		
		lorravelTools.setScaleXY(winScreenUI.winTxt,0,0);
		lorravelTools.tweenScale(winScreenUI.winTxt,1.77f,1f,1f,0.5f,"bounce",true);
		
		lorravelTools.setGameObjectY(winScreenUI.hero,-290,true);
		lorravelTools.tweenPosition(winScreenUI.hero,2.55f,winScreenUI.hero.transform.localPosition.x,-308,0.77f,"elastic",true,true,"none");
		
		lorravelTools.setGameObjectY(rematchBtn,-250,true);
		lorravelTools.tweenPosition(rematchBtn,0.55f,rematchBtn.transform.localPosition.x,0,1,"expo",true,true,"none");
		
		ScreenManager.instance.FADE_OUT_BLACK(0.2f);
		
		//bawang win
		InvokeRepeating ("generateBwangGameover",0.55f, 0.55f);
		
		
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundClapClap,1.2f,false);
		SoundSystem.instance.playWinScreen();
		
	}

	/// <summary>
	/// Plays the laugh once at full volume.
	/// </summary>
	public void playMananagalTawa2(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangaTawa,1f,false);
	}
	/// <summary>
	/// Spawns one reward object per call, from the repeating invoke set on the win and game-over
	/// screens. It stops itself once 90 active bawangGM-tagged objects exist or the count reaches
	/// totalBonusBawang. Example: a bonus of 12 stops after 12 are on screen.
	/// </summary>
	public void generateBwangGameover(){
		
		if(GameObject.FindGameObjectsWithTag("bawangGM").Length>=90)
		{
			CancelInvoke("generateBwangGameover");
			return;
		}
		
		if(GameVars.instance.totalBonusBawang<=GameObject.FindGameObjectsWithTag("bawangGM").Length)
		{
			CancelInvoke("generateBwangGameover");
			return;
		}
		
		ObjectPool.instance.GetObjectForType("bawangGameover",true,Vector2.zero,1,false);
		
	}
	
	//lose
	public void showGameOver(bool isVsComp){
		
		GameVars.instance.IS_ON_GAMEPLAY=false;
		
		ScreenManager.instance.ui_gameStats.SetActive(false);
		
		ScreenManager.instance.FADE_OUT_BLACK(1.2f);
		ScreenManager.instance.jarScreen.SetActive(true);
		
		if(isVsComp){
			
			ScreenManager.instance.ui_gameOverVsComp.SetActive(true);
			gameOverProperties.comLevelGm.text="(COMPUTER LVL "+Computer.instance.level+")";
			
		}else{
			
			ScreenManager.instance.ui_gameOverMatch.SetActive(true);
		}
		
		for (int i = 0; i <= gameOverProperties.heroes.Length-1; i++) {
			gameOverProperties.heroes[i].SetActive(false);
		}
		
		gameOverProperties.heroes[HeroSelection.instance.PL1_selectedSlotIndex].SetActive(true);
		
		
		lorravelTools.setScaleXY(gameOverProperties.gameOverText,0,0);
		lorravelTools.tweenScale(gameOverProperties.gameOverText,0.55f,1f,1f,0.15f,"bounce",true);
		
		ScreenManager.instance.gameOverScreen.SetActive(true);
		
		//bawang lose
		InvokeRepeating ("generateBwangGameover",0.55f, 0.55f);
	
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundGameOver,1,false);
		
	}
	
	
	//continue comp mode vs
	public void continueCompMode(){
		ScreenManager.instance.jarScreen.SetActive(false);
		ScreenManager.instance.winScreen.SetActive(false);
		
		ScreenManager.instance.ui_winScreen.SetActive(false);
		
		ObjectPool.instance.poolGroupObjectsByName("bawangGM");
		CancelInvoke("generateBwangGameover");
		
		Computer.instance.nextLevel();
		
		initVsScreen();
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	//RESTART match 2 player
	public void rematch2Player(){
		
		ScreenManager.instance.winScreen.SetActive(false);
		
		ScreenManager.instance.ui_winScreen.SetActive(false);
		
		ScreenManager.instance.jarScreen.SetActive(false);
		
		GameVars.instance.cancelInvokeShowBawangAddedText();
		
		INITIALIZE_START();
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	/// <summary>
	/// Shows the fee computed in animateSelectMode. Example: with a streak of 2 the message asks
	/// for 15.
	/// </summary>
	public void showNoEntranceFee(){
		
		noEntranceFee.text="YOU NEED "+findAMatchEntranceFee+" BAWANG TO ENTER A MATCH";
		noEntraceFeeScreen.SetActive(true);
		
		
	}
	
	/// <summary>
	/// Slides the notice in over 0.77 s, then slides it out over 0.33 s with 1.33 passed as the
	/// delay argument. The deactivation at 1.85 s comes after both.
	/// </summary>
	public void showNotEnoughBawang(){
		
		ScreenManager.instance.ui_notEnoughBawang.SetActive(true);
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_notEnoughBawang,500,true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_notEnoughBawang,0.77f,0f,0f,0f,"expo",true,true,"none");
		lorravelTools.tweenPosition(ScreenManager.instance.ui_notEnoughBawang,0.33f,0,500,1.33f,"expo",false,true,"none");
		Invoke("disableNotEnoughBawang",1.85f);
		
	}
	
	void disableNotEnoughBawang(){
		ScreenManager.instance.ui_notEnoughBawang.SetActive(false);
	}
	
	//profileStats
	public void showProfileStats(){
		
		ScreenManager.instance.ui_profileStats.SetActive(true);
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_profileStats,500,true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_profileStats,0.77f,0f,0f,0f,"expo",true,true,"none");
		
		dataStats.txtMatch.text=string.Empty+dataStats.match;
		if(dataStats.match>0){
			dataStats.txtWinrate.text=Mathf.Round(dataStats.wins/dataStats.match*100)+"%";
		}else{
			dataStats.txtWinrate.text="0%";
		}
		dataStats.txt2Playermatch.text=string.Empty+dataStats.match2Player;
		dataStats.txtBawangEarned.text=string.Empty+dataStats.bawangEarned;
		dataStats.txtWinStreak.text=string.Empty+dataStats.winstreak;
		dataStats.player1Name.text=string.Empty+PLAYER_1_NAME.ToUpper();
		dataStats.txtBesCompLevel.text=string.Empty+dataStats.besCompLevel;
		
		for (int i = 0; i <= dataStats.heroes.Length-1; i++) {
			dataStats.heroes[i].SetActive(false);
		}
		// As on the other screens, heroes must have an entry for every selectable slot index.
		dataStats.heroes[HeroSelection.instance.PL1_selectedSlotIndex].SetActive(true);
		
		showBawangVal();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	public void closeProfileStats(){
		lorravelTools.tweenPosition(ScreenManager.instance.ui_profileStats,0.33f,0,500,0,"expo",false,true,"none");
		Invoke("disableProfileStats",0.35f);
		closeBawangValScreen();
		
		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
		
		GameVars.instance.adMob.showBannerAds();
	}
	
	void disableProfileStats(){
		ScreenManager.instance.ui_profileStats.SetActive(false);
	}
	
	
	//Bawang val
	public void showBawangVal(){
		//bawangValScreen
		
		ScreenManager.instance.ui_bawangValScreen.SetActive(true);
		
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_bawangValScreen,-190,true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_bawangValScreen,0.45f,ScreenManager.instance.ui_bawangValScreen.transform.localPosition.x,-14,0.55f,"expo",true,true,"none");
		
		updateBawangValTxt();
		
		if(!UnityAds.instance.adsIsReady())
		{
			ScreenManager.instance.ui_bawangValButtonVid.SetActive(false);
		}else{
			ScreenManager.instance.ui_bawangValButtonVid.SetActive(true);
		}
		
	}
	
	public void closeBawangValScreen(){
		lorravelTools.tweenPosition(ScreenManager.instance.ui_bawangValScreen,0.25f,ScreenManager.instance.ui_bawangValScreen.transform.localPosition.x,-190,0,"expo",false,true,"none");
		Invoke("disableBwangValScrn",0.3f);
	}
	void disableBwangValScrn(){
		ScreenManager.instance.ui_bawangValScreen.SetActive(false);
	}
	
	/// <summary>
	/// Writes TOTAL_BAWANG into the counter label. selectBG calls it after a purchase so the spent
	/// amount shows at once.
	/// </summary>
	public void updateBawangValTxt(){
		bawangValTxt.text=string.Empty+GameVars.instance.TOTAL_BAWANG;
		
	}
	//select mini games
	public void SHOW_SELECT_UI_MINIGAMES(){
		closeSelectMode();
		
		ScreenManager.instance.ui_selectMiniGame.SetActive(true);

		SoundSystem.instance.playAudioClip(SoundSystem.instance.uiSoundOpen,1,false);
	}
	void disableSelectMinigame(){
		ScreenManager.instance.ui_selectMiniGame.SetActive(false);
	}
	
	
	/// <summary>
	/// START_MINIGAME fades the screen at 0.72 s, and the minigame screen appears at 1.2 s,
	/// matching START_GAME's timing.
	/// </summary>
	public void selectMinigame1(){
		closeSelectMode();
		
		Invoke("startMinigame1Gameplay",1.2f);
		
		START_MINIGAME();
		currentMiniGameGoing=1;
		
	}
	
	public void selectMinigame2(){
		closeSelectMode();
		
		Invoke("startMinigame2Gameplay",1.2f);
		
		START_MINIGAME();
		currentMiniGameGoing=2;
		
	}
	
	public void selectMinigameFlappy(){
		closeSelectMode();
		
		// Resets the flappy game-over count and disables the background items before the flappy
		// minigame starts.
		minigameFlappy.flappyGameOverCount=0;
		
		AppearanceControl.instance.disableBgItems();
		
		Invoke("startMinigameFlappyGameplay",1.2f);
		
		START_MINIGAME();
		currentMiniGameGoing=2;
	}

    public void selectMinigameLipad()
    {
        START_MINIGAME();
    }

    /// <summary>
    /// Shared opening for minigames, the same exit animation, fade and sound as START_GAME. It sets
    /// gameplay flags and clears both versus-mode flags, so later code does not treat the session
    /// as a computer game or a match.
    /// </summary>
    public void START_MINIGAME(){
        print("kalabaw1234");
		
		mainMenuManangal.gotoAnimationByName("exit",false);
		tapToStartGmObj.SetActive(false);
		
		Invoke("fadeToBlackMainMenu",0.72f);
		
		SoundSystem.instance.StopAllSounds();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundPakpak,1,false);
		
		isOnVsMatchScreen=false;
		GameVars.instance.IS_ON_GAMEPLAY=true;
		GameVars.instance.NOT_ON_MAIN_MENU=true;
		
		GameVars.instance.isCompMode=false;
		GameVars.instance.isFindAMatchMode=false;
		
		GameVars.instance.adMob.hideBannerAds();
	}
	
	/// <summary>
	/// Shows minigame 1 with its tap-to-start prompt. isContinueUsed is cleared 0.1 s later through
	/// tuknene, not immediately.
	/// </summary>
	public void startMinigame1Gameplay(){
        print("kalabaw12345");
		hideMainMenu();
		ScreenManager.instance.FADE_OUT_BLACK(0.15f);
		
		ScreenManager.instance.ui_minigame1.mainScreen.SetActive(true);
        
        ScreenManager.instance.ui_minigame1.tapToStart.SetActive(true);
        Invoke("tuknene",0.1f);
        
        SoundSystem.instance.playMinigame();
	}

    void tuknene()
    {
        minigame1.instance.isContinueUsed = false;
    }
    
    /// <summary>
    /// Clears the continue flag, hides the game-over panel and fades to black at once, then
    /// restarts the minigame at 0.7 s. startMinigame1Gameplay clears the flag again 0.1 s after
    /// that.
    /// </summary>
    public void restartMinigame1(){
        minigame1.instance.isContinueUsed=false;
        ScreenManager.instance.ui_minigame1.gameOver.SetActive(false);
        Invoke("fadeToBlackMainMenu",0f);
		
		SoundSystem.instance.StopAllSounds();
		
		GameVars.instance.adMob.hideBannerAds();
        
        Invoke("startMinigame1Gameplay",0.7f);
        
        
    }
    
    public void restartMinigame2(){
        minigame2.instance.isContinueUsed=false;
        ScreenManager.instance.ui_minigame2.gameOver.SetActive(false);
        Invoke("fadeToBlackMainMenu",0f);
		
		SoundSystem.instance.StopAllSounds();
		
		GameVars.instance.adMob.hideBannerAds();
        
        Invoke("startMinigame2Gameplay",0.7f);
    }
	
	
	//The NancyMomo Saga
	public void startMinigame2Gameplay(){
        print("kalabaw12345");
		hideMainMenu();
		ScreenManager.instance.FADE_OUT_BLACK(0.15f);
		
		SoundSystem.instance.playMinigame();

        ScreenManager.instance.ui_minigame2.tapToStart.SetActive(true);
        ScreenManager.instance.ui_minigame2.miniGame2Screen.SetActive(true);
        ScreenManager.instance.ui_minigame2.mainScreen.SetActive(true);
        Invoke("tuknene2", 0.1f);
	}
    void tuknene2()
    {
        minigame2.instance.isContinueUsed = false;
    }
	/// <summary>
	/// Starts minigame 2 with an argument of 25. Nothing in this class invokes it.
	/// </summary>
	void instantiateMiniGame2(){
		
		minigame2.instance.startNow(25);
	}
    
    
    
	public void deactivateSelectMinigameUi()
	{
		ScreenManager.instance.ui_selectMiniGame.SetActive(false);
	}
	
	//Nancy Momo Land
	public void restartMinigameFlappy(){
        ScreenManager.instance.ui_minigameFlappy.gameOver.SetActive(false);
        Invoke("fadeToBlackMainMenu",0f);
		
		SoundSystem.instance.StopAllSounds();
		
		GameVars.instance.adMob.hideBannerAds();
        
        Invoke("startMinigameFlappyGameplay",0.7f);
        
		Invoke("restartNancyMomoLand",0.7f);
    }
	void restartNancyMomoLand(){
		minigameFlappy.instance.restart();
	}
	/// <summary>
	/// Unlike the other minigames, this stops all sounds instead of starting the minigame music.
	/// </summary>
	public void startMinigameFlappyGameplay(){
        print("minigame flappy start..");
		hideMainMenu();
		ScreenManager.instance.FADE_OUT_BLACK(0.15f);
		
		GameVars.instance.NOT_ON_MAIN_MENU=true;
		
		SoundSystem.instance.StopAllSounds();

        ScreenManager.instance.ui_minigameFlappy.tapToStart.SetActive(true);
        ScreenManager.instance.ui_minigameFlappy.miniGame2Screen.SetActive(true);
        ScreenManager.instance.ui_minigameFlappy.mainScreen.SetActive(true);
        
	}
	
	public void likeUsOnFacebook(){
        // Opens an external page in the system browser.
        Application.OpenURL("https://www.facebook.com/examplestudio/");
	}
	
    void Update()
    {
    }
	
}
