/*
 * Runs a round-based two-player match. It sets up the rounds, hero visuals and timed intro, takes
 * each player's press, scores rounds, and at the end awards and saves bawang and stats and
 * triggers ads. Most sequencing uses Unity Invoke timers called by method name, plus GAF frame
 * triggers registered in setMananangalGafFrames that call public methods here when a clip reaches
 * a given frame. A round goes from dila_kuwa_player1/2 (press) to player1/2CheckDilaStatus, then
 * to player1/2Victory, which either schedules nextRound or declares a winner and later calls
 * gotoWinScreen. StartGame must run first, because it resolves the GAF clips that every animation
 * method uses.
 */
using UnityEngine;
using UnityEngine.UI;
using GAF.Core;
using System.Collections.Generic;

/// <summary>
/// Holds both global match flags and per-round state. reset clears per-match state and nextRound
/// clears only per-round state, so points survive between rounds but not between matches.
/// </summary>
public class GameVars : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run. Other scripts
    /// reading GameVars.instance earlier would get null.
    /// </summary>
    public static GameVars instance;

    /// <summary>
    /// Used by showInterAds for banner and interstitial calls.
    /// </summary>
    public GoogleMobileAdsDemoScript adMob;

    //--------GAMEVARS--------------//

    public int TOTAL_BAWANG;

    public bool NOT_ON_MAIN_MENU;

    /// <summary>
    /// Cleared by callGameOver and by both _gotoWinner methods. Nothing in this class sets it back
    /// to true.
    /// </summary>
    public bool IS_ON_GAMEPLAY;

    public bool GAME_IS_PAUSED;

    public bool IS_GAME_OVER;

    public bool isCompMode;

    public bool isFindAMatchMode;

    /// <summary>
    /// Read by the check, strike and fail-sound methods to decide whether a strike counts. This
    /// class only ever sets it to false, in reset and nextRound.
    /// </summary>
    public bool nakalitawNaAngBawang = false;

    /// <summary>
    /// Recomputed in every StartGame from Manager.gameOverCount and the mode, so the inspector
    /// value does not persist.
    /// </summary>
    public bool hasMananagalAnimationOnStart = true;

    //--------------------------------//

    public int ROUND_NUMBER = 1;

    /// <summary>
    /// Points a player needs to win the match, not the total number of rounds. The Victory methods
    /// end the match when points reach this value, so with 3 a match can last up to 5 rounds.
    /// </summary>
    public int HOW_MANY_ROUNDS = 5;

    public Text roundNumTxt;

    public Text fightTxt;

    //-----UI

    [System.Serializable]
    public class RoundUiSlots
    {
        /// <summary>
        /// Indexed by points - 1 in player1/2WinTheRound, so it needs at least HOW_MANY_ROUNDS
        /// entries.
        /// </summary>
        public GameObject[] winPoint;

        /// <summary>
        /// StartGame shows the first HOW_MANY_ROUNDS entries. It is indexed in the same loop as
        /// winPoint, so both arrays need the same length.
        /// </summary>
        public GameObject[] bg;
    }
    //-------
    public RoundUiSlots player1RoundUI;
    public RoundUiSlots player2RoundUI;

    //------talk1_style_end_or_mali------------//

    public List<int> talk1List;

    /// <summary>
    /// Both talk panels are hidden at the end of StartGame.
    /// </summary>
    public GameObject ui_talk1;
    public GameObject ui_talk2;


    /// <summary>
    /// Slot index used for player 2's in-game hero when MODE_SELECTED is "computer".
    /// </summary>
    public int chosenCompHero;

    /// <summary>
    /// Rebuilt in StartGame with one index per yabang clip and passed to RandomizeIntArrayList.
    /// </summary>
    private List<int> yabangList = new List<int>();

    private int cntYabangList;

    /// <summary>
    /// Read position in talk1List. It advances on every player-1 talk and wraps to 0, so it is not
    /// reset between matches.
    /// </summary>
    public int cntTalk1List;
    private int cntTalk2List;

    //--------------------------------//

    void Start()
    {
        // Found at runtime instead of assigned as this, so with several GameVars in the scene the
        // static may point to another instance.
        instance = FindObjectOfType(typeof(GameVars)) as GameVars;

        Application.targetFrameRate = 60;
        Time.timeScale = 1f;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts at 0.
        TOTAL_BAWANG = PlayerPrefs.GetInt(Manager.instance.saveFileName + "total_bawang");

        // The extra 15 is added in memory only. It reaches PlayerPrefs the next time addBawang or
        // minusBawang writes total_bawang.
        if (Manager.instance.gameplayTimes == 1)
        {
            TOTAL_BAWANG += 15;
        }

        loadDataStats();

        // talk1List stays null until this runs 0.1s later. gotoAnimationTalkPlayer1 indexes it, so
        // the talk must not fire before then.
        Invoke("setTalk1List", 0.1f);
    }

    /// <summary>
    /// Builds indices 0..talk1.Length-1, one per talk1 clip, and hands the list to
    /// RandomizeIntArrayList. gotoAnimationTalkPlayer1 then reads it in order through cntTalk1List.
    /// </summary>
    void setTalk1List()
    {
        talk1List = new List<int>();

        for (int i = 0; i <= SoundSystem.instance.mananangalSounds.talk1.Length - 1; i++)
        {
            talk1List.Add(i);
        }

        lorravelTools.RandomizeIntArrayList(talk1List);
    }

    //---------------------------------------------//
    public bool pwedeNaPumindot = true;
    //---------------------------------------------//

    public void StartGame()
    {
        // Cleared before reset so a previous callGameOver does not block the next one.
        IS_GAME_OVER = false;

        reset();

        ScreenManager.instance.FADE_OUT_BLACK(0.33f);

        // A stored 0 (also the default for a missing key) falls back to 3 and saves it. Any other
        // stored value is used as is. Find-a-match and computer modes below then override it.
        if (PlayerPrefs.GetInt(Manager.instance.saveFileName + "match_round") == 0)
        {
            HOW_MANY_ROUNDS = 3;
            PlayerPrefs.SetInt(Manager.instance.saveFileName + "match_round", 3);
        }
        else
        {
            HOW_MANY_ROUNDS = PlayerPrefs.GetInt(Manager.instance.saveFileName + "match_round");
        }

        // Find-a-match always needs 3 points, whatever the saved setting.
        if (isFindAMatchMode)
        {
            HOW_MANY_ROUNDS = 3;
        }

        // Against the computer the round count grows with level: levels 1-2 give 2 rounds, 3-4
        // give 3, 5-6 give 4, and 7 or more gives 5. The cap at 5 can't trigger here,
        // since extraRounds is at most 3.
        if (isCompMode)
        {
            int extraRounds = 0;
            if (Computer.instance.level >= 3) extraRounds = 1;
            if (Computer.instance.level >= 5) extraRounds = 2;
            if (Computer.instance.level >= 7) extraRounds = 3;
            HOW_MANY_ROUNDS = 2 + extraRounds;

            if (HOW_MANY_ROUNDS >= 5)
            {
                HOW_MANY_ROUNDS = 5;
            }
        }

        // All round markers are hidden first and then the first HOW_MANY_ROUNDS backgrounds are
        // shown. This means bg needs at least HOW_MANY_ROUNDS entries, or bg[j - 1] throws.
        for (int j = 0; j <= player1RoundUI.winPoint.Length - 1; j++)
        {
            player1RoundUI.winPoint[j].gameObject.SetActive(false);
            player1RoundUI.bg[j].gameObject.SetActive(false);
        }

        for (int j = 1; j <= HOW_MANY_ROUNDS; j++)
        {
            player1RoundUI.bg[j - 1].gameObject.SetActive(true);
        }

        for (int k = 0; k <= player2RoundUI.winPoint.Length - 1; k++)
        {
            player2RoundUI.winPoint[k].gameObject.SetActive(false);
            player2RoundUI.bg[k].gameObject.SetActive(false);
        }

        for (int j = 1; j <= HOW_MANY_ROUNDS; j++)
        {
            player2RoundUI.bg[j - 1].gameObject.SetActive(true);
        }

        // Every in-game hero is hidden before showing only the selected ones, so heroes from a
        // previous match do not stay visible.
        for (int i = 0; i <= HeroSelection.instance.slots.Length - 1; i++)
        {
            HeroSelection.instance.slots[i].inGameHeroPL1.SetActive(false);
            HeroSelection.instance.slots[i].inGameHeroPL2.SetActive(false);
        }

        HeroSelection.instance.slots[HeroSelection.instance.PL1_selectedSlotIndex].inGameHeroPL1.SetActive(true);

        // Player 2's hero source depends on the mode. An unlisted MODE_SELECTED string leaves no
        // player-2 hero active.
        switch (Manager.instance.MODE_SELECTED)
        {
            case ("2player"):
                HeroSelection.instance.slots[HeroSelection.instance.PL2_selectedSlotIndex].inGameHeroPL2.SetActive(true);
                break;

            case ("computer"):
                HeroSelection.instance.slots[chosenCompHero].inGameHeroPL2.SetActive(true);
                break;

            case ("match"):
                HeroSelection.instance.slots[Manager.instance.matchHeroSelectedIndex].inGameHeroPL2.SetActive(true);
                break;
        }

        // Must come before the enter animations below, because it fills player1Gaf and player2Gaf,
        // which are null until the first call.
        setMananangalGafFrames();

        //---MANANANGGAL ENTER ANIM------
        if (Manager.gameOverCount % 2 == 0)
        {
            // Even gameOverCount gives the long intro with talk lines, odd gives the short one.
            // showInterAds increments the count after every match, so in computer mode the intros
            // alternate.
            hasMananagalAnimationOnStart = true;
        }
        else
        {
            hasMananagalAnimationOnStart = false;
        }

        // Outside computer mode the long intro always plays, whatever the count.
        if (!isCompMode)
        {
            hasMananagalAnimationOnStart = true;
        }

        // Example timeline with randomDecimal returning 0.3 for player 1: p1_animDuration = 0.42,
        // player 1 lands at 0.42s, talks at 0.77 + 0.42 + 2.25 = 3.44s, player 2 talks at 3.33 +
        // 0.42 + 2.25 = 6.0s, round text at 9.12s and play at 12s.
        if (hasMananagalAnimationOnStart)
        {
            float delay = 0.12f;

            player1Gaf.gotoAnimationByName("enter", false);
            player2Gaf.gotoAnimationByName("enter", false);

            // Freezes both clips on the enter animation after 0.1s. They stay frozen until
            // playLandingPL1/PL2 call play() at their own random delays, so the two landings are
            // staggered.
            Invoke("stopAnimPL", 0.1f);

            player1Gaf.settings.targetFPS = 25;
            player2Gaf.settings.targetFPS = 25;

            float p1_animDuration = lorravelTools.randomDecimal(0.12f, 0.55f) + delay;
            float p2_animDuration = lorravelTools.randomDecimal(0.12f, 0.55f) + delay;

            Invoke("playLandingPL1", p1_animDuration);

            Invoke("playLandingPL2", p2_animDuration);

            // Player 2's talk time is also built from p1_animDuration, which keeps it about 2.56s
            // after player 1's talk.
            Invoke("gotoAnimationTalkPlayer1", 0.77f + p1_animDuration + 2.25f);

            Invoke("gotoAnimationTalkPlayer2", 3.33f + p1_animDuration + 2.25f);

            Invoke("playRoundText", delay + 9f);

            Invoke("startPlayPanggulo", 12f);
        }
        else
        {
            // The short intro has no talk. Both landings happen between 0.43s and 1.1s, the round
            // text at 4.1s and play at 8s.
            player1Gaf.gotoAnimationByName("enter", false);
            player2Gaf.gotoAnimationByName("enter", false);

            player1Gaf.settings.targetFPS = 25;
            player2Gaf.settings.targetFPS = 25;

            float delay = 0.1f;

            Invoke("playLandingPL1", lorravelTools.randomDecimal(0.33f, 1f) + delay);

            Invoke("playLandingPL2", lorravelTools.randomDecimal(0.33f, 1f) + delay);

            Invoke("stopAnimPL", 0.1f);

            Invoke("playRoundText", delay + 4f);

            Invoke("startPlayPanggulo", 8f);
        }

        // Only find-a-match counts a match at start. The stats are saved right away, so the
        // counter persists even if the match is abandoned.
        if (isFindAMatchMode)
        {
            Manager.instance.dataStats.match++;
            saveDataStats();
        }

        SoundSystem.instance.StopAllSounds();
        SoundSystem.instance.playGameplayMusic();

        AppearanceControl.instance.showStartingBawang();

        //---YABANG--//

        yabangList.Clear();
        cntYabangList = 0;

        // One index per yabang clip. The list is rebuilt and its read position zeroed on every
        // StartGame.
        for (int i = 0; i <= SoundSystem.instance.mananangalSounds.yabang.Length - 1; i++)
        {
            yabangList.Add(i);
        }

        lorravelTools.RandomizeIntArrayList(yabangList);

        //---TALK---
        ui_talk1.SetActive(false);
        ui_talk2.SetActive(false);
    }

    /// <summary>
    /// Stops the scheduled intro and round-start calls. It does not stop the Victory, winner or
    /// win-screen timers.
    /// </summary>
    public void cancelAllInvoke()
    {
        CancelInvoke("startPlayPanggulo");
        CancelInvoke("playLandingPL2");
        CancelInvoke("playLandingPL1");

        CancelInvoke("playRoundText");
        CancelInvoke("startPlayPanggulo");

        CancelInvoke("gotoAnimationTalkPlayer1");
        CancelInvoke("gotoAnimationTalkPlayer2");
    }

    /// <summary>
    /// Invoked by the intro timers. It is the point where AppearanceControl starts the round's
    /// item.
    /// </summary>
    public void startPlayPanggulo()
    {
        AppearanceControl.instance.playItem();
    }

    private void stopAnimPL()
    {
        player1Gaf.stop();
        player2Gaf.stop();
    }

    /// <summary>
    /// Only player 1's landing plays the arrival sound, so it is heard once per intro.
    /// </summary>
    public void playLandingPL1()
    {
        player1Gaf.play();

        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.arrival, 1, false);
    }

    public void playLandingPL2()
    {
        player2Gaf.play();
    }

    /// <summary>
    /// Runs at every round start. Round text hides at +0.77s, fight text appears at +1.33s and
    /// hides 1.2s after that, so the sequence ends about 2.53s after this call.
    /// </summary>
    public void playRoundText()
    {
        roundNumTxt.gameObject.SetActive(true);
        roundNumTxt.text = "ROUND " + ROUND_NUMBER;
        lorravelTools.setScaleXY(roundNumTxt.gameObject, 0f, 0f);
        lorravelTools.tweenScale(roundNumTxt.gameObject, 1.2f, 1.27f, 1.27f, 0f, "elastic", true);

        Invoke("hideRoundText", 0.77f);
        Invoke("playFightText", 1.33f);

        // The voice is indexed by ROUND_NUMBER - 1, so roundNumber needs at least 2 *
        // HOW_MANY_ROUNDS - 1 clips. For example, 5 points to win can reach round 9.
        SoundSystem.instance.playAudioClip(SoundSystem.instance.roundVoice.roundNumber[ROUND_NUMBER - 1], 1, false);

        MultiplayerAi.instance.startFromAfterRoundApearance();

        AppearanceControl.instance.bawangGmObj.SetActive(false);
    }

    /// <summary>
    /// Deactivating harangInRound here ends the stretch between reset/nextRound/gotoWinScreen,
    /// which turn it on, and this point in the round text.
    /// </summary>
    public void hideRoundText()
    {
        lorravelTools.tweenScale(roundNumTxt.gameObject, 0.55f, 0f, 0f, 0f, "expo", false);

        harangInRound.SetActive(false);
    }

    public void playFightText()
    {
        fightTxt.gameObject.SetActive(true);
        lorravelTools.setScaleXY(fightTxt.gameObject, 0f, 0f);
        lorravelTools.tweenScale(fightTxt.gameObject, 0.77f, 1.27f, 1.27f, 0, "elastic", true);

        SoundSystem.instance.playAudioClip(SoundSystem.instance.roundVoice.fight, 1, false);

        Invoke("hideFightText", 1.2f);
    }

    public void hideFightText()
    {
        lorravelTools.tweenScale(fightTxt.gameObject, 0.33f, 0f, 0f, 0f, "expo", false);
    }

    /// <summary>
    /// Returns early on a second call, so the flags are set once per match until StartGame clears
    /// IS_GAME_OVER.
    /// </summary>
    public void callGameOver()
    {
        if (IS_GAME_OVER)
        {
            return;
        }

        IS_ON_GAMEPLAY = false;
        IS_GAME_OVER = true;
    }

    public void callWinGame()
    {

    }

    /// <summary>
    /// Clears all per-match state, including points and the round number. nextRound clears the same
    /// per-round flags but keeps points.
    /// </summary>
    public void reset()
    {
        player1_getTheBawang = false;
        player2_getTheBawang = false;
        nakalitawNaAngBawang = false;
        // Reopens input. Each player's successful press sets this false, and it stays false until
        // the next reset or nextRound, so only one strike goes through per round.
        pwedeNaPumindot = true;
        nagKamaliNgKuwa = false;

        ROUND_NUMBER = 1;

        player1_points = 0;
        player2_points = 0;

        harangInRound.SetActive(true);

        PLAYER1_IS_THE_WINNER = false;
        PLAYER2_IS_THE_WINNER = false;

        isDonePressNaShockPL2 = false;
        isDonePressNaShockPL1 = false;
    }

    /// <summary>
    /// Filled by setMananangalGafFrames and null before the first StartGame.
    /// </summary>
    GAFMovieClip player1Gaf;
    GAFMovieClip player2Gaf;

    /// <summary>
    /// Looks up each player's clip by tag and re-registers frame triggers on every StartGame. Each
    /// string names a method of this class and is called with this gameObject as receiver, so
    /// renaming one of those methods breaks its trigger silently. The frame numbers must match the
    /// clip's timeline.
    /// </summary>
    private void setMananangalGafFrames()
    {
        player1Gaf = GameObject.FindWithTag("Player1").GetComponent<GAFMovieClip>();
        player1Gaf.clearAllTriggeredAnimSet();
        player1Gaf.setFrameTriggerAnim(gameObject, 385, "player1CheckDilaStatus");
        player1Gaf.setFrameTriggerAnim(gameObject, 377, "player1GotoIdle");
        player1Gaf.setFrameTriggerAnim(gameObject, 484, "player1GotoIdle");
        player1Gaf.setFrameTriggerAnim(gameObject, 419, "player1Victory");

        player1Gaf.setFrameTriggerAnim(gameObject, 80, "player1GotoIdleSundotKulangot");
        player1Gaf.setFrameTriggerAnim(gameObject, 160, "player1GotoIdleSundotKulangot");

        player1Gaf.setFrameTriggerAnim(gameObject, 681, "player1GotoIdle");

        player2Gaf = GameObject.FindWithTag("Player2").GetComponent<GAFMovieClip>();
        player2Gaf.clearAllTriggeredAnimSet();
        player2Gaf.setFrameTriggerAnim(gameObject, 385, "player2CheckDilaStatus");
        player2Gaf.setFrameTriggerAnim(gameObject, 377, "player2GotoIdle");
        player2Gaf.setFrameTriggerAnim(gameObject, 484, "player2GotoIdle");
        player2Gaf.setFrameTriggerAnim(gameObject, 419, "player2Victory");

        player2Gaf.setFrameTriggerAnim(gameObject, 80, "player2GotoIdleSundotKulangot");
        player2Gaf.setFrameTriggerAnim(gameObject, 160, "player2GotoIdleSundotKulangot");

        player2Gaf.setFrameTriggerAnim(gameObject, 681, "player2GotoIdle");
    }

    //-----------------ROUNDS----//

    public bool player1_getTheBawang;
    public bool player2_getTheBawang;

    public int player1_points = 0;

    public int player2_points = 0;

    public bool nagKamaliNgKuwa = false;

    /// <summary>
    /// Sets nagKamaliNgKuwa, which later steers playMananaggalYabangVoices toward the after-mistake
    /// lines. It is invoked 0.72s after a failed check.
    /// </summary>
    public void showTheBawang()
    {
        nagKamaliNgKuwa = true;
        AppearanceControl.instance.showBawang();
    }

    /// <summary>
    /// Increments the score before lighting its marker, so point n lights winPoint[n - 1]. Scoring
    /// past winPoint.Length throws.
    /// </summary>
    public void player1WinTheRound()
    {
        player1_points++;

        player1RoundUI.winPoint[player1_points - 1].gameObject.SetActive(true);
    }

    public void player2WinTheRound()
    {
        player2_points++;

        player2RoundUI.winPoint[player2_points - 1].gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs 1.5s after a non-final Victory, 0.5s before the round text at 2s. The shared per-round
    /// flags are cleared here so input reopens for the new round.
    /// </summary>
    private void nextRound()
    {
        ROUND_NUMBER++;

        AppearanceControl.instance.nextRound();

        player1_getTheBawang = false;
        player2_getTheBawang = false;
        nakalitawNaAngBawang = false;
        pwedeNaPumindot = true;
        nagKamaliNgKuwa = false;

        isDonePressNaShockPL1 = false;
        isDonePressNaShockPL2 = false;

        harangInRound.SetActive(true);

        Computer.instance.cancelAllInvoke();

        // A clip standing within frames 541–561 when the round changes is forced to idle. Any
        // other frame is left as it is.
        if (player1Gaf.currentFrameNumber >= 541 && player1Gaf.currentFrameNumber <= 561)
        {
            player1GotoIdle();
        }
        else
        {

        }

        if (player2Gaf.currentFrameNumber >= 541 && player2Gaf.currentFrameNumber <= 561)
        {
            player2GotoIdle();
        }
        else
        {

        }

        // Runs after the state reset so MultiplayerAi sees the new round.
        MultiplayerAi.instance.checkForDisconnection();
    }

    /// <summary>
    /// Set in gotoWinScreen and read 2.15s later by showBawangAddedText, so the text shows this
    /// match's award.
    /// </summary>
    public int totalBonusBawang;

    public GameObject harangInRound;

    /// <summary>
    /// Either flag set makes both dila_kuwa methods return at once, which freezes input after the
    /// match is decided.
    /// </summary>
    public bool PLAYER1_IS_THE_WINNER;
    public bool PLAYER2_IS_THE_WINNER;

    /// <summary>
    /// Invoked 3.3s after a _gotoWinner call. It computes the award, updates and saves stats, adds
    /// bawang and then calls showInterAds, which advances gameOverCount for the next StartGame.
    /// </summary>
    public void gotoWinScreen()
    {
        AppearanceControl.instance.cancelAllIvoke();

        harangInRound.SetActive(true);

        int bonusByMode = 0;
        int bonusByRound = 0;

        //+10 sa 2player mode//

        if (!isCompMode && !isFindAMatchMode)
        {
            // The round-margin bonus applies only outside computer and find-a-match, and only for
            // player 1's lead. For example, 5–2 gives a margin of 3, which with the 2-player 10
            // gives 13.
            if (player1_points - player2_points >= 3)
            {
                bonusByRound = 3;
            }
        }

        switch (Manager.instance.MODE_SELECTED)
        {
            case "2player":

                Manager.instance.showWinScreen("2player");

                Manager.instance.dataStats.match2Player++;

                bonusByMode = 10;

                break;

            case "computer":

                if (PLAYER1_IS_THE_WINNER)
                {
                    Manager.instance.showWinScreen("comp");
                    // Example: beating level 4 gives 3 + 4 * 3 = 15. Losing gives a flat 2 and
                    // drops any round bonus.
                    bonusByMode = 3 + (Computer.instance.level * 3);
                }     
                else
                {
                    Manager.instance.showGameOver(true);

                    bonusByMode = 2;
                    bonusByRound = 0;
                }

                // Compared with the stored best, so the best level is updated on a loss as well as
                // on a win.
                if (Computer.instance.level > PlayerPrefs.GetInt(Manager.instance.saveFileName + "data_best_comp"))
                {
                    Manager.instance.dataStats.besCompLevel = Computer.instance.level;
                    PlayerPrefs.SetInt(Manager.instance.saveFileName + "data_best_comp", Manager.instance.dataStats.besCompLevel);
                }
                else
                {

                }

                break;

            case "match":

                // Winstreak grows on each win and goes back to 0 on any loss. wins and lose count
                // every match result.
                if (PLAYER1_IS_THE_WINNER)
                {
                    Manager.instance.dataStats.winstreak++;
                    Manager.instance.showWinScreen("match");
                    Manager.instance.dataStats.wins++;

                    bonusByMode = Manager.instance.findAMatchReward;
                }
                else
                {
                    Manager.instance.dataStats.lose++;

                    Manager.instance.dataStats.winstreak = 0;

                    Manager.instance.showGameOver(false);
               

                    bonusByMode = 1;
                    bonusByRound = 0;
                }

                MultiplayerAi.instance.cancelAllInvoke();

                break;
        }

        // Example: find-a-match loss gives 1 + 0 = 1. The same total goes to bawangEarned and to
        // TOTAL_BAWANG.
        totalBonusBawang = bonusByMode + bonusByRound;

        Manager.instance.dataStats.bawangEarned += totalBonusBawang;

        Invoke("showBawangAddedText", 2.15f);

        // Stats are saved before addBawang. addBawang writes total_bawang under its own key, so
        // the two writes are separate.
        saveDataStats();

        addBawang(totalBonusBawang);

        showInterAds();
    }

    /// <summary>
    /// gameOverCount is incremented first, so every check below sees the count including this
    /// match.
    /// </summary>
    public void showInterAds()
    {
        Manager.gameOverCount++;

        instance.adMob.showBannerAds();

        // In the first session (gameplayTimes at most 1), interstitials are requested at counts 4,
        // 7, 10… and Unity ads are shown only at 4, 7 and 10.
        if (Manager.instance.gameplayTimes <= 1)
        {
            //ads
            if ((Manager.gameOverCount - 1) % 3 == 0 && Manager.gameOverCount != 1)
            {
                adMob.requestInterAds();

                if (Manager.gameOverCount == 4 || Manager.gameOverCount == 7 || Manager.gameOverCount == 10)
                {
                    UnityAds.instance.showUnityAds();
                }
            }
        }
        else
        {
            // In later sessions a request happens on every even count. Unity ads show when that
            // even count is also in the list, for example 6 or 12.
            if (Manager.gameOverCount % 2 == 0)
            {
                adMob.requestInterAds();

                if (Manager.gameOverCount == 6 || Manager.gameOverCount == 9 || Manager.gameOverCount == 12 || Manager.gameOverCount == 15 || Manager.gameOverCount == 18 || Manager.gameOverCount == 24 || Manager.gameOverCount == 27 || Manager.gameOverCount == 30)
                {
                    UnityAds.instance.showUnityAds();
                }
            }
        }

        // Shows: first session at counts 2, 5, 8… ((count - 2) divisible by 3); later sessions at
        // every odd count, which includes 1.
        if (Manager.instance.gameplayTimes <= 1)
        {
            //ads
            if ((Manager.gameOverCount - 2) % 3 == 0)
            {
                adMob.showInterAds();
            }
        }
        else
        {
            //ads
            if ((Manager.gameOverCount - 1) % 2 == 0 || Manager.gameOverCount == 1)
            {
                adMob.showInterAds();
            }
        }
    }

    /// <summary>
    /// Invoked 2.15s into gotoWinScreen. It shows "+" with totalBonusBawang on the game-over jar
    /// text and plays its animator state.
    /// </summary>
    private void showBawangAddedText()
    {
        Manager.instance.gameOverProperties.jarBawangValue.gameObject.SetActive(true);

        Manager.instance.gameOverProperties.jarBawangValue.gameObject.GetComponent<Animator>().Play("bwangAddText");

        Manager.instance.gameOverProperties.jarBawangValue.text = "+" + totalBonusBawang;
    }

    /// <summary>
    /// Lets other code stop the pending award text, for example when leaving the results early.
    /// </summary>
    public void cancelInvokeShowBawangAddedText()
    {
        CancelInvoke("showBawangAddedText");
    }

    private void fadeInToBlack()
    {
        ScreenManager.instance.FADE_IN_BLACK(0.2f);
    }

    /// <summary>
    /// Ends gameplay right away. The fade starts at 2.5s and the win screen follows at 3.3s, so the
    /// fade runs before the screen switch.
    /// </summary>
    public void player1_gotoWinner()
    {
        player1Gaf.gotoAnimationByName("win", false);

        if (HeroSelection.instance.PL1_selectedSlotIndex == 5)
        {
            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaWin, 1, false);
        }
        else
        {
            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.endWin, 1, false);
        }

        Invoke("fadeInToBlack", 2.5f);

        Invoke("gotoWinScreen", 3.3f);

        IS_ON_GAMEPLAY = false;

        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.flyAway, 1, false);
    }

    /// <summary>
    /// Called by frame triggers 80 and 160. The 0.01s Invoke moves the switch to idle out of the
    /// trigger callback.
    /// </summary>
    public void player1GotoIdleSundotKulangot()
    {
        Invoke("player1GotoIdle", 0.01f);
    }

    /// <summary>
    /// Called by the frame-419 trigger. At this point ROUND_NUMBER is still the round just won,
    /// because nextRound increments it later.
    /// </summary>
    public void player1Victory()
    {
        player1WinTheRound();

        print("player1 victory");

        // Reaching HOW_MANY_ROUNDS points ends the match. Player 2 is shocked and frozen after
        // 0.28s, and player 1 wins after 0.01s.
        if (player1_points >= HOW_MANY_ROUNDS)
        {
            print("player1 is the winner");

            PLAYER1_IS_THE_WINNER = true;

            player2Gaf.gotoAnimationByName("shocked", false);

            Invoke("gotoAndStopNgangaPL2", 0.28f);

            Invoke("player1_gotoWinner", 0.01f);
        }
        else
        {
            // Round text at 2s comes after nextRound at 1.5s, so the text shows the new
            // ROUND_NUMBER.
            Invoke("startRound", 2f);

            Invoke("nextRound", 1.5f);

            player1Gaf.gotoAnimationByName("victory", false);

            if (HeroSelection.instance.PL1_selectedSlotIndex == 5)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaYabang, 1, false);
            }
            else
            {
                playMananaggalYabangVoices();
            }
        }
    }

    /// <summary>
    /// Picks a clip from round number and whether a mistake occurred this round. Round 1 and rounds
    /// after a mistake use yabang[0..2]. Clean later rounds can also use yabang[3] and above.
    /// </summary>
    public void playMananaggalYabangVoices()
    {
        if (ROUND_NUMBER == 1)
        {
            if (lorravelTools.randomInt(1, 4) == 1)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.yabang[lorravelTools.randomInt(1, 2)], 1, false);
            }
            else
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.yabang[0], 1, false);
            }
        }
        else
        {
            print("nagkamaliBa:" + nagKamaliNgKuwa);
            // nagKamaliNgKuwa is cleared by nextRound, so it only reflects the round just won.
            if (nagKamaliNgKuwa)
            {
                if (lorravelTools.randomInt(1, 2) == 1)
                {
                    SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.yabang[1], 1, false);
                }
                else
                {
                    SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.yabang[2], 1, false);
                }
            }
            else
            {
                if (lorravelTools.randomInt(1, 3) == 1)
                {
                    SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.yabang[lorravelTools.randomInt(1, 2)], 1, false);
                }
                else
                {
                    SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.yabang[lorravelTools.randomInt(3, 4)], 1, false);
                }
            }
        }
    }

    private void startRound()
    {
        playRoundText();
    }

    private void gotoAndStopNgangaPL2()
    {
        player2Gaf.stop();
    }

    /// <summary>
    /// Records which talk1 clip player 1 played, so gotoAnimationTalkPlayer2 can pick a matching
    /// reply. It is not updated when player 1 is slot 5, so it keeps its previous value.
    /// </summary>
    public int currentTalk1Style;

    public void gotoAnimationTalkPlayer1()
    {
        player1Gaf.gotoAnimationByName("talk", false);

        if (Manager.gameOverCount <= 1)
        {
        }

        if (HeroSelection.instance.PL1_selectedSlotIndex == 5)
        {
            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaTalk1, 1, false);
        }
        else
        {
            // Reads the shuffled order, so successive intros cycle through every talk1 clip before
            // repeating.
            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk1[talk1List[cntTalk1List]], 1, false);

            currentTalk1Style = talk1List[cntTalk1List];
        }

        // Advances even in the slot-5 branch. Example with 3 clips: index 2 wraps to 0.
        cntTalk1List++;

        if (cntTalk1List > talk1List.Count - 1)
        {
            cntTalk1List = 0;
        }
    }

    public void gotoAnimationTalkPlayer2()
    {
        player2Gaf.gotoAnimationByName("talk2", false);

        if (Manager.gameOverCount <= 1)
        {
        }

        // Slot 5 uses the lola reply in 2-player mode, or when MultiplayerAi chose 5. Otherwise
        // the reply depends on currentTalk1Style.
        if ((HeroSelection.instance.PL2_selectedSlotIndex == 5 && !isFindAMatchMode && !isCompMode) || MultiplayerAi.instance.chosenManananggal == 5)
        {
            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaTalk2, 1, false);
        }
        else
        {
            // Style 0 gives talk2[0] or [1], style 1 gives [0] or [2], and style 2 gives [3] or
            // [2]. Any other style plays no reply.
            if (currentTalk1Style == 0)
            {
                switch (lorravelTools.randomInt(1, 2))
                {
                    case 1:
                        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk2[0], 1, false);
                        break;

                    case 2:
                        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk2[1], 1, false);
                        break;
                }
            }

            if (currentTalk1Style == 1)
            {
                switch (lorravelTools.randomInt(1, 2))
                {
                    case 1:
                        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk2[0], 1, false);
                        break;

                    case 2:
                        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk2[2], 1, false);
                        break;
                }
            }

            if (currentTalk1Style == 2)
            {
                switch (lorravelTools.randomInt(2, 3))
                {
                    case 2:
                        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk2[3], 1, false);
                        break;

                    case 3:
                        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.talk2[2], 1, false);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Restores 30 fps, after the intro set 25, and loops idle. It is reached from the 377, 484 and
    /// 681 frame triggers and from nextRound.
    /// </summary>
    public void player1GotoIdle()
    {
        player1Gaf.settings.targetFPS = 30;
        player1Gaf.gotoAnimationByName("idle", true);
    }

    /// <summary>
    /// Called by the frame-385 trigger after a strike. It checks nakalitawNaAngBawang at that
    /// moment, not at press time, to pick the success or fail path.
    /// </summary>
    public void player1CheckDilaStatus()
    {
        // On a miss the fail animation starts at 0.01s and its voice at 0.4s. Both items are
        // disabled, and the bawang is shown at 0.72s, which also marks the mistake.
        if (!nakalitawNaAngBawang)
        {
            player1_getTheBawang = false;
            Invoke("player1FailAnimation", 0.01f);

            if (HeroSelection.instance.PL1_selectedSlotIndex == 5)
            {
                Invoke("playLolaVoiceMali", 0.4f);
            }
            else
            {
                Invoke("playSoundForFailAnimation", 0.4f);
            }

            AppearanceControl.instance.disablePanggulo();

            AppearanceControl.instance.disableRottenBawang();

            Invoke("showTheBawang", 0.72f);
        }
        else
        {
            // Success goes through getBawangPlyer1, which cancels AppearanceControl's pending
            // calls before hiding the bawang.
            Invoke("getBawangPlyer1", 0.01f);
        }
    }

    private void player1FailAnimation()
    {
        player1Gaf.gotoAnimationByName("fail", false);
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.latigo, 1, false);
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.luwa, 2.5f, false);
    }

    /// <summary>
    /// Shared by both players' fail paths. The clip depends on what was visible: a rotten bawang
    /// first, then nothing at all (floor), then a generic or background-specific clip. In computer
    /// mode the generic clip is always used. A bgCnt other than 0–2 plays nothing.
    /// </summary>
    private void playSoundForFailAnimation()
    {
        if (AppearanceControl.instance.appearingRottenBawang)
        {
            if (lorravelTools.randomInt(1, 4) == 1)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongPangetLasa, 1, false);
            }
            else
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongGetRotten, 1, false);
            }
        }
        else
        {
            if (!nakalitawNaAngBawang && !AppearanceControl.instance.isPangguloLitaw)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongGetFloor, 1, false);
            }
            else
            {
                if (lorravelTools.randomInt(1, 5) == 1 || isCompMode)
                {
                    SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongNdeBawang, 1, false);
                }
                else
                {
                    switch (Manager.instance.bgCnt)
                    {
                        case 0:
                            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongGetKamatis, 1, false);
                            break;

                        case 1:
                            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongGetMangga, 1, false);
                            break;

                        case 2:
                            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.wrongGetPopcorn, 1, false);
                            break;
                    }
                }
            }

        }
    }

    private void getBawangPlyer1()
    {
        AppearanceControl.instance.cancelAllIvoke();

        AppearanceControl.instance.bawangGmObj.SetActive(false);

        player1Gaf.gotoAnimationByName("success", false);
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.successGet, 1, false);
    }

    /// <summary>
    /// Player 1's press handler. The first press after the opponent has already struck plays a
    /// one-time shock instead of a strike. Otherwise the strike is accepted only while input is
    /// open and the clip is outside frames 293–372.
    /// </summary>
    public void dila_kuwa_player1()
    {
        if (PLAYER1_IS_THE_WINNER || PLAYER2_IS_THE_WINNER)
        {
            return;
        }

        // isDonePressNaShockPL1 makes the shock play once per round. reset and nextRound clear it.
        if (player2_getTheBawang && !isDonePressNaShockPL1)
        {
            player1Gaf.gotoAnimationByName("shocked", false);

            Invoke("stopOnSHokedPL1", 0.25f);

            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.shock, 1, false);

            isDonePressNaShockPL1 = true;
        }
        else
        {
            if (player2_getTheBawang || !pwedeNaPumindot)
            {
                return;
            }

            // Presses while the clip is within frames 293–372 are ignored without consuming the
            // round's press.
            if (player1Gaf.currentFrameNumber >= 293 && player1Gaf.currentFrameNumber <= 372)
            {
                return;
            }
            else
            {
                player1_getTheBawang = true;
                player1Gaf.gotoAnimationByName("strike", true);

                // The strike sound plays only if the bawang is already out. The real outcome is
                // decided later in player1CheckDilaStatus.
                if (nakalitawNaAngBawang)
                {
                    SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.strike, 1, false);
                }

                // Closes input for both players until reset or nextRound.
                pwedeNaPumindot = false;
            }
        }
    }

    private void stopOnSHokedPL1()
    {
        player1Gaf.stop();
    }

    /// <summary>
    /// Mirrors player1_gotoWinner with the same 2.5s fade and 3.3s win screen. In computer mode no
    /// win voice plays, only flyAway.
    /// </summary>
    public void player2_gotoWinner()
    {
        player2Gaf.gotoAnimationByName("win", false);

        IS_ON_GAMEPLAY = false;

        Invoke("fadeInToBlack", 2.5f);
        Invoke("gotoWinScreen", 3.3f);

        if (instance.isFindAMatchMode && MultiplayerAi.instance.chosenManananggal == 5)
        {
            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaWin, 1, false);
        }

        if (!instance.isFindAMatchMode && !instance.isCompMode)
        {
            if ((HeroSelection.instance.PL2_selectedSlotIndex == 5 && !isFindAMatchMode && !isCompMode) || MultiplayerAi.instance.chosenManananggal == 5)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaWin, 1, false);
            }
            else
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.endWin, 1, false);
            }
        }

        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.flyAway, 1, false);
    }

    /// <summary>
    /// Sets 30 fps itself and then goes to idle a frame later, like the player-1 version.
    /// </summary>
    public void player2GotoIdleSundotKulangot()
    {
        player2Gaf.settings.targetFPS = 30;

        Invoke("player2GotoIdle", 0.01f);
    }

    /// <summary>
    /// Called by player 2's frame-419 trigger. It follows the same points check and timing as
    /// player1Victory, but calls playRoundText directly instead of through startRound.
    /// </summary>
    public void player2Victory()
    {
        player2WinTheRound();

        print("player2 victory");

        if (player2_points >= HOW_MANY_ROUNDS)
        {
            print("player2 is the winner");

            PLAYER2_IS_THE_WINNER = true;

            player1Gaf.gotoAnimationByName("shocked", false);

            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.shock, 1, false);

            Invoke("gotoAndStopNgaNgaPL1", 0.28f);

            Invoke("player2_gotoWinner", 0.01f);
        }
        else
        {
            Invoke("playRoundText", 2f);

            Invoke("nextRound", 1.5f);

            if ((HeroSelection.instance.PL2_selectedSlotIndex == 5 && !isFindAMatchMode && !isCompMode) || MultiplayerAi.instance.chosenManananggal == 5)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaYabang, 1, false);
            }
            else
            {
                playMananaggalYabangVoices();
            }

            player2Gaf.gotoAnimationByName("victory", false);
        }
    }

    private void gotoAndStopNgaNgaPL1()
    {
        player1Gaf.stop();
    }

    /// <summary>
    /// Every return to idle gives the AI a new chance to act. In computer mode Computer.getBawang
    /// is called, and in find-a-match MultiplayerAi.getBawangFromHang, unless player 1 has already
    /// struck.
    /// </summary>
    public void player2GotoIdle()
    {
        player2Gaf.gotoAnimationByName("idle2", true);

        if (isCompMode)
        {
            if (!player1_getTheBawang)
            {
                Computer.instance.getBawang();

            }
        }

        if (isFindAMatchMode)
        {
            if (!player1_getTheBawang)
            {
                MultiplayerAi.instance.getBawangFromHang();

            }
        }
    }

    /// <summary>
    /// Same flow as player1CheckDilaStatus, but the fail branch also sets pwedeNaPumindot to false.
    /// </summary>
    public void player2CheckDilaStatus()
    {
        if (!nakalitawNaAngBawang)
        {
            player2_getTheBawang = false;
            pwedeNaPumindot = false;

            Invoke("player2FailAnimation", 0.01f);

            // The lola voice is chosen for slot 5 in 2-player mode or when MultiplayerAi chose 5.
            if ((HeroSelection.instance.PL2_selectedSlotIndex == 5 && !isFindAMatchMode && !isCompMode) || MultiplayerAi.instance.chosenManananggal == 5)
            {
                Invoke("playLolaVoiceMali", 0.4f);
            }
            else
            {
                Invoke("playSoundForFailAnimation", 0.4f);
            }

            AppearanceControl.instance.disablePanggulo();

            AppearanceControl.instance.disableRottenBawang();

            Invoke("showTheBawang", 0.72f);
        }
        else
        {
            Invoke("getBawangPlyer2", 0.01f);
        }
    }

    private void playLolaVoiceMali()
    {
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.lolaMali, 1, false);
    }

    private void player2FailAnimation()
    {
        player2Gaf.gotoAnimationByName("fail", false);
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.latigo, 1, false);
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.luwa, 2.5f, false);
    }

    public void getBawangPlyer2()
    {
        AppearanceControl.instance.cancelAllIvoke();

        AppearanceControl.instance.bawangGmObj.SetActive(false);

        player2Gaf.gotoAnimationByName("success", false);
        SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.successGet, 1, false);
    }

    /// <summary>
    /// Player 2's press handler, with the same rules as dila_kuwa_player1 but mirrored. The strike
    /// flags are set after the strike animation starts.
    /// </summary>
    public void dila_kuwa_player2()
    {

        if (PLAYER1_IS_THE_WINNER || PLAYER2_IS_THE_WINNER)
        {
            return;
        }

        if (player1_getTheBawang && !isDonePressNaShockPL2)
        {
            player2Gaf.gotoAnimationByName("shocked", false);

            Invoke("stopOnSHokedPL2", 0.25f);

            SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.shock, 1, false);

            isDonePressNaShockPL2 = true;
        }
        else
        {
            if (player2_getTheBawang || !pwedeNaPumindot)
            {
                return;
            }

            if (player2Gaf.currentFrameNumber >= 293 && player2Gaf.currentFrameNumber <= 372)
            {
                return;
            }

            player2Gaf.gotoAnimationByName("strike", true);

            player2_getTheBawang = true;
            pwedeNaPumindot = false;

            if (nakalitawNaAngBawang)
            {
                SoundSystem.instance.playAudioClip(SoundSystem.instance.mananangalSounds.strike, 1, false);
            }
        }
    }

    /// <summary>
    /// In computer or find-a-match mode the AI controls player 2, so this button drives player 1
    /// instead.
    /// </summary>
    public void buttonPressDilaKuwaPLAYER2()
    {
        if (isCompMode || isFindAMatchMode)
        {
            dila_kuwa_player1();
        }
        else
        {
            dila_kuwa_player2();
        }
    }

    /// <summary>
    /// Per-round once-only guards for the shock reaction in each dila_kuwa method.
    /// </summary>
    public bool isDonePressNaShockPL2;
    public bool isDonePressNaShockPL1;

    private void stopOnSHokedPL2()
    {
        player2Gaf.stop();
    }

    //-----END ROUNDS-----------//

    //---BAWANG---//

    public void addBawang(int val)
    {
        // Writes through to PlayerPrefs at once, so any pending in-memory total, such as the
        // first-play +15, is saved too.
        TOTAL_BAWANG += val;
        PlayerPrefs.SetInt(Manager.instance.saveFileName + "total_bawang", TOTAL_BAWANG);
    }

    public void minusBawang(int val)
    {
        // Subtracts and saves immediately. No floor is applied to TOTAL_BAWANG.
        TOTAL_BAWANG -= val;
        PlayerPrefs.SetInt(Manager.instance.saveFileName + "total_bawang", TOTAL_BAWANG);
    }

    public void loadBawang()
    {
        // Overwrites the in-memory total with the saved one, which discards any unsaved change.
        TOTAL_BAWANG = PlayerPrefs.GetInt(Manager.instance.saveFileName + "total_bawang");
    }

    public void saveDataStats()
    {
        // match, wins and lose are stored as floats and the rest as ints. loadDataStats uses the
        // matching getters, so changing a type means changing both methods.
        PlayerPrefs.SetFloat(Manager.instance.saveFileName + "data_match", Manager.instance.dataStats.match);
        PlayerPrefs.SetFloat(Manager.instance.saveFileName + "data_wins", Manager.instance.dataStats.wins);
        PlayerPrefs.SetFloat(Manager.instance.saveFileName + "data_lose", Manager.instance.dataStats.lose);
        PlayerPrefs.SetInt(Manager.instance.saveFileName + "data_match2player", Manager.instance.dataStats.match2Player);
        PlayerPrefs.SetInt(Manager.instance.saveFileName + "data_bawang_earned", Manager.instance.dataStats.bawangEarned);
        PlayerPrefs.SetInt(Manager.instance.saveFileName + "data_winstreak", Manager.instance.dataStats.winstreak);
        PlayerPrefs.SetInt(Manager.instance.saveFileName + "data_best_comp", Manager.instance.dataStats.besCompLevel);
    }

    public void loadDataStats()
    {
        // Called from Start. Missing keys read as 0, so a new save begins with zeroed stats.
        Manager.instance.dataStats.match = PlayerPrefs.GetFloat(Manager.instance.saveFileName + "data_match");
        Manager.instance.dataStats.wins = PlayerPrefs.GetFloat(Manager.instance.saveFileName + "data_wins");
        Manager.instance.dataStats.lose = PlayerPrefs.GetFloat(Manager.instance.saveFileName + "data_lose");
        Manager.instance.dataStats.match2Player = PlayerPrefs.GetInt(Manager.instance.saveFileName + "data_match2player");
        Manager.instance.dataStats.bawangEarned = PlayerPrefs.GetInt(Manager.instance.saveFileName + "data_bawang_earned");
        Manager.instance.dataStats.winstreak = PlayerPrefs.GetInt(Manager.instance.saveFileName + "data_winstreak");
        Manager.instance.dataStats.besCompLevel = PlayerPrefs.GetInt(Manager.instance.saveFileName + "data_best_comp");
    }

    //---END-BAWANG---//

    void Update()
    {

    }
}
