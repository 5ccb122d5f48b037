/*
 * Drives the menu flow through Play. Each test launches the game on fresh or carried-over
 * PlayerPrefs, then sends taps, typing and waits as action strings. It then checks shown objects,
 * fields on Manager, GameVars and HeroSelection, saved PlayerPrefs keys and the printed output.
 * Tests that check saved state relaunch with fresh: false, so the same PlayerPrefs file is read
 * back on the next launch. Choosing the two-player mode while player 1 still has the default name
 * opens the name screen instead. Most tests end by asserting that Host logged no errors.
 */
using System.Linq;
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu: launch, main menu, names, select mode, settings, shops, stats, options, back to the menu.</summary>
public class MenuTests
{
	/// <summary>
	/// Every saved key is prefixed with the manager's saveFileName, so the tests read PlayerPrefs
	/// through the same full key the game writes.
	/// </summary>
	static string Key(string name) { return Manager.instance.saveFileName + name; }

	/// <summary>
	/// Play.Find asserts the object exists, so a missing label fails with its name rather than a
	/// null reference.
	/// </summary>
	static string Text(string name) { return Play.Find(name).GetComponent<Text>().text; }

	// The player names player 1 on the name screen, as the buttons do.
	static string Name1(string name)
	{
		// The tap order matters: the screen must be shown before the input is typed, and the name
		// is confirmed before the screen is closed. The trailing wait lets the close finish. The
		// printed output is returned, but callers here ignore it.
		return Play.Do("tap Manager showEnterNamePlayer1Screen", "type enterNamePlayer1Text " + name, "tap Manager enterPlayer1Name",
			"tap Manager closeEnterNamePlayer1Screen", "wait 0.5");
	}

	/// <summary>
	/// Only the first launch starts on fresh PlayerPrefs, so the play count accumulates: 1, 2, 3,
	/// 4. The intro and loading screen are expected on launches 1 to 3 and absent on launch 4.
	/// </summary>
	[Fact]
	public void Launch_SceneLoadsIntroOnFirstThreeLaunchesCountSaved()
	{
		for (int launch = 1; launch <= 4; launch++) {
			Play.Launch(fresh: launch == 1);
			// Play.Launch has already tapped past the sponsor, so that object is gone. Manager and
			// the persistent object are expected to exist by now.
			Assert.Null(Host.Find("Sponsor"));
			Assert.NotNull(Host.Find("Manager"));
			Assert.NotNull(Host.Find("DontDestroyOnLoadLorravel"));
			Play.Do("wait 3");
			// The count is read back after 3 seconds, so it must be saved during the launch and
			// not only on exit.
			Assert.Equal(launch, PlayerPrefs.GetInt(Key("game_play_count")));
			Assert.Equal(launch <= 3, Play.Shown("ui_comicIntro"));
			Assert.Equal(launch <= 3, Play.Shown("ui_loadingScreen"));
		}
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MainMenu_TransitionThenTitleLoopWithTapToStartMusicVersionAndBonus()
	{
		// The waits split the menu into two phases. After 12.6 s the entrance animation runs
		// within frames 1 to 68 and tap-to-start is hidden. After 3 more seconds the title loop
		// runs within frames 81 to 140 and tap-to-start shows.
		Play.Launch();
		GAFMovieClip clip = Play.Find("mainMenuManangal").GetComponent<GAFMovieClip>();
		string entrance = Play.Do("wait 12.6");
		Assert.Contains("sound mainMenuEntrance", entrance);
		Assert.False(Play.Shown("ui_loadingScreen"));
		// currentFrameNumber is cast to int so it can be compared with Assert.InRange on whole
		// frame numbers.
		Assert.InRange((int)clip.currentFrameNumber, 1, 68);
		Assert.False(Play.Shown("tapToStartGmObj"));
		string loop = Play.Do("wait 3");
		Assert.InRange((int)clip.currentFrameNumber, 81, 140);
		Assert.True(Play.Shown("tapToStartGmObj"));
		Assert.Contains("sound mainMenuMusic", loop);
		Assert.True(Play.Shown("ui_mainMenu"));
		// The version label is "v:" followed by Application.version.
		Assert.Equal("v:" + Application.version, Text("version"));
		// A fresh launch starts with 15 bawang. Later tests compute their expected totals from
		// this number.
		Assert.Equal(15, GameVars.instance.TOTAL_BAWANG);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void PlayerNames_SavedWithoutSpacesReadBackAndDefaultNameStopsAMode()
	{
		Play.Launch();
		// Picking two-player mode while player 1 still has the default name only opens the name
		// screen. MODE_SELECTED stays empty, so no mode starts.
		Play.Do("wait 0.5", "tap Manager animateSelectMode", "tap Manager selectModeVs2Player", "wait 1");
		Assert.True(Play.Shown("player1EnterNameScreen"));
		Assert.Equal("PLAYER1 NAME", Play.Find("enterNamePlayer1Text").GetComponent<InputField>().text);
		Assert.Equal("", Manager.instance.MODE_SELECTED);
		Name1("Juan Dela Cruz");
		Play.Do("tap Manager showEnterNamePlayer2Screen", "type enterNamePlayer2Text Maria Clara", "tap Manager enterPlayer2Name",
			"tap Manager closeEnterNamePlayer2Screen", "wait 0.5");
		Assert.False(Play.Shown("player1EnterNameScreen"));
		Assert.False(Play.Shown("player2EnterNameScreen"));
		// Names are saved with their spaces removed.
		Assert.Equal("JuanDelaCruz", PlayerPrefs.GetString(Key("player1_save_name")));
		Assert.Equal("MariaClara", PlayerPrefs.GetString(Key("player2_save_name")));
		// With both names set, the same tap now starts the mode. The versus screen shows the saved
		// names in upper case.
		Play.Do("tap Manager selectModeVs2Player", "wait 2");
		Assert.Equal("2player", Manager.instance.MODE_SELECTED);
		Assert.True(Play.Shown("ui_vsScreen2Player"));
		Assert.Equal("JUANDELACRUZ", Manager.instance.vs2playerScreen.player1NameTxt.text);
		Assert.Equal("MARIACLARA", Manager.instance.vs2playerScreen.player2NameTxt.text);

		// The relaunch reuses the PlayerPrefs file. The saved names are loaded into Manager and
		// prefilled in the input field in place of the default text.
		Play.Launch(fresh: false);
		Play.Do("wait 0.5", "tap Manager showEnterNamePlayer1Screen");
		Assert.Equal("JuanDelaCruz", Manager.instance.PLAYER_1_NAME);
		Assert.Equal("MariaClara", Manager.instance.PLAYER_2_NAME);
		Assert.Equal("JuanDelaCruz", Play.Find("enterNamePlayer1Text").GetComponent<InputField>().text);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// The fee is 5 × (streak + 1), capped at 50. A streak of 12 gives 65, capped to 50. A streak
	/// of 3 gives 20. With 15 bawang both are refused and nothing is charged. A streak of 0 gives
	/// 5, so 15 − 5 = 10 is kept in memory and saved, and the match mode starts.
	/// </summary>
	[Fact]
	public void SelectMode_EntranceFeeFiveTimesStreakPlusOneCappedAt50()
	{
		Play.Launch();
		Play.Do("wait 0.5");
		Name1("Juan");
		// The streak is written straight into dataStats before the tap, so the fee is computed
		// from the in-memory value.
		Manager.instance.dataStats.winstreak = 12;
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeFindAMatch");
		Assert.True(Play.Shown("selectModeScreen"));
		Assert.True(Play.Shown("noEntraceFeeScreen"));
		Assert.Equal("YOU NEED 50 BAWANG TO ENTER A MATCH", Text("noEntranceFee"));
		Manager.instance.dataStats.winstreak = 3;
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeFindAMatch");
		Assert.Equal("YOU NEED 20 BAWANG TO ENTER A MATCH", Text("noEntranceFee"));
		Assert.Equal(15, GameVars.instance.TOTAL_BAWANG);
		Manager.instance.dataStats.winstreak = 0;
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeFindAMatch");
		Assert.Equal(10, GameVars.instance.TOTAL_BAWANG);
		Assert.Equal(10, PlayerPrefs.GetInt(Key("total_bawang")));
		Assert.Equal("match", Manager.instance.MODE_SELECTED);
		Assert.False(Play.Shown("selectModeScreen"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void GameSettings_RoundsStayTwoToFiveSavedAndUsedByTwoPlayerGames()
	{
		Play.Launch();
		Play.Do("wait 0.5");
		Name1("Juan");
		Play.Do("tap Manager showGameSettings", "wait 1");
		Assert.True(Play.Shown("ui_gameSettingScreen"));
		// Five taps down from the default stop at 2, and five taps up stop at 5, so the count
		// stays within 2 to 5. Each change is saved immediately.
		for (int i = 0; i < 5; i++) Play.Do("tap Manager gameSettingsMinusMatchRound");
		Assert.Equal("2", Text("gameSettingsRoundText"));
		Assert.Equal(2, PlayerPrefs.GetInt(Key("match_round")));
		for (int i = 0; i < 5; i++) Play.Do("tap Manager gameSettingsAddMatchRound");
		Assert.Equal("5", Text("gameSettingsRoundText"));
		Assert.Equal(5, PlayerPrefs.GetInt(Key("match_round")));
		// One tap down from 5 leaves 4, which is what the relaunch below must read.
		Play.Do("tap Manager gameSettingsMinusMatchRound", "tap Manager closeGameSettings", "wait 0.5");
		Assert.False(Play.Shown("ui_gameSettingScreen"));
		Assert.Equal(4, PlayerPrefs.GetInt(Key("match_round")));

		Play.Launch(fresh: false);
		Play.Do("wait 0.5", "tap Manager animateSelectMode", "tap Manager selectModeVs2Player", "wait 5");
		// After the relaunch the two-player game takes its round count from the saved setting.
		// Each player's round display activates exactly that many bg markers.
		Assert.Equal(4, GameVars.instance.HOW_MANY_ROUNDS);
		Assert.Equal(4, GameVars.instance.player1RoundUI.bg.Count(b => b.activeSelf));
		Assert.Equal(4, GameVars.instance.player2RoundUI.bg.Count(b => b.activeSelf));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void HeroSelection_SelectPerPlayerBuyLockedHeroSaved()
	{
		Play.Launch();
		// Hero selection does not need a player name first. The screen opens straight from the
		// menu.
		Play.Do("wait 0.5", "tap Manager showHeroSelectScreen", "wait 1");
		HeroSelection heroes = HeroSelection.instance;
		Assert.True(Play.Shown("ui_heroSelectScreen"));
		Assert.Equal("PLAYER 1", Text("currentPlayerTxt"));
		// Player 1 takes slot 1, which is already unlocked and is marked with the green background
		// and a "PLAYER 1" label.
		Play.Do("tap HeroSelection selectHere 1");
		Assert.Equal(1, heroes.PL1_selectedSlotIndex);
		Assert.True(heroes.slots[1].greenSelectedBg.activeInHierarchy);
		Assert.Equal("PLAYER 1", heroes.slots[1].selectedText.text);
		Play.Do("tap HeroSelection switchPlayerSelect");
		Assert.Equal("PLAYER 2", Text("currentPlayerTxt"));
		// Adding 200 gives 215 bawang. Selecting locked slot 3 as player 2 buys it: it unlocks,
		// its price hides, and 215 − 125 = 90 remains, shown in the bawang label.
		GameVars.instance.addBawang(200);
		Play.Do("tap HeroSelection selectHere 3");
		Assert.Equal(3, heroes.PL2_selectedSlotIndex);
		Assert.False(heroes.slots[3].isLock);
		Assert.False(heroes.slots[3].priceContainer.activeSelf);
		Assert.True(heroes.slots[3].blueSelectedBg.activeInHierarchy);
		Assert.Equal(215 - 125, GameVars.instance.TOTAL_BAWANG);
		Assert.Equal("90", Text("bawangValTxt"));
		// Player 2's purchase leaves player 1's selection untouched.
		Assert.Equal(1, heroes.PL1_selectedSlotIndex);

		// The relaunch restores both selections, the unlocked slot and the 90 bawang from
		// PlayerPrefs.
		Play.Launch(fresh: false);
		Play.Do("wait 0.5");
		Assert.Equal(1, HeroSelection.instance.PL1_selectedSlotIndex);
		Assert.Equal(3, HeroSelection.instance.PL2_selectedSlotIndex);
		Assert.False(HeroSelection.instance.slots[3].isLock);
		Assert.Equal(90, GameVars.instance.TOTAL_BAWANG);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void HeroSelection_SelectHere_TooFewBawang_NothingBoughtNoticeShown()
	{
		Play.Launch();
		// Slot 6 costs more than the starting 15 bawang. The tap shows the not-enough notice and
		// changes neither the lock, the selection, the balance nor the saved keys.
		Play.Do("wait 0.5", "tap Manager showHeroSelectScreen", "wait 1", "tap HeroSelection selectHere 6", "wait 0.5");
		HeroSelection heroes = HeroSelection.instance;
		Assert.True(Play.Shown("ui_notEnoughBawang"));
		Assert.True(heroes.slots[6].isLock);
		Assert.True(heroes.slots[6].priceContainer.activeInHierarchy);
		Assert.Equal(0, heroes.PL1_selectedSlotIndex);
		Assert.Equal(15, GameVars.instance.TOTAL_BAWANG);
		Assert.Equal(0, PlayerPrefs.GetInt(Key("heroes_slot_6")));
		Assert.Equal(0, PlayerPrefs.GetInt(Key("save_select_player1_index")));
		// The notice hides itself within 2 seconds without any tap.
		Play.Do("wait 2");
		Assert.False(Play.Shown("ui_notEnoughBawang"));
	}

	[Fact]
	public void BackgroundSelection_BoundsBuySavedAndPlayedInGame()
	{
		Play.Launch();
		Play.Do("wait 0.5");
		Name1("Juan");
		// 15 + 300 = 315 bawang before buying.
		GameVars.instance.addBawang(300);
		// Prev at index 0 stays at 0, and three Next taps from 0 stop at 2, which shows the index
		// is clamped to 0–2.
		Play.Do("tap Manager showBgSelectScreen", "wait 1", "tap Manager bgScreenPrev");
		Assert.True(Play.Shown("ui_selectBgScreen"));
		Assert.True(Play.Shown("bgLock1") && Play.Shown("bgLock2"));
		Assert.Equal(0, Manager.instance.bgCnt);
		Play.Do("tap Manager bgScreenNext", "tap Manager bgScreenNext", "tap Manager bgScreenNext");
		Assert.Equal(2, Manager.instance.bgCnt);
		// The first selectBG on locked background 1 buys it: 315 → 215, so it costs 100. The
		// purchase is saved as bg_item_1 and the screen stays open. The second selectBG on the
		// now-unlocked item saves it as bg_saved and closes the screen.
		Play.Do("tap Manager bgScreenPrev", "tap Manager selectBG");
		Assert.False(Play.Shown("bgLock1"));
		Assert.Equal(215, GameVars.instance.TOTAL_BAWANG);
		Assert.Equal(1, PlayerPrefs.GetInt(Key("bg_item_1")));
		Assert.True(Play.Shown("ui_selectBgScreen"));
		Play.Do("tap Manager selectBG", "wait 1");
		Assert.False(Play.Shown("ui_selectBgScreen"));
		Assert.Equal(1, PlayerPrefs.GetInt(Key("bg_saved")));

		Play.Launch(fresh: false);
		// Lock state is rebuilt from PlayerPrefs at launch: background 1 is unlocked and 2 is
		// still locked.
		Assert.False(Manager.instance.bgSettings[1].isLock);
		Assert.True(Manager.instance.bgSettings[2].isLock);
		// A 40 s vs-computer game uses the saved index 1, which activates the BG2_setup object.
		// The output must contain the gameplay music and one of the listed sounds, and none of the
		// other listed sounds.
		string game = Play.Do("wait 0.5", "tap Manager animateSelectMode", "tap Manager selectModeVsComputer", "wait 40");
		Assert.Equal(1, Manager.instance.bgCnt);
		Assert.True(Play.Shown("BG2_setup"));
		Assert.False(Play.Shown("BG1_setup") || Play.Shown("BG3_setup"));
		Assert.Contains("sound gameplay1Music", game);
		Assert.Matches("sound (chicken|grandma|wildFire|goat|crackTree)", game);
		// The trailing \b makes each listed name match only as a whole word.
		Assert.DoesNotMatch("sound (dollSmile|mouse|walisDrop|pushCart|sipon|drone|crowdCheer)\\b", game);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Background_SelectBG_LockedWithTooFewBawang_NoticeNothingBought()
	{
		Play.Launch();
		// One Next from 0 lands on locked background 1. With 15 bawang the purchase is refused,
		// the lock stays, nothing is saved, and the screen stays open.
		Play.Do("wait 0.5", "tap Manager showBgSelectScreen", "wait 1", "tap Manager bgScreenNext", "tap Manager selectBG", "wait 0.5");
		Assert.True(Play.Shown("ui_notEnoughBawang"));
		Assert.True(Play.Shown("bgLock1"));
		Assert.True(Manager.instance.bgSettings[1].isLock);
		Assert.Equal(15, GameVars.instance.TOTAL_BAWANG);
		Assert.Equal(0, PlayerPrefs.GetInt(Key("bg_item_1")));
		Assert.True(Play.Shown("ui_selectBgScreen"));
	}

	[Fact]
	public void ProfileStats_ShowsSavedStatsAndName()
	{
		Play.Launch();
		Play.Do("wait 0.5", "tap Manager showProfileStats", "wait 1");
		// A fresh profile shows 0 matches and a 0% win rate, not a division error.
		Assert.Equal("0", Text("txtMatch"));
		Assert.Equal("0%", Text("txtWinrate"));
		// Stats are written straight into PlayerPrefs and only appear after the relaunch. This
		// shows the screen reads them at launch, not live. Matches and wins are stored as floats.
		PlayerPrefs.SetFloat(Key("data_match"), 8);
		PlayerPrefs.SetFloat(Key("data_wins"), 6);
		PlayerPrefs.SetInt(Key("data_winstreak"), 2);
		PlayerPrefs.SetInt(Key("data_match2player"), 5);
		PlayerPrefs.SetInt(Key("data_bawang_earned"), 40);
		PlayerPrefs.SetInt(Key("data_best_comp"), 3);
		PlayerPrefs.SetString(Key("player1_save_name"), "Juan");
		PlayerPrefs.SetInt(Key("save_select_player1_index"), 4);

		Play.Launch(fresh: false);
		Play.Do("wait 0.5", "tap Manager showProfileStats", "wait 1");
		Assert.True(Play.Shown("ui_profileStats"));
		Assert.Equal("8", Text("txtMatch"));
		// The win rate is wins / matches: 6 / 8 = 75%.
		Assert.Equal("75%", Text("txtWinrate"));
		Assert.Equal("2", Text("txtWinStreak"));
		Assert.Equal("5", Text("txt2Playermatch"));
		Assert.Equal("40", Text("txtBawangEarned"));
		Assert.Equal("3", Text("txtBesCompLevel"));
		Assert.Equal("JUAN", Text("player1Name"));
		// Of the seven hero images, only the saved player-1 index 4 is active.
		Assert.Equal(new[] { 4 }, Enumerable.Range(0, 7).Where(i => Manager.instance.dataStats.heroes[i].activeInHierarchy));
		Play.Do("tap Manager closeProfileStats", "wait 0.5");
		Assert.False(Play.Shown("ui_profileStats"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void OptionsCreditsRateLinks_VolumeScreensAndAddresses()
	{
		Play.Launch();
		// AudioListener.volume is global and tests share one world. The finally block restores it
		// so a failed assert cannot leave later tests muted.
		try {
			Play.Do("wait 0.5", "tap Manager showOptionScreen", "wait 1", "tap SoundSystem muteAll");
			Assert.True(Play.Shown("ui_optionsScreen"));
			Assert.Equal(0f, AudioListener.volume);
			Play.Do("tap SoundSystem unMuteAll", "tap Manager closeOptionScreen", "wait 0.5");
			Assert.Equal(1f, AudioListener.volume);
			Assert.False(Play.Shown("ui_optionsScreen"));
		} finally {
			AudioListener.volume = 1f;
		}
		Play.Do("tap Manager showCreditsScreen");
		Assert.True(Play.Shown("ui_creditsScreen"));
		Play.Do("tap Manager hideCreditScreen");
		Assert.False(Play.Shown("ui_creditsScreen"));
		Play.Do("tap Manager showRateUs");
		Assert.True(Play.Shown("ui_rateUsScreen"));
		// Showing the rate screen saves the rate_us flag at once, before any choice is made.
		Assert.Equal(1, PlayerPrefs.GetInt(Key("rate_us")));
		// Going to the app site prints the OpenURL line with the Google Play link and closes the
		// rate screen. Closing without going just closes it.
		string opened = Play.Do("tap Manager gotoAppSite");
		Assert.Contains("OpenURL " + Manager.instance.gameLink.googlePlay, opened);
		Assert.False(Play.Shown("ui_rateUsScreen"));
		Play.Do("tap Manager showRateUs", "tap Manager closeRateUs");
		Assert.False(Play.Shown("ui_rateUsScreen"));
		Assert.Matches("OpenURL https://www\\.facebook\\.com/\\S+", Play.Do("tap Manager likeUsOnFacebook"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void BackToMenu_GameScreensClosedPoolsEmptiedMenuShown()
	{
		Play.Launch();
		Play.Do("wait 0.5");
		Name1("Juan");
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeVsComputer");
		// The game is polled for up to 120 one-second waits until the vs-computer game-over screen
		// appears. The extra 3 s let the game-over and jar screens come up.
		for (int i = 0; i < 120 && !Play.Shown("ui_gameOverVsComp"); i++) Play.Do("wait 1");
		Play.Do("wait 3");
		Assert.True(Play.Shown("gameOverScreen") && Play.Shown("jarScreen"));
		// Tagged bawang objects exist at game over. Returning to the menu must remove every one of
		// them, along with all listed game screens.
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("bawangGM"));
		string back = Play.Do("tap Manager goToMainMenu", "wait 3");
		foreach (string screen in new[] { "ui_gameOverVsComp", "gameOverScreen", "jarScreen", "ui_gameStats", "ui_winScreen", "winScreen" })
			Assert.False(Play.Shown(screen), screen + " still shown");
		Assert.Empty(GameObject.FindGameObjectsWithTag("bawangGM"));
		Assert.True(Play.Shown("ui_mainMenu") && Play.Shown("mainMenuScreen") && Play.Shown("tapToStartGmObj"));
		// Going back replays the entrance sound and the menu music, and NOT_ON_MAIN_MENU is
		// cleared.
		Assert.Contains("sound mainMenuEntrance", back);
		Assert.Contains("sound mainMenuMusic", back);
		Assert.False(GameVars.instance.NOT_ON_MAIN_MENU);
		Assert.Empty(Host.Errors);
	}
}
