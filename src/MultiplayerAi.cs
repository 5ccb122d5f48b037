/*
 * Runs a computer opponent that is shown as a remote player in find-a-match mode. It picks a skill
 * level, decides when player 2 grabs by calling dila_kuwa_player2, and stages network trouble for
 * either side. Control passes through Unity Invoke timers called by method name. OnStart sets the
 * per-match chances and starts the repeating checkInternet poll. CHECK_ACTION,
 * startFromAfterRoundApearance and getBawangFromHang schedule grabs, and the slow and lost
 * connection methods chain into one another. State is shared through GameVars.instance flags, the
 * winrate field, and the active state of the InternetStatus indicator objects, which other methods
 * read as flags.
 */
using UnityEngine;

public class MultiplayerAi : MonoBehaviour {



	/// <summary>
	/// Holds the last delay CHECK_ACTION passed to getBawang in its no-mistake branch; it is
	/// overwritten each time that branch runs.
	/// </summary>
	public float reactionTime;			//fastest reaction time
	/// <summary>
	/// Percent, recomputed on every CHECK_ACTION call and compared against randomDecimal(1,100); 0
	/// means no mistake roll can pass.
	/// </summary>
	public float mistakeChance;			//chance of mistake multiplayer get bwang when wrong round selected
	/// <summary>
	/// Percent used by startFromAfterRoundApearance. OnStart sets it to 3..7 only for low winrates;
	/// otherwise it keeps its inspector or earlier value.
	/// </summary>
	public float lukoSaUnaChance;		//chance for multiplayer 1 to get bwang even before round is given
	/// <summary>
	/// Percent reset to 0 in OnStart, then set to 1..15 for some matches with winrate 45 or less;
	/// CHECK_ACTION adds 3..25 to mistakeChance when its roll passes.
	/// </summary>
	public float pataloChance;			//chance for multiplayer alog sa pagkakakuwa

	/// <summary>
	/// Percent rerolled in OnStart to 10..25. It is the first of two rolls in both
	/// disableSlowConnectionEnemy and checkForDisconnection.
	/// </summary>
	public float enemy_loseConnectionChance;				//chance to disconnect other player
	/// <summary>
	/// Percent rerolled in OnStart to 3..8; it decides once per match whether the opponent's slow
	/// connection indicator is scheduled.
	/// </summary>
	public float enemy_slowInternetChance;					//chance to have slow internet

	public float playerQuitChance;			//chance for player to quit
	public float weakInternetChance;		//chance that you disconnected

	public int chosenManananggal;
	/// <summary>
	/// Skill value from 1 to 100; getWinrate overwrites it with its pick, which may be exactly 100.
	/// Higher values shorten reaction delays and lower mistakeChance in CHECK_ACTION.
	/// </summary>
	[Range(1f,100f)]
	public float winrate;

	/// <summary>
	/// Set in Start to the first MultiplayerAi Unity finds, so other scripts reach this component
	/// through MultiplayerAi.instance.
	/// </summary>
	public static MultiplayerAi instance;

	public InternetStatus internetStatus;

	/// <summary>
	/// Cleared in OnStart and in the else branch of checkIfWaleyTalaga.
	/// </summary>
	private bool nagAway;
	/// <summary>
	/// Read by checkIfWaleyTalaga to choose between a full disconnect and a return; OnStart resets
	/// it to false.
	/// </summary>
	private bool waleyTalaga;
	/// <summary>
	/// Limits the early grab in startFromAfterRoundApearance to one per match; OnStart clears it.
	/// </summary>
	private bool isDoneLuko;
	/// <summary>
	/// True while the 5 second noInternetIn5Sec timer is armed, so repeated failed polls do not
	/// restart that timer.
	/// </summary>
	private bool checkingIfWalaNga;

	/// <summary>
	/// Upset flag set in getWinrate for a strong opponent. It forces a slow 0.45..0.68 second
	/// reaction in CHECK_ACTION and is cleared in OnStart.
	/// </summary>
	public bool mataasWinRateNaMahina;
	/// <summary>
	/// Upset flag set in getWinrate for a weak opponent. It forces a fast 0.235..0.425 second
	/// reaction in CHECK_ACTION and is cleared in OnStart.
	/// </summary>
	public bool mababaWinRateNaMalakas;

	void Start(){
		instance = FindObjectOfType(typeof(MultiplayerAi)) as MultiplayerAi;
	}
		

	/// <summary>
	/// Unity calls this with false when the app loses focus. Leaving the app on the versus screen,
	/// or during an active find-a-match game, is treated as a disconnection.
	/// </summary>
	void OnApplicationFocus( bool pauseStatus ) {


		// Skips calls that arrive before any game time has passed, such as the focus event at
		// startup.
		if(Time.time<=0){
			return;
		}

		// On the versus screen, losing focus disconnects at once, without the gameplay checks
		// further down.
		if(Manager.instance.isOnVsMatchScreen){


			if(!pauseStatus ) {

				Manager.instance.MATCH_GAME_DISCONNECTED();

			}



			return;
		}
		// Outside the versus screen, all three flags must be true before losing focus counts as a
		// disconnect.
		if(!GameVars.instance.NOT_ON_MAIN_MENU || !GameVars.instance.IS_ON_GAMEPLAY || !GameVars.instance.isFindAMatchMode){
			return;
		}

		if(!pauseStatus ) {
			
			Manager.instance.MATCH_GAME_DISCONNECTED();



		}

	}

	/// <summary>
	/// When waleyTalaga is set, ends the match as disconnected, resets the saved winstreak to 0 and
	/// saves the stats; otherwise only clears the away flag.
	/// </summary>
	public void checkIfWaleyTalaga(){
		if(waleyTalaga){
			print("completely lose connection...");

			Manager.instance.MATCH_GAME_DISCONNECTED();

			Manager.instance.dataStats.winstreak=0;
			GameVars.instance.saveDataStats();

		}else{
			print("returned from away after 5 sec...");
			nagAway=false;
		}
	}


	/// <summary>
	/// Debug helper that logs one generated name; each call picks a fresh random name.
	/// </summary>
	void displayNames(){

		print("names "+getDisplayNames());
	}

	/// <summary>
	/// Per-match setup. Outside find-a-match mode it returns before starting any timer, so no
	/// polling or fake network trouble happens there.
	/// </summary>
	public void OnStart(){

		if(!GameVars.instance.isFindAMatchMode){
			return;
		}

		checkingIfWalaNga = false;
		isDoneLuko = false;
		// Polls the connection every 1.25 seconds, first after 1.25 seconds, until cancelAllInvoke
		// stops it.
		InvokeRepeating("checkInternet",1.25f,1.25f);


		// The threshold is rerolled each match. A winrate of 20 always passes, since it is below
		// 25, while a winrate of 27 passes only when the roll is 27 to 29.
		if(winrate<=lorravelTools.randomInt(25,29)){
			lukoSaUnaChance = lorravelTools.randomDecimal(3,7);
		}
		pataloChance = 0;
		if(winrate<=45 && lorravelTools.randomInt(1,3)==1){
			pataloChance = lorravelTools.randomInt(1,15);
		}

		// Both enemy chances are rerolled here. This makes the slow-internet check on the next
		// lines use this match's value, for example 5.4, which passes for rolls 1 to 5.
		enemy_slowInternetChance = lorravelTools.randomDecimal(3,8);
		enemy_loseConnectionChance = lorravelTools.randomDecimal(10,25);


		if(lorravelTools.randomInt(1,100)<=enemy_slowInternetChance){

			// The opponent's slow connection shows up 7 to 25 seconds into the match.
			Invoke("showSlowInternetEnemy",lorravelTools.randomDecimal(7,25) );
		}



		nagAway = false;
		waleyTalaga = false;

		mataasWinRateNaMahina = false;
		mababaWinRateNaMalakas = false;
	}

	/// <summary>
	/// Pauses the game and shows the opponent's weak-connection indicator for 3 to 6 seconds. It
	/// does nothing while the local player's own weak or disconnected indicator is visible, so the
	/// two warnings never show together.
	/// </summary>
	void showSlowInternetEnemy(){

		if(!GameVars.instance.isFindAMatchMode){
			return;
		}

		if(internetStatus.weakInternetMe.activeSelf || internetStatus.disconnectedMe.activeSelf){
			return;
		}


		GameVars.instance.GAME_IS_PAUSED = true;
		internetStatus.weakInternetEnemy.SetActive(true);
		Invoke("disableSlowConnectionEnemy",lorravelTools.randomDecimal(3,6));
	
	}

	/// <summary>
	/// Ends the opponent's slow-connection episode and may turn it into a full opponent disconnect.
	/// </summary>
	void disableSlowConnectionEnemy(){
			
		if(!GameVars.instance.isFindAMatchMode){
			return;
		}

		// If the local side has trouble or a winner is already set, only the indicator is hidden,
		// and the pause stays with whoever set it.
		if(internetStatus.weakInternetMe.activeSelf || internetStatus.disconnectedMe.activeSelf || GameVars.instance.PLAYER1_IS_THE_WINNER || GameVars.instance.PLAYER2_IS_THE_WINNER ){

			internetStatus.weakInternetEnemy.SetActive(false);
			return;
		}



		// Two rolls must both pass. With enemy_loseConnectionChance at 20, a first roll of 15
		// passes and 21 fails, and the second roll must also return 1.
		if(lorravelTools.randomInt(1,100)<=enemy_loseConnectionChance && lorravelTools.randomInt(1,5)==1){
			loseConnectionEnemy();
		}


		internetStatus.weakInternetEnemy.SetActive(false);
		// loseConnectionEnemy runs synchronously above and activates disconnectedEnemy. Reading
		// that flag here keeps the game paused after a disconnect and unpauses only after a plain
		// slow spell.
		GameVars.instance.GAME_IS_PAUSED = internetStatus.disconnectedEnemy.activeSelf;
	}

	/// <summary>
	/// Final step of an opponent disconnect: hides the indicator, marks player 1 as the winner and
	/// opens the win screen.
	/// </summary>
	void gotoWinnerBecauseNoConnection(){
		internetStatus.disconnectedEnemy.SetActive(false);

		GameVars.instance.PLAYER1_IS_THE_WINNER = true;
		GameVars.instance.gotoWinScreen();
	}
	/// <summary>
	/// Only runs when player 1 leads at least 2 to 0 by round 3 or later. It then may schedule an
	/// opponent disconnect 2.5 to 4 seconds later.
	/// </summary>
	public void checkForDisconnection(){
		if(GameVars.instance.ROUND_NUMBER>=3 && GameVars.instance.player1_points>=2 &&  GameVars.instance.player2_points==0){


			// Same two-roll pattern as disableSlowConnectionEnemy, but the second roll must hit 1
			// out of randomInt(1,7).
			if(lorravelTools.randomInt(1,100)<=enemy_loseConnectionChance && lorravelTools.randomInt(1,7)==1){

				Invoke("loseConnectionEnemy",lorravelTools.randomDecimal(2.5f,4));
				print("lose the connection of enemy...");
			}



		}
	}
		

	/// <summary>
	/// Pauses the game and shows the opponent as disconnected. cancelAllInvoke then stops polling
	/// and any pending slow-connection or grab timers. gotoWinnerBecauseNoConnection is not in that
	/// cancel list, so the win screen it schedules still appears 2.5 seconds later.
	/// </summary>
	void loseConnectionEnemy(){

		GameVars.instance.GAME_IS_PAUSED = true;
		internetStatus.disconnectedEnemy.SetActive(true);
		cancelAllInvoke();
		Invoke("gotoWinnerBecauseNoConnection",2.5f);
	}

	/// <summary>
	/// Cancels pending calls by method name only. getBawang, mistakeGet, gotoMainMenu and
	/// gotoWinnerBecauseNoConnection are not listed and still fire if already scheduled.
	/// </summary>
	public void cancelAllInvoke(){
		CancelInvoke("loseConnectionEnemy");
		CancelInvoke("disableSlowConnectionEnemy");
		CancelInvoke("showSlowInternetEnemy");
		CancelInvoke("checkInternet");
		CancelInvoke("noInternetIn5Sec");
		CancelInvoke("lukoSaUnaGetBwang");
		CancelInvoke("checkIfWaleyTalaga");

	}

	/// <summary>
	/// Called when a round begins. It may schedule one early grab per match, 2 to 4 seconds later,
	/// and does nothing while paused.
	/// </summary>
	public void startFromAfterRoundApearance(){
	
		if(GameVars.instance.GAME_IS_PAUSED || isDoneLuko){
			return;
		}

		// With lukoSaUnaChance set by OnStart to 3..7, a decimal roll from 1 to 100 passes only a
		// few percent of the time.
		if(lorravelTools.randomDecimal(1,100)<=lukoSaUnaChance ){
			Invoke("lukoSaUnaGetBwang",lorravelTools.randomDecimal(2,4));
			isDoneLuko = true;
		}


	}

	/// <summary>
	/// Grabs without checking nakalitawNaAngBawang, unlike getBawang, so this grab can come before
	/// the target appears; it only checks that the game is not paused when the timer fires.
	/// </summary>
	public void lukoSaUnaGetBwang(){
		if(GameVars.instance.GAME_IS_PAUSED){

			return;
		}
		GameVars.instance.dila_kuwa_player2();
	}


	/// <summary>
	/// The first failed poll shows the local weak-connection warning, pauses the game and arms the
	/// 5 second final check. Later failed polls change nothing because checkingIfWalaNga is set. A
	/// successful poll cancels that check, hides the warning, unpauses and clears the flag.
	/// </summary>
	void checkInternet(){

		if(!lorravelTools.checkInternet()){
		
			if(!checkingIfWalaNga){
				internetStatus.weakInternetMe.SetActive(true);
				GameVars.instance.GAME_IS_PAUSED = true;
				Invoke("noInternetIn5Sec",5);

				checkingIfWalaNga = true;
			}
		}else{
			CancelInvoke("noInternetIn5Sec");
			internetStatus.weakInternetMe.SetActive(false);
			GameVars.instance.GAME_IS_PAUSED = false;
			checkingIfWalaNga = false;
		}
	}

	/// <summary>
	/// Runs 5 seconds after the first failed poll and checks the connection once more.
	/// </summary>
	public void noInternetIn5Sec(){

		// An opponent disconnect already under way takes priority, so the local failure is
		// ignored.
		if(internetStatus.disconnectedEnemy.activeSelf){
			return;
		}

		// If the connection is back, only the warning is hidden. The pause and checkingIfWalaNga
		// stay as they are until the next successful poll clears them.
		if(lorravelTools.checkInternet()){
			internetStatus.weakInternetMe.SetActive(false);

			
		}else{
			// A lasting failure ends gameplay, swaps the weak warning for the disconnected one,
			// and returns to the main menu after 1.5 seconds.
			GameVars.instance.GAME_IS_PAUSED = false;
			GameVars.instance.IS_ON_GAMEPLAY = false;

			internetStatus.weakInternetMe.SetActive(false);
			internetStatus.disconnectedMe.SetActive(true);

			Invoke("gotoMainMenu",1.5f);
		}

	}

	/// <summary>
	/// Skipped when the opponent disconnected first, because that path ends in the win screen
	/// instead.
	/// </summary>
	void gotoMainMenu(){

		if(internetStatus.disconnectedEnemy.activeSelf){
			return;
		}
		cancelAllInvoke();
		Manager.instance.goToMainMenu();

	}

	void Update(){


	}

	/// <summary>
	/// Holds the four scene indicators. Besides being shown, their active state is read by the
	/// other methods as the current network status of each side.
	/// </summary>
	[System.Serializable]
	public class InternetStatus{
		
		public GameObject disconnectedEnemy;
		public GameObject disconnectedMe;
		public GameObject weakInternetEnemy;
		public GameObject weakInternetMe;

	}

	/// <summary>
	/// Picks this match's opponent skill and stores it in winrate. It draws five random bands (a
	/// lowest to g highest) on every call, fills a list with copies of them to weight the pick, and
	/// then takes one entry at random.
	/// </summary>
	public float getWinrate(){



		float a = lorravelTools.randomDecimal(25,35);
		float b = lorravelTools.randomDecimal(38,45);
		float c = lorravelTools.randomDecimal(48,55);
		float d = lorravelTools.randomDecimal(60,70);
		float g = lorravelTools.randomDecimal(80,95);
		float e = 100;
		float[] bagsak = {a,a,a,a,b,b};
		// The winstreak checks run from low to high, so the highest threshold reached decides the
		// list. For example, a winstreak of 5 gives 5 a, 5 b, 3 c and 1 d.
		if(Manager.instance.dataStats.winstreak>=3){
			bagsak = new float[] {a,a,a,a,a,b,b,b,b,b,c};
		}
		if(Manager.instance.dataStats.winstreak>=4){
			bagsak = new float[] {a,a,a,b,b,b,b,c,c};
		}
		if(Manager.instance.dataStats.winstreak>=5){
			bagsak = new float[] {a,a,a,a,a,b,b,b,b,b,c,c,c,d};
		}
		if(Manager.instance.dataStats.winstreak>=7){
			bagsak = new float[] {a,a,b,b,c,d,g};
		}
		if(Manager.instance.dataStats.winstreak>=8){
			bagsak = new float[] {b,c,d,g};
		}
			
		// For the first 8 matches, these checks run from high to low, so the lowest threshold met
		// wins. A winstreak of 2 gives {a,a,a,b}, while a winstreak of 7 or more keeps the list
		// chosen above.
		if(Manager.instance.dataStats.match<=8){
			

			if(Manager.instance.dataStats.winstreak<=6){
				bagsak = new float[] {a,a,b,b};
			}
			if(Manager.instance.dataStats.winstreak<=4){
				bagsak = new float[] {a,a,b,b,b};
			}
			if(Manager.instance.dataStats.winstreak<=3){
				bagsak = new float[] {a,a,a,b,b};
			}
			if(Manager.instance.dataStats.winstreak<=2){
				bagsak = new float[] {a,a,a,b};
			}
			if(Manager.instance.dataStats.winstreak<=1){
				bagsak = new float[] {a,a,a,a};
			}

		}

		// Takes one random entry from the list, so bands that appear more often are more likely.
		float pileWinner = bagsak[lorravelTools.randomInt(0,bagsak.Length-1)];

		// From match 8 on, a roll of 1 out of randomInt(1,20) replaces the pick with 100.
		if(lorravelTools.randomInt(1,20)==1 && Manager.instance.dataStats.match>=8){
			pileWinner = e;
		}

		if(Manager.instance.dataStats.match<=10){
			if(winrate>=70 && lorravelTools.randomInt(1,12)==1){
				mataasWinRateNaMahina = true;
			}
			if(winrate<=35 && lorravelTools.randomInt(1,14)==1){
				mababaWinRateNaMalakas = true;
			}
		}


		winrate = pileWinner;

		return pileWinner;

	}

	/// <summary>
	/// Called once per round to plan player 2's action. It chooses between a mistaken early grab
	/// and a timed correct grab, and computes both the odds and the delay.
	/// </summary>
	public void CHECK_ACTION(){

		if(!GameVars.instance.IS_ON_GAMEPLAY || !GameVars.instance.NOT_ON_MAIN_MENU){
			return;
		}
		if(!GameVars.instance.isFindAMatchMode){
			return;
		}


		// If the round's call was wrong, player 2 reacts almost at once, after 0.1 seconds,
		// through getBawang.
		if(GameVars.instance.nagKamaliNgKuwa){
			Invoke("getBawang",.1f);
			return;
		}


		print("MULTPLAYER GET BWANG3");
		// Base mistake odds fall as winrate rises. Winrate 50 with factors 1.25 and 0.2 gives (100
		// − 62.5) × 0.2 − 0.5 = 7.0. Winrate 90 with 1.3 gives a negative value, which is clamped
		// to 0.
		mistakeChance =		(100 - winrate * lorravelTools.randomDecimal(1.2f,1.33f)) ;
		mistakeChance = 	mistakeChance * lorravelTools.randomDecimal(.12f,.225f);


		mistakeChance = mistakeChance - (winrate*0.01f);
		if(mistakeChance<=0){
			mistakeChance = 0;
		}

		// These overrides replace the value in order, so the last one that passes wins. The round
		// 1 and round 3 bonuses below are added on top of whatever remains.
		if(lorravelTools.randomInt(1,23)==1 && winrate<70){
			mistakeChance = lorravelTools.randomDecimal(5,15);
		}

		// The round threshold is rerolled each call, so from round 3 to 5 on, this rare 40..70
		// spike becomes possible.
		if(lorravelTools.randomInt(1,33)==1 && GameVars.instance.ROUND_NUMBER >= lorravelTools.randomInt(3,5)){
			mistakeChance = lorravelTools.randomDecimal(40,70);
		}

		if(GameVars.instance.ROUND_NUMBER>=GameVars.instance.HOW_MANY_ROUNDS && lorravelTools.randomInt(1,10)==1){
			mistakeChance = lorravelTools.randomDecimal(6,10);	//mataas na win rate tapos ka maski last round di mka pagkamali
		}


		if(GameVars.instance.ROUND_NUMBER==1 && lorravelTools.randomInt(1,2)==1){
			mistakeChance += lorravelTools.randomInt(5,6); 
		}

		if(GameVars.instance.ROUND_NUMBER==3 && lorravelTools.randomInt(1,12)==1 && winrate<84){
			mistakeChance += lorravelTools.randomInt(10,15);
		}









		// Multiplication binds first, so the base delay is 1 − (winrate/100 × k). Winrate 50 with
		// k 0.8 gives 0.6 seconds, and winrate 100 with k 0.9 gives 0.1 seconds.
		float raNiyongGinamit = 1f-((winrate/100)) * lorravelTools.randomDecimal(0.7f,0.9f);
		bool isBaho = false;
		// Only opponents at 75 or higher can roll this. When it passes, 0.2..0.33 seconds is added
		// to the base delay further down.
		if(lorravelTools.randomInt(1,12)==1 && winrate>=75){			//kapag seer paminsan minsan baho na a din hahaha...
			isBaho = true;
		}

		if(lorravelTools.randomDecimal(1,100)<=pataloChance){			//kapag payatot parang wala na sa isip mababaw nalang talaaga
			mistakeChance += lorravelTools.randomDecimal(3,25);
		}

		if(winrate<=29 && lorravelTools.randomInt(1,6)==1){			//kapag payatot parang wala na sa isip mababaw nalang talaaga
			mistakeChance += lorravelTools.randomDecimal(7,12);
		}



		if(isBaho){
			raNiyongGinamit += lorravelTools.randomDecimal(0.2f,0.33f);	
		}


		// A mistake is planned only before the target has appeared. Its delay is a small share of
		// the base, so 0.6 seconds becomes about 0.04 to 0.09 seconds.
		if(lorravelTools.randomDecimal(1,100)<=mistakeChance && !GameVars.instance.nakalitawNaAngBawang){
			Invoke("mistakeGet",raNiyongGinamit* lorravelTools.randomDecimal( 0.07f , .15f) );
			print("mistake chance multiplayer");
		}else{ //else naman wlang mali na this round
			print("MULTPLAYER GET BWANG");

			// Each later assignment replaces the earlier ones. The upset flags come last, so when
			// either is set it decides the delay, and mataasWinRateNaMahina wins if both are set.
			if(winrate<=45 && lorravelTools.randomInt(1,20)==1){
				raNiyongGinamit = raNiyongGinamit*lorravelTools.randomDecimal(.5f,.75f);
			}
			if(winrate>=76 && lorravelTools.randomInt(1,15)==1){
				raNiyongGinamit = raNiyongGinamit*lorravelTools.randomDecimal(1.33f,1.77f);
			}



			if(lorravelTools.randomInt(1,20)==1){
				raNiyongGinamit = lorravelTools.randomDecimal(.18f,.25f);
			}

			if(winrate>=80 && lorravelTools.randomInt(1,7)==1 ){
				raNiyongGinamit = lorravelTools.randomDecimal(.45f,.7f);
			}

			if(mababaWinRateNaMalakas){
				raNiyongGinamit = lorravelTools.randomDecimal(0.235f,0.425f);
			}

			if(mataasWinRateNaMahina){
				raNiyongGinamit = lorravelTools.randomDecimal(0.45f,0.68f);
			}

			reactionTime= raNiyongGinamit;
			Invoke("getBawang",reactionTime);
		}

	}


	/// <summary>
	/// Grabs without checking whether the target has appeared, which is what makes it a mistake. It
	/// does nothing once the game is over, paused or back on the main menu.
	/// </summary>
	void mistakeGet(){
		if(GameVars.instance.IS_GAME_OVER || GameVars.instance.GAME_IS_PAUSED || !GameVars.instance.NOT_ON_MAIN_MENU){
			return;
		}
		GameVars.instance.dila_kuwa_player2();
	}

	/// <summary>
	/// Grabs only if the target is already showing; if this fires too early, nothing happens and no
	/// retry is scheduled.
	/// </summary>
	public void getBawang(){

		if(GameVars.instance.IS_GAME_OVER || GameVars.instance.GAME_IS_PAUSED || !GameVars.instance.NOT_ON_MAIN_MENU){
			return;
		}


		if(GameVars.instance.nakalitawNaAngBawang){

			GameVars.instance.dila_kuwa_player2();

		}
	}

	/// <summary>
	/// Schedules getBawang with a delay picked from eight entries; three of them are zero, so quick
	/// reactions are the most common.
	/// </summary>
	public void getBawangFromHang(){


		if(GameVars.instance.IS_GAME_OVER || GameVars.instance.GAME_IS_PAUSED || !GameVars.instance.NOT_ON_MAIN_MENU){
			return;
		}

		float[] bawng = {0,0,0,0.25f,0.5f, 0.33f, lorravelTools.randomDecimal(0.55f,1), lorravelTools.randomDecimal(0.77f,1.25f) };
	
		Invoke("getBawang",bawng[ lorravelTools.randomInt(0, bawng.Length -1)]);
	}



	/// <summary>
	/// Returns a random name from playerNames. For names of 7 characters or fewer, and when
	/// randomInt(1,4) returns 1, digits are added to the end.
	/// </summary>
	public string getDisplayNames(){

		print("getting names on list  [" + playerNames.Length +"]");
		string nickName = playerNames[lorravelTools.randomInt(0,playerNames.Length-1)];
		if(lorravelTools.randomInt(1,4)==1 && nickName.Length<=7){
			// Digits come only from 1 to 9, never 0, and since each is picked by a random index
			// they can repeat.
			int[] randomNumber = {1,2,3,4,5,6,7,8,9}; //9
			lorravelTools.RandomizeIntArray(randomNumber);
			int wew = lorravelTools.randomInt(1,3);
			// The loop runs wew + 1 times, so when wew is 2 a seven-letter name becomes ten
			// characters long.
			for(int i =0; i<=wew; i++){
				nickName += ""+ randomNumber[lorravelTools.randomInt(0,randomNumber.Length-1)];
			}

		}
		return nickName;
	}


	/// <summary>
	/// Pool of candidate display names. Repeated entries are more likely to be picked in proportion
	/// to how often they appear.
	/// </summary>
	private string[] playerNames = {
		//extended
		"ggg100"
		,"shiela77"
		,"jay55"
		//extended

		,"kitkat"
		,"boooooooom"
		,"laserBeam"
		,"101Dogs"
		,"garyDavid"
		,"asump"
		,"jhkjahhas"
		,"wondergirl"
		,"mabaho"
		,"petmalu"
		,"lodi"
		,"cowhead8888"
		,"multoSaBanga"
		,"bello01"
		,"klamy"
		,"ziperSnatch"
		,"boss baby"
		,"100 legal"
		,"almighty push"
		,"efren"
		,"james"
		,"gioromeo"
		,"kambingka"
		,"mabaho"
		,"april"
		,"ellen"
		,"sofia"
		,"ina"
		,"joseph"
		,"jonas"
		,"donat"
		,"mayanne"
		,"gab"
		,"cariel"
		,"chichi"
		,"tristan"
		,"emila"
		,"grace"
		,"danny"
		,"ong88"
		,"zipline"
		,"thegreatone"
		,"kalabaw"
		,"asim"
		,"sumpa"
		,"kksajh"
		,"eggsandwich"
		,"mayo"
		,"lebron"
		,"wade"
		,"pacquiao"
		,"daisy"
		,"lupa"
		,"lapulapu"
		,"ernesto"
		,"junior7"
		,"allan"
		,"tonton"
		,"aris"
		,"joan"
		,"baby"
		,"june"
		,"paolo"
		,"jannelle"
		,"alma"
		,"carol"
		,"kane"
		,"cath"
		,"luigi"
		,"boxingero"
		,"hayupss"
		,"alimasag"
		,"mcGregor"
		,"maywidir"
		,"pacquiao"
		,"pacman"
		,"jose"
		,"george"
		,"patty"
		,"pia"
		,"pauleen"
		,"rio"
		,"jeremy"
		,"justine"
		,"luz"
		,"liliette"
		,"devine"
		,"jenina"
		,"jessica"
		,"ian"
		,"jen"
		,"mency"
		,"godo"
		,"godofredo"
		,"gogogo"
		,"aliza"
		,"abelle"
		,"arbee"
		,"mae"
		,"miling"
		,"gkao72"
		,"dzm21"
		,"walakapake"
		,"arnold"
		,"raymond"
		,"jayjay"
		,"alvin"
		,"recardo"
		,"kibb223"
		,"jomil"
		,"glenn"
		,"marixie"
		,"leana"
		,"cigirl"
		,"diana"
		,"sarah"
		,"bea"
		,"ceejoy"
		,"roseanne34"
		,"rosemaerry"
		,"xmasna"
		,"wagkang"
		,"mabilog"
		,"lukokaba"
		,"pepesmith"
		,"rockenroll"
		,"walletsize"
		,"badingerz"
		,"katkat"
		,"anime287"
		,"naruto"
		,"nauto121"
		,"boruto"
		,"batmanrobin25"
		,"superman"
		,"kuthcaraka"
		,"liza"
		,"enrique"
		,"zanjoe"
		,"beaalonz"
		,"mandirigma"
		,"pinoypride"
		,"pbbteens"
		,"vice00"
		,"bruno"
		,"layla"
		,"karina"
		,"alucard"
		,"sun"
		,"franco"
		,"natalia223"
		,"zimbabwe"
		,"grabe"
		,"lilwayne"
		,"lilziza"
		,"arnold257"
		,"fork"
		,"nitifyzer"
		,"enzo8"
		,"jackMa"
		,"mahalkita"
		,"jennifer"
		,"grindewz"
		,"haly"
		,"holly"
		,"rickyback"
		,"zimbro"
		,"shingwitz"
		,"neneng"
		,"josephyo"
		,"hackelbery"
		,"allyz"
		,"gimaras"
		,"duterte"
		,"michaelawsome"
		,"michelle"
		,"backto"
		,"harry"
		,"lyla"
		,"nina"
		,"ningangk"
		,"iak2"
		,"hokage"
		,"petmalup"
		,"zibra"
		,"elepante"
		,"awkard0"
		,"jim"
		,"kkk"
		,"curry"
		,"stephcurry"
		,"hana"
		,"trixi"
		,"trix"
		,"mm19"
		,"celestino"
		,"miling"
		,"gimaraz"
		,"haduken"
		,"picolot"
		,"stevenson"
		,"fishoil"
		,"exatcly"

		,"sophia" //3branch
		,"jackson"
		,"emma"
		,"aiden"
		,"olivia"
		,"lucas33"
		,"ava"
		,"liam"
		,"mia"
		,"noah"
		,"isabella"
		,"ethan"
		,"riley"
		,"mason"
		,"aria"
		,"caden" 
		,"zoe" 
		,"oliver" 
		,"charlotte" 
		,"elijah" 
		,"lily"
		,"greyson" 
		,"jacob"
		,"baconboy" 
		,"amelia" 
		,"michael"
		,"emily" 
		,"benjamin" 
		,"madelyn"
		,"carter" 
		,"aubrey"
		,"james" 
		,"adalyn" 
		,"jayden" 
		,"madison" 
		,"logan"
		,"chole" 
		,"alexander"
		,"harper"
		,"caleb" 
		,"abigail" 
		,"ryan"
		,"ryanbanget"
		,"ryan202"
		,"aaliyah" 
		,"luke"
		,"abery" 
		,"avery" 
		,"daniel"
		,"jonjones" 
		,"floyd" 
		,"evelyn"
		,"jcak" 
		,"kakk" 
		,"jack"
		,"kaylee"
		,"kaylee02" 
		,"kyle1981"
		,"kaylee"
		,"william"
		,"wililiam70"
		,"wiliam6280"
		,"ella" 
		,"ellamae"
		,"owen"
		,"owenz2"
		,"ellie" 
		,"lee" 
		,"leeminho"
		,"leecya"
		,"gabriel"
		,"scarlette"
		,"matthew"
		,"arianna"
		,"arrianna16"
		,"arianamae"
		,"zipzup"
		,"conor" 
		,"mcgregor"
		,"conor88"
		,"hailly"
		,"haily20"
		,"jayce"
		,"nora"
		,"norania"
		,"isaac" 
		,"isaac55"
		,"isaacjr"
		,"addison"
		,"sebastian"
		,"sebastianmade"
		,"sebatian9"
		,"brooklyn"
		,"brook"
		,"barok"
		,"brock"
		,"henry" 
		,"honey"
		,"hendry"
		,"hendz"
		,"herry"
		,"henric23"
		,"jericho"
		,"hannah"
		,"muhammad"
		,"ali"
		,"mila"
		,"mil"
		,"milason"
		,"miliania"
		,"milan"
		,"milac"
		,"mulach"
		,"milly"
		,"leah"
		,"leah101"
		,"leahz"
		,"leahcruz"
		,"leahganda"
		,"leahsi"
		,"alodia"
		,"rampage"
		,"wyatt" 
		,"yatch"
		,"yatt"
		,"yatte01"
		,"elizabeth"
		,"eliz"
		,"eliza"
		,"elish"
		,"elush"
		,"ell"
		,"dylan" 
		,"drill"
		,"dyll"
		,"dylan520"
		,"dylannn"
		,"lanny"
		,"lani"
		,"sarah"
		,"sarahjane"
		,"sarh"
		,"sahara"
		,"sareh"
		,"surr"
		,"nathan"
		,"nataniel"
		,"nate"
		,"naz"
		,"natung"
		,"nathh"
		,"nahhh"
		,"eliana" 
		,"elizna"
		,"elianza"
		,"purok2"
		,"julian" 
		,"ian" 
		,"juliana"
		,"julian58"
		,"juliancarb"
		,"machenzie"
		,"machenziep" 
		,"machen"
		,"maco"
		,"macmac"
		,"mamac34"
		,"elush"
		,"babhusg"
		,"babush"
		,"peyton"
		,"peyytoon"
		,"toons"
		,"cartoon"
		,"toonboom"
		,"payton20"
		,"levi"
		,"levish"
		,"lebb"
		,"levvy"
		,"levy8"
		,"lev"
		,"kev"
		,"maria"
		,"harap"
		,"sharapova"
		,"mariaoz"
		,"maries"
		,"maraedw"
		,"mariap"
		,"marry"
		,"marryyou"
		,"merry"
		,"mare"
		,"mare0"
		,"isaiah"
		,"isiah9"
		,"ish"
		,"isaiah"
		,"thomas"
		,"tom"
		,"tommy"
		,"snacu"
		,"snacktym"
		,"grace"
		,"bythegrace"
		,"gracee"
		,"grain"
		,"grade91"
		,"grace0001"
		,"deogracia"
		,"gramy"
		,"landon"
		,"lann"
		,"dilan"
		,"gore"
		,"gora"
		,"bora"
		,"iloilo"
		,"landon"
		,"failon"
		,"faldon"
		,"zach"
		,"adeline"
		,"adell"
		,"adelene"
		,"adeline"
		,"dsss"
		,"dds"
		,"adelina"
		,"adeline05"
		,"hanna"
		,"hanah"
		,"hanami"
		,"tamiya"
		,"airsoft"
		,"bulak"
		,"cotton"
		,"cottoncandy"
		,"cottonbuddy"
		,"coat"
		,"kit"
		,"kettle"
		,"kin"
		,"loisa"
		,"loisahart"
		,"loisalab"
		,"kishua"
		,"kithc"
		,"kitchy"
		,"david"
		,"goliath"
		,"davidson"
		,"dave"
		,"elena"
		,"elena9"
		,"christian"
		,"chris"
		,"chrisy"
		,"chriss0025"
		,"anna"
		,"anne"
		,"ani"
		,"drew"
		,"uncledrew"
		,"drew761"
		,"andrew"
		,"andy"
		,"victor"
		,"victoria"
		,"vic"
		,"vicy"
		,"vicky"
		,"brayden"
		,"hooy"
		,"hidan"
		,"hidan45"
		,"camille"
		,"camilla"
		,"camille22"
		,"john"
		,"johnny"
		,"jonjon"
		,"janjan"
		,"lilian"
		,"lilianev"
		,"lincoln"
		,"isaac"
		,"everest"
		,"hondaum"
		,"toyota"
		,"gama"
		,"gamemaster"
		,"jose"
		,"pepito"
		,"mvee"
		,"jybee"
		,"michaelV"
		,"osama"
		,"math233"
		,"ttec"
		,"eita"
		,"ksafa"
		,"itchek"
		,"lek"
		,"tikn"
		,"jnm"
		,"danum"
		,"kontra"
		,"balbi"
		,"damdam"
		,"singapore87"
		,"wadawee"
		,"witwee"
		,"truepinoy"
		,"fredieroach"
		,"ismael"
		,"hydro"
		,"hydra"
		,"belo"
		,"rrqlemon"
		,"jessnolimit"
		,"sabaw"
		,"gulay"
		,"ukso99"
		,"bugso123"
		,"halimbawaraw"
		,"kesame"
		,"itachi"
		,"uchiha"
		,"lee21"
		,"sampa"
		,"gumamela"
		,"ansabe"
		,"hoy"
		,"billy"
		,"colleen"
		,"astroboy"
		,"willington"
		,"petron90s"
		,"gimarak"
		,"lapulapu"
		,"ambahomo"
		,"talona"
		,"ikawnabesh"
		,"beshy18"
		,"gio14"
		,"march1"
		,"luna"
		,"laluna"
		,"lizasiguera"
		,"heartache"
		,"pakbet"
		,"cactus88"
		,"lumpia"
		,"hipon"
		,"hapon"
		,"pikonkc"
		,"papampam"
		,"alikabok"
		,"matikas"
		,"sampaloc"
		,"children11"
		,"batabatuta"
		,"mutamo"
		,"gjahan"
		,"wlkkk"
		,"kisklld"
		,"mm900"
		,"bullet7"
		,"bullet05"
		,"fasterbest"
		,"whatthe"
		,"popeye"
		,"sailorman"
		,"gwapoko"
		,"gwapo"
		,"mastergwapo"
		,"pogi23"
		,"pogi99"
		,"pogidaw"
		,"zamby299"
		,"nicole"
		,"nicolekidman3"
		,"y855"
		,"gwapa10"
		,"magandaako"
		,"magandame"
		,"impacto"
		,"halimuyak"
		,"siopao"
		,"mastershiomai"
		,"pansitan9"
		,"pansitako"
		,"bagoong67"
		,"tornado"
		,"batangmagnet"
		,"suntokbuwan"
		,"suntukan8"
		,"henyo"
		,"alipingisa"
		,"wazap"
		,"adup"
		,"wazup"
		,"angel"
		,"ginebra"
		,"alakpamore"
		,"alakdan"
		,"ahas20"
		,"tuklaw100"
		,"punchy"
		,"chabby"
		,"wrestler"
		,"shampooboy"
		,"coco"
		,"cocoa2"
		,"power3"
		,"monithor"
		,"lifta"
		,"treehouse"
		,"vitamin"
		,"vitamina"
		,"accent"
		,"koreaboy"
		,"kpop101"
		,"darling2"
		,"darling700"
		,"howsda"
		,"101tube"
		,"agriboy"
		,"flowergirl"
		,"pawnshop08"
		,"killabot"
		,"dakmana"
		,"halimuyak"
		,"bangbang"
		,"zipzoop"
		,"bilis"
		,"supermang"
		,"superyong"
		,"superwan"
		,"payatot"
		,"potatoboy"
		,"pyongyang"
		,"jjjok"
		,"jokelng"
		,"assemble6"
		,"99wish"
		,"oishimen"
		,"jongjong"
		,"beth"
		,"iloveu"
		,"sweetgirl"
		,"sweetboy"
		,"idk"
		,"afkman"
		,"anghaba"
		,"bulalomaster"
		,"masterboy"
		,"masterin"
		,"agaduba"
		,"1tamad"
		,"huwantamad"
		,"kasapader"
		,"pader"
		,"roy"
		,"parengroy"
		,"roymuatan"
		,"alergykid"
		,"aleryman"
		,"mangjose"
		,"gamitmo"
		,"snakeladerr"
		,"ladderman"
		,"alimango"
		,"asintado"
		,"zaccc"
		,"ziccch"
		,"michh"
		,"elmo"
		,"tansan"
		,"tantantan"
		,"abbygirl"
		,"sweetmo"
		,"potataka"
		,"bengbeng"
		,"uzumaki"
		,"naruto222"
		,"balbon03"
		,"100bengbeng"
		,"kalan"
		,"alma99"
		,"gitnangb"
		,"jamli"
		,"cord"
		,"mouse"
		,"kakamouse"
		,"juhanghang"
		,"juana21"
		,"olo"
		,"yolo"
		,"fever100"
		,"susan5"
		,"susginuu"
		,"anggaling"
		,"cardplayer"
		,"jhastler"
		,"jomoo"
		,"gang200" 
		,"zpoo" 
		,"elctron"
		,"spidyguy" 
		,"americanboy" 
		,"amboy56"
		,"bakdum" 
		,"beekz" 
		,"berzinga"
		,"alidiam" 
		,"aldub" 
		,"99me" 
		,"zingguang"
		,"walltz" 
		,"diney28" 
		,"chann010"  
		,"pingpyang10" 
		,"juumi" 
		,"jimmykimmel"
		,"jamjam" 
		,"iluzuon25" 
		,"olop12" 
		,"78kair"
		,"valir08" 
		,"valirag71" 
		,"ragy" 
		,"rag1" 
		,"mp3woop"
		,"amzona02" 
		,"galingkodaw" 
		,"agumba19"
		,"lorraine18" 
		,"ikawnadaw" 
		,"alakdan1762"
		,"bushabush" 
		,"gilas16" 
		,"teamgilas"
		,"bagzook"  
		,"bazooka22"  
		,"bornlegacy" 
		,"jumanji"
		,"boywazak" 
		,"efren8" 
		,"handyman" 
		,"husbandme"
		,"ilawme5" 
		,"jet9" 
		,"jetlo01" 
		,"angrybird"
		,"angrycow88" 
		,"jackmalufet" 
		,"wildboy2"
		,"wildkid31" 
		,"angryyou" 
		,"sampazit"
		,"earnings61" 
		,"pesoboy" 
		,"glamgalm" 
		,"clamclam"
		,"asintado2" 
		,"yuppp" 
		,"jameswap" 
		,"jamesyapp21"
		,"oggie54" 
		,"annecurtis36" 
		,"jelo" 
		,"lemongreen" 
		,"sheepdoe" 
		,"multoko" 
		,"manny" 
		,"mommyd" 
		,"pulangbwan" 
		,"asulnapakpak"
		,"tulenko" 
		,"nonono"
		,"wiggly" 
		,"wiigglle" 
		,"willy" 
		,"yoyo42" 
		,"eyeoftiger" 
		,"tigereye"
		,"mindblow" 
		,"inacurate61"
		,"wanzys09" 
		,"yourname" 
		,"youmein" 
		,"leedongwoo" 
		,"federer" 
		,"kimlm" 
		,"louie" 
		,"leedahae"
		,"kimtaehae" 
		,"rubyred" 
		,"palawan" 
		,"cebuanahere" 
		,"chairry"
		,"saxofone" 
		,"blitzz101" 
		,"shitzu" 
		,"goofy" 
		,"mickey" 
		,"luisita"
		,"patricia" 
		,"ehem" 
		,"josephine"
		,"anghelito" 
		,"cabanutan" 
		,"calrk" 
		,"kent" 
		,"rippo" 
		,"bluemaru" 
		,"uizmo"
		,"leaf" 
		,"southpaw" 
		,"lefthook" 
		,"glips" 
		,"stalone" 
		,"jeffry" 
		,"banjo" 
		,"isko23" 
		,"lebronjames" 
		,"lazycat"
		,"harlem"
		,"globii"
		,"susan38"
		,"ernesto"
		,"galvy"
		,"trishy"
		,"mae" 
		,"josiah"
		,"jessy6"
		,"jared"
		,"pj86"
		,"mella"
		,"windiiman"
		,"kabayo"
		,"meeeeee"
		,"wif2018"
		,"chocolate"
		,"cocomartinez" 
		,"joycecath" 
		,"izen017"
		,"facepalm"
		,"donna"
		,"job54"
		,"ligaya"
		,"estong"
		,"baldo3"
		,"bebott"
		,"catherine"
		,"loyza"
		,"amihan"
		,"ezikiel"
		,"bubu"
		,"blengbleng"
		,"tunaspecial"
		,"saudyboy"
		,"pinoyako"
		,"noypi"
		,"petmalu999"
		,"petmalufet"
		,"lodi"
		,"mj"
		,"lodi7"
		,"jordan"
		,"pidol"
		,"idol"
		,"kiven"
		,"kyotchi"
		,"faraday"
		,"scoutmac"
		,"bigboss"
		,"bigBOZZ"
		,"elmaya"
		,"shinshan"
		,"guilee"
		,"guirmo"
		,"kimmy"
		,"gerard"
		,"pepito"
		,"pippen"
		,"zach"
		,"wade"
		,"paul"
		,"paul3"
		,"durantula"
		,"louis"
		,"vilma"
		,"andrew"
		,"barry"
		,"mitchyyy"
		,"william"
		,"henry2258"
		,"zuzuki"
		,"jojo"
		,"zanjo"
		,"mike"
		,"dingdong"
		,"clima"
		,"scaryX"
		,"winona"
		,"vianca"
		,"juvani"
		,"giovani"
		,"philip"
		,"dominique"
		,"thomas"
		,"annie"
		,"lifeofpi"
		,"bustamante"
		,"bata"
		,"goebert"
		,"antonio"
		,"june2003"
		,"wildcat"
		,"emer"
		,"beepers"
		,"eric"
		,"dij44"
		,"dji"
		,"usa"
		,"nope"
		,"jns"
		,"charmaine"
		,"pacita"
		,"ivan"
		,"samantha"
		,"laurice"
		,"ian"
		,"ceejoy"
		,"king"
		,"pankz"
		,"angela"
		,"life"
		,"jayr"
		,"norvy"
		,"carl"
		,"sean"
		,"armando"
		,"juancho"
		,"chbo65"
		,"benedick"
		,"belle"
		,"therese"
		,"jelenie"
		,"joanna"
		,"aldwin"
		,"erickson"
		,"von"
		,"bon"
		,"marcloyd"
		,"ray"
		,"oliver"
		,"aprille"
		,"brayan"
		,"allen"
		,"rafaela"
		,"james31"
		,"marriss"
		,"ederlyn"
		,"dana"
		,"cloe"
		,"dee"
		,"yeon"
		,"sydney"
		,"jason5"
		,"koji"
		,"carele"
		,"carleen"
		,"melisa"
		,"rei"
		,"jhans"
		,"basil"
		,"joshua"
		,"madelene"
		,"rommelle"
		,"babalu"
		,"matt"
		,"mark"
		,"timi"
		,"kiel"
		,"cesar"
		,"inelle"
		,"carmelo"
		,"brian"
		,"danica"
		,"alexander"
		,"ron"
		,"yulim"
		,"sensei"
		,"kenneth"
		,"kelvin"
		,"gabgab"
		,"bantay"
		,"ichiey"
		,"jaymor"
		,"charles"
		,"black"
		,"hypebeast"
		,"hypebeast99"
		,"jhomell"
		,"eden"
		,"marty"
		,"boykurap"
		,"queen"
		,"klein"
		,"sofia"
		,"iya"
		,"scott"
		,"shaq"
		,"scarlette"
		,"nicole"
		,"nicoline"
		,"gabriele"
		,"helen"
		,"rosy"
		,"julien"
		,"veronica"
		,"nadine"
		,"kenken"
		,"diana"
		,"alina"
		,"maddy"
		,"ehya"
		,"yana"
		,"kathy"
		,"mara"
		,"kymberly"
		,"jane"
		,"krista"
		,"isabel"
		,"victoria"
		,"rosalie"
		,"claire"
		,"miriam"
		,"gracie"
		,"katrin"
		,"jeorgia"
		,"sapphire"
		,"edina"
		,"alodia"
		,"valentina"
		,"moe"
		,"nikki"
		,"chai"
		,"emily08"
		,"lei"
		,"berna"
		,"nicole26"
		,"marga"
		,"junice"
		,"deng"
		,"paulina"
		,"lisa"
		,"angelina"
		,"sasha"
		,"jacklyn"
		,"jennifer52"
		,"fujiko"
		,"barbara"
		,"olga"
		,"bhel"
		,"fay"
		,"mira"
		,"kayrine"
		,"melody"
		,"ramona"
		,"yana"
		,"yanns"
		,"yanz"
		,"natali"
		,"natlia"
		,"anna"
		,"bernadette"
		,"claudia"
		,"zab"
		,"elsa"
		,"matte"
		,"draemonz21"
		,"guilermo"
		,"enya18"
		,"sweet16"
		,"happy18"
		,"geoff"
		,"acron"
		,"chigigua"
		,"jiraiya"
		,"kisame"
		,"oscar"
		,"beltida"
		,"amare"
		,"hasshoo"
		,"user60"
		,"hangover3"
		,"metrodeal"
		,"wazzupzy"
		,"xashaa16"
		,"harold"
		,"haroldTan"
		,"libruun"
		,"steph31"
		,"johnson6"
		,"jamie"
		,"art"
		,"pocahontas"
		,"diwata"
		,"mariaclara"
		,"locsin"
		,"annamarie"
		,"kristel"
		,"kristen"
		,"josefa81"
		,"sweetanna"
		,"barbero"
		,"hotdogman"
		,"elisha12"
		,"hawk"
		,"hawkeye"
		,"thehulk"
		,"ironman"
		,"wondergirl"
		,"darna"
		,"angpanday"
		,"assasin"
		,"mustasa"
		,"kubabi"
		,"dreamgirl"
		,"howareyou"
		,"erica"
		,"aurora"
		,"mason"
		,"jepjep"
		,"amazon"
		,"amazona"
		,"elit16"
		,"watawat"
		,"angbilis"
		,"kangkuro"
		,"terry"
		,"larry"
		,"asperin"
		,"linistym"
		,"kayoden"
		,"hypebeast18"
		,"wallet"
		,"themask"
		,"agriboy"
		,"aprilboy"
		,"kyle"
		,"lyiree001"
		,"hanep"
		,"glennbutug"
		,"jcveras"
		,"kikiam"
		,"torress"
		,"gulaman"
		,"chavezjr"
		,"mmanrang"
		,"dakila"
		,"peppay06"
		,"aquarius"
		,"mcario"
		,"ayskenji"
		,"ayeisha"
		,"slash"
		,"swifer"
		,"tiger05"
		,"lionhead"
		,"mrthoot"
		,"annaestrada"
		,"hixon"
		,"andy"
		,"shavy"
		,"snopp"
		,"roger"
		,"lesley"
		,"kerry"
		,"karina"
		,"iguadala9"
		,"mamboot"
		,"yesyesyo"
		,"inday"
		,"clara"
		,"mara17"
		,"wannabe326"
		,"donairebox"
		,"hope"
		,"adeline"
		,"shina"
		,"shaina"
		,"lady"
		,"girlysweet"
		,"patria"
		,"sirach"
		,"eric"
		,"piawurtbuk"
		,"jamieanne"
		,"kcgonzalez"
		,"melissa"
		,"maefernandez"
		,"alexalee"
		,"alex"
		,"alexgonzaga"
		,"xiemeldon"
		,"yemenking"
		,"maggieyap"
		,"maggie7"
		,"melinda"
		,"gomez002"
		,"wannabee"
		,"audry"
		,"aubrey"
		,"aybrymiles"
		,"joyce4ver"
		,"samanthalee"
		,"santos33"
		,"joysingson"
		,"pineda04"
		,"agustus"
		,"estradamigz"
		,"claylayap"
		,"yenMendoza"
		,"lucas833"
		,"honeypaz"
		,"antoninio"
		,"bernabe"
		,"salvador12"
		,"babygio"
		,"babymaxim"
		,"febigbig"
		,"lykamadrid"
		,"clownface"
		,"pinocio"
		,"eugine"
		,"vincent"
		,"dennis"
		,"alfred"
		,"jeremiah"
		,"aileencruz"
		,"ragnar"
		,"westbrook3"
		,"tmac"
		,"du30"
		,"hayabusa"
		,"sweetengland"
		,"potatochips"
		,"annadeguzman"
		,"harrysantos"
		,"michellecastro"
		,"benddizon"
		,"inelle"
		,"maxxie"
		,"shyna"
		,"betnabet"
		,"hilda"
		,"lotti"
		,"lotty"
		,"lotlot"
		,"lizamae"
		,"harley"
		,"gracie16"
		,"rollo"
		,"khan"
		,"juggernut"
		,"barbaralopez"
		,"barbs"
		,"barbara"
		,"kristina"
		,"krista"
		,"shane"
		,"shayne88"
		,"agustus"
		,"januario"
		,"elizabeth"
		,"clone34"
		,"virus221"
		,"genesis"
		,"gangsta005"
		,"lantaca"
		,"bless"
		,"bimbim"
		,"boom"
		,"shield64"
		,"champie"
		,"lolit"
		,"lollita"
		,"macmac"
		,"mcdo"
		,"sandara"
		,"estreala.jr"
		,"winona"
		,"giovanni"
		,"giovanni32"
		,"jeromechan"
		,"umbrelaa"
		,"coach96"
		,"jungjang"
		,"hipon"
		,"hapon"
		,"domeng"
		,"mokong"
		,"kurdapya"
		,"hati"
		,"krakken"
		,"tulfo"
		,"erwin"
		,"edwin"
		,"sr.frank"
		,"publino"
		,"stachurch"
		,"laxamana"
		,"kamote"
		,"kamote44"
		,"flappy"
		,"juma"
		,"l3br0n"
		,"lbj"
		,"jhonesteban"
		,"katt"
		,"kaithpuno"
		,"jomarismael"
		,"ronaldodiaz"
		,"isko"
		,"polojimenez"
		,"milagroso"
		,"angeline.tan"
		,"nickrivera"
		,"digong2016"
		,"dugong0303"
		,"moa"
		,"barabaz"
		,"jonathan"
		,"joshia"
		,"shielamae"
		,"yap"
		,"yen"
		,"yeng"
		,"ruffa"
		,"loydi"
		,"nicholecruz"
		,"nicole223"
		,"nichole"
		//rand final start
		,"aaa"
		,"dddddddd"
		,"blitsafa"
		,"knaslkdnd"
		,"jasdkasjdl"
		,"pedro"
		,"juanlazy"
		,"pedr099"
		,"gastos"
		,"pepe9"
		,"badboy80s"
		,"sddsk2m"
		,"jubidapdap"
		,"dipdipdap"
		,"bigyanjacket"
		,"fernando"
		,"nado"
		,"kaluring"
		,"jijapjpa"
		,"rivermaya214"
		,"parokya68"
		,"angelwings21"
		,"potpot19"
		,"babalu334"
		,"clone86"
		,"edgarbulos"
		,"frankferrer"
		,"benditacruz"
		,"aldrinpaz"
		,"fernandez"
		,"yomi26"
		,"clinton"
		,"bembol"
		,"edu69"
		,"margarita"
		,"margarette"
		,"jane.palermo"
		,"hudas66"
		,"barabas112"
		,"tuklaw99"
		,"dello50cal"
		,"loonie"
		,"zaito12"
		,"anigma35"
		,"kape001"
		,"target21"
		,"1993"
		,"sinio23"
		,"1948"
		,"1967"
		,"1980"
		,"batang90s"
		,"joe38"
		,"joey"
		,"rene58"
		,"kenneth"
		,"popoy"
		,"popoy06"
		,"basha14"
		,"basha"
		,"sweetbasha"
		,"guevara26"
		,"yengyeng"
		,"alexmartinez"
		,"alexamary"
		,"alexy"
		,"nakngpasig"
		,"gabriel"
		,"eduardo"
		,"edward"
		,"edward66"
		,"edd"
		,"tedd"
		,"teddy05"
		,"lala"
		,"neri"
		,"nerrie"
		,"nery"
		,"nick"
		,"niko"
		,"mico"
		,"mikko"
		,"macmac"
		,"marlon"
		,"iza"
		,"issa"
		,"ice23"
		,"LBJ"
		,"lechoke"
		,"boytinder"
		,"magsasaka"
		,"nooob"
		,"elowpo"
		,"newbielng"
		,"lgbt"
		,"hamb0g"
		,"nyoy"
		,"steban"
		,"esteban81"
		,"luigi"
		,"luigidante"
		,"dante"
		,"mae.salaazar"
		,"joeespiritu"
		,"lacsamana"
		,"joeytan"
		,"joeyalbert"
		,"juanglong"
		,"jetlee46"
		,"emilsantiago"
		,"vapnicole"
		,"thepresident"
		,"hapon77325"
		,"waldas"
		,"vandolph"
		,"isabellle"
		,"israel"
		,"benidict"
		,"ismael"
		,"soriano"
		,"manalo"
		,"enteng303"
		,"enteng"
		,"lethal"
		,"ggiiiddd"
		,"samsung"
		,"monkeyu"
		,"jaycee"
		,"jayzee"
		,"rommel8"
		,"mokong"
		,"hopia22"
		,"jopay15"
		,"jopay"
		,"chitto"
		,"chito9999"
		,"ninio"
		,"berry"
		,"tuesday"
		,"friday"
		,"madonna"
		,"maddie"
		,"maddy"
		,"byernes"
		,"martes"
		,"lunes"
		,"sabado"
		,"huwaki"
		,"loraine"
		,"beth.aranais"
		,"fatlilia"
		,"ehem"
		,"dondon"
		,"pekto86"
		,"kwan"
		,"alicia"
		,"iza.marquez"
		,"kingrafael"
		,"yulim"
		,"yuri"
		,"micaila"
		,"yulim-park"
		,"ez.bos"
		,"blahblah"
		,"honeytoon42"
		,"maryshy"
		,"wildovich"
		,"mclemon"
		,"shanearnais"
		,"marydumay"
		,"ralpsantiago"
		,"ralph"
		,"raffa"
		,"raf"
		,"rap"
		,"benten"
		,"ben10"
		,"ninjaway"
		,"randolph"
		,"randolph34"
		,"wakanda"
		,"blckpanter"
		,"spidy"
		,"star115"
		,"baguio"
		,"lapaz"
		,"zaragoza"
		,"elaine"
		,"michelle55"
		,"hydra"
		,"thor"
		,"mightythor"
		,"tanos"
		,"thanos"
		,"thanosXX"
		,"thanos8"
		,"thanos899"
		,"ironman44"
		,"cubao"
		,"terrence"
		,"terrence7"
		,"romeo7"
		,"gilas"
		,"pilipinas"
		,"pilipino"
		,"craby"
		,"alimanongo"
		,"angela118"
		,"1111111"
		,"202039301"
		,"8181818181"
		,"6969696969"

		,"jim"
		,"jason"
		,"thnder"
		,"thunderman"
		,"theaxe"
		,"axeman"
		,"bahoman"
		,"powerdiday"
		,"fhem"
		,"pham"
		,"ksp"
		,"boyoyong"
		,"atis"
		,"mangga"
		,"kerrie"
		,"kyrie"
		,"kyrie11"
		,"sweetisa"
		,"jasmineyu"
		,"veronicashe"
		,"mutan"
		,"jomary"
		,"papaya"
		,"squash"
		,"jomar"
		,"jomarie"
		,"mars"
		,"mare"
		,"mam.suk"
		,"banta"
		,"rowel"
		,"rojel"
		,"ronalyn"
		,"jampugad"
		,"ernesto.paz"
		,"shino"
		,"michael553"
		,"mike.bernard"
		,"juancho"
		,"dejesus"
		,"rjsukat"
		,"kit.imperial"
		,"krisy"
		,"krissi"
		,"kane204"
		,"yowmen"
		,"cuevo"
		,"cuevas"
		,"sulu"
		,"diga"
		,"danum"
		,"jeepney"
		,"selena"
		,"pyongyang"
		,"yang"
		,"c.j"
		,"martis"
		,"boyoyong"
		,"sayson"
		,"dishy"
		,"amanda"
		,"dalisay"
		,"analyn"
		,"darna"
		,"rosamie"
		,"jasmine"
		,"jaslene"
		,"sampaguita"
		,"benilda"
		,"diwata"
		,"reyna"
		,"perla"
		,"perlah"
		,"chesa"
		,"ligaya.sukat"
		,"imelda"
		,"liezel"
		,"lualhati"
		,"nenita"
		,"lilibeth"
		,"rubylyn"
		,"dolores"
		,"dolores64"
		,"alejandro"
		,"alejandro214"
		,"bayani"
		,"joselito"
		,"jonah"
		,"vergel"
		,"rodrigo"
		,"bagwis"
		,"maruicio"
		,"fernandez"
		,"venancio"
		,"isko"
		,"melchor"
		,"lagmay"
		,"nico.lagmay"
		,"benjie"
		,"danilo"
		,"makisig"
		,"nimuel"
		,"jerome"
		,"esperansa"
		,"manok"
		,"pakbet"
		,"z4pny"
		,"k4l4b4w"
		,"d00ko"
		,"shyp0w"
		,"anabelle"
		,"anna"
		,"anabelle62"
		,"ella"
		,"ella21"
		,"valerie"
		,"andrea"
		,"marian"
		,"karen"
		,"karen18"
		,"nina"
		,"carmel"
		,"julia"
		,"irish"
		,"lorraine"
		,"kimberly"
		,"kimberly21"
		,"danielle"
		,"louse"
		,"cha"
		,"alexa"
		,"pamela"
		,"aira"
		,"kyla"
		,"judy"
		,"jennly"
		,"allie"
		,"thea"
		,"kathleen"
		,"nikki"
		,"olga"
		,"irene"
		,"ireneyang"
		,"aimee"
		,"sam"
		,"jake"
		,"ian"
		,"daniel"
		,"joseph"
		,"melvin"
		,"kevin"
		,"sean"
		,"brian"
		,"anthony"
		,"angelo"
		,"christoper"
		,"kenneth"
		,"marc"
		,"carl"
		,"nathan"
		,"leon"
		,"paul"
		,"sammy"
		,"hans"
		,"nicholas"
		,"grant"
		,"ricky"
		,"aren"
		,"neil"
		,"emilio"
		,"phil"
		,"darene"
		,"hector"
		,"marwen"
		,"justin7"
		,"pineda"
		,"peetmaalu"
		,"kemberlu"
		,"kingkong"
		,"edu"
		,"edu58"
		,"clinton"
		,"santos"
		,"bernabe"
		,"concecion"
		,"labyu"
		,"labya"
		,"labu"
		,"patrick"
		,"patricia"
		,"patrick8"
		,"p4tr1k"
		,"3wan"
		,"ramones"
		,"antonet"
		,"evangelista"
		,"heart"
		,"hart"
		,"lina"
		,"linda122"
		,"lanisantiago"
		,"linda"
		,"linda35"
		,"annie"
		,"agustus"
		,"oscar"
		,"pablo"
		,"p4bl0"
		,"wanda"
		,"willie"
		,"wil"
		,"jimuel"
		,"jamil"
		,"chino"
		,"themoves"
		,"avenger"
		,"piolo"
		,"paulamae"
		,"kuya"

		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"
		,"player1name"


		,"sprongklong"
		,"highschool742"
		,"victoria"
	};



}
