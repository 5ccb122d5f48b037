using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The three match modes (versus computer, two players, find a match), a lost connection in a match, and the
/// rules they rest on: the find-a-match checks, the rewards of gotoWinScreen, the computer's levels, wrong strikes.
/// </summary>
public class MatchTests
{
	const string Save = "save_lorravel";

	static GameVars G { get { return GameVars.instance; } }
	static Manager M { get { return Manager.instance; } }

	// The menu on a first launch, player 1 named JUAN (the default name blocks every mode).
	static void MenuNamed()
	{
		Play.ToMenu();
		Manager.gameOverCount = 0;
		heard = "";
		Play.Do("tap Manager showEnterNamePlayer1Screen", "type enterNamePlayer1Text Juan", "tap Manager enterPlayer1Name",
			"tap Manager closeEnterNamePlayer1Screen", "wait 1");
	}

	static string heard = "";

	// Advances the clock frame by frame until the condition holds or the time is up (what the game printed
	// meanwhile is added to heard); returns the condition.
	static bool Until(System.Func<bool> done, float seconds = 40f)
	{
		for (int i = 0; i < seconds * 60 && !done(); i++) heard += Play.Do("wait 0.0167");
		return done();
	}

	static bool UntilBawang() { return Until(() => G.nakalitawNaAngBawang); }

	// Player 1 strikes as soon as the bawang shows; the round plays out (the next one begins).
	static string StrikeRound(string press = "tap GameVars dila_kuwa_player1")
	{
		Assert.True(UntilBawang(), "the bawang never showed");
		return Play.Do(press, "wait 4");
	}

	[Fact]
	public void VersusComputer_WinNextLevelThenGameOver()
	{
		MenuNamed();
		int bawang = G.TOTAL_BAWANG;
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeVsComputer", "wait 2");
		Assert.True(Play.Shown("ui_vsScreenComputer"));
		Manager.VSComp2Player vs = M.vsCompScreen;
		Assert.Equal(new[] { "JUAN", "(level 1)", "0.7 - 1 sec", "10%", "10%" },
			new[] { vs.player1NameTxt.text, vs.player2NameTxt.text, vs.reactionTym.text, vs.lightningChance.text, vs.mistakeChance.text });

		// Level 1 is won 2 rounds to none by striking at once.
		Assert.True(Until(() => G.IS_ON_GAMEPLAY));
		Assert.Equal("COMP (level 1)", M.inGame_player2Text.text);
		string output = StrikeRound() + StrikeRound() + Play.Do("wait 4");
		Assert.Contains("player1 is the winner", output);
		Assert.True(Play.Shown("ui_winScreen") && Play.Shown("buttonComp"));
		Assert.Equal(bawang + 6, G.TOTAL_BAWANG);
		Assert.Equal(1, PlayerPrefs.GetInt(Save + "data_best_comp"));

		// Next level; the player idles, the computer takes both rounds: game over, +2, level 2 saved as best.
		Play.Do("tap Manager continueCompMode", "wait 1");
		Assert.Equal(2, Computer.instance.level);
		Assert.True(Play.Shown("ui_vsScreenComputer"));
		Assert.Equal("(level 2)", vs.player2NameTxt.text);
		output = Play.Do("wait 60");
		Assert.Contains("player2 is the winner", output);
		Assert.Equal(2, G.player2_points);
		Assert.True(Play.Shown("ui_gameOverVsComp"));
		Assert.Equal("(COMPUTER LVL 2)", M.gameOverProperties.comLevelGm.text);
		Assert.Equal(bawang + 8, G.TOTAL_BAWANG);
		Assert.Equal(bawang + 8, PlayerPrefs.GetInt(Save + "total_bawang"));
		Assert.Equal(2, PlayerPrefs.GetInt(Save + "data_best_comp"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TwoPlayers_StrikesWrongStrikeWinAndRematch()
	{
		MenuNamed();
		int bawang = G.TOTAL_BAWANG;
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeVs2Player", "wait 2");
		Assert.True(Play.Shown("ui_vsScreen2Player"));
		Assert.Equal("JUAN", M.vs2playerScreen.player1NameTxt.text);
		Assert.Equal("PLAYER2 NAME", M.vs2playerScreen.player2NameTxt.text);
		Assert.True(Until(() => G.IS_ON_GAMEPLAY));
		Assert.Equal(3, G.HOW_MANY_ROUNDS);

		// Round 1 to player 2; round 2: player 2 strikes before the bawang, player 1 takes it.
		StrikeRound("tap GameVars buttonPressDilaKuwaPLAYER2");
		Assert.Equal(new[] { 0, 1 }, new[] { G.player1_points, G.player2_points });
		Play.Do("wait 3", "tap GameVars buttonPressDilaKuwaPLAYER2");
		Assert.False(G.nakalitawNaAngBawang);
		Assert.True(UntilBawang());
		Assert.True(G.nagKamaliNgKuwa);
		StrikeRound();
		Assert.Equal(new[] { 1, 1 }, new[] { G.player1_points, G.player2_points });

		// Player 1 takes two more: first to 3 wins, +10 (a 2-point margin gets no bonus).
		StrikeRound();
		StrikeRound();
		Play.Do("wait 4");
		Assert.True(G.PLAYER1_IS_THE_WINNER);
		Assert.True(Play.Shown("ui_winScreen") && Play.Shown("button2player"));
		Assert.Equal("JUAN", M.winScreenUI.winnerName.text);
		Assert.Equal(bawang + 10, G.TOTAL_BAWANG);
		Assert.Equal(1, PlayerPrefs.GetInt(Save + "data_match2player"));

		// Rematch: straight back to a new game of the same mode.
		Play.Do("tap Manager rematch2Player", "wait 1");
		Assert.False(Play.Shown("ui_winScreen"));
		Assert.True(Play.Shown("ui_gameStats"));
		Assert.Equal(new[] { 0, 0, 1 }, new[] { G.player1_points, G.player2_points, G.ROUND_NUMBER });
		StrikeRound();
		Assert.Equal(1, G.player1_points);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void FindAMatch_FeeSearchPlayAndReward()
	{
		MenuNamed();
		int bawang = G.TOTAL_BAWANG;
		string output = Play.Do("tap Manager animateSelectMode", "tap Manager selectModeFindAMatch", "wait 2.5");
		Assert.Equal(bawang - 5, G.TOTAL_BAWANG);
		Assert.Equal(bawang - 5, PlayerPrefs.GetInt(Save + "total_bawang"));

		// Searching: profiles shuffle, then the opponent's name, win rate and the prize.
		Manager.VSMatch vs = M.vsMatchScreen;
		Assert.True(Play.Shown("ui_vsScreenFindAMatch") && vs.searching.activeSelf);
		Assert.Equal("JUAN", vs.player1NameTxt.text);
		Assert.True(Regex.Matches(output, "sound soundShuffle").Count >= 5);
		Assert.True(Until(() => !vs.searching.activeSelf));
		Play.Do("wait 2");
		Assert.NotEqual("", M.chosenMatchName);
		Assert.Equal(M.chosenMatchName, vs.player2NameTxt.text);
		Assert.Matches("^Win rate \\d+%$", vs.enemyWinrate.text);
		Assert.Equal(10, M.findAMatchReward);
		Assert.Equal("10", vs.prizeTxt.text);

		// The match: MultiplayerAi plays against strikes at once, first to 3.
		Assert.True(Until(() => G.IS_ON_GAMEPLAY));
		Assert.Equal(M.chosenMatchName, M.inGame_player2Text.text);
		Assert.Equal(1f, PlayerPrefs.GetFloat(Save + "data_match"));
		while (!G.PLAYER1_IS_THE_WINNER && !G.PLAYER2_IS_THE_WINNER) StrikeRound();
		Play.Do("wait 4");
		Assert.Contains("MULTPLAYER GET BWANG", heard);
		Assert.True(G.PLAYER1_IS_THE_WINNER);
		Assert.True(Play.Shown("ui_winScreen") && Play.Shown("buttonMatch"));
		Assert.Equal(bawang - 5 + 10, G.TOTAL_BAWANG);
		Assert.Equal(1f, PlayerPrefs.GetFloat(Save + "data_wins"));
		Assert.Equal(1, PlayerPrefs.GetInt(Save + "data_winstreak"));
		Assert.Empty(Host.Errors);
	}

	// The connection coming back within 5 s lets the match go on; off for longer, disconnected and menu.
	[Fact]
	public void FindAMatch_ConnectionLostOver5s_DisconnectedAndBackToMenu()
	{
		MenuNamed();
		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeFindAMatch");
		Assert.True(Until(() => G.IS_ON_GAMEPLAY, 60f));
		MultiplayerAi.InternetStatus net = MultiplayerAi.instance.internetStatus;

		Play.Do("wait 2", "net off", "wait 2");
		Assert.True(net.weakInternetMe.activeSelf && G.GAME_IS_PAUSED);
		Play.Do("net on", "wait 1.5");
		Assert.False(net.weakInternetMe.activeSelf || G.GAME_IS_PAUSED);
		Play.Do("wait 5");
		Assert.False(net.disconnectedMe.activeSelf);
		Assert.True(G.IS_ON_GAMEPLAY && Play.Shown("ui_gameStats"));
		Assert.True(UntilBawang());

		Play.Do("net off", "wait 8");
		Assert.True(net.disconnectedMe.activeSelf);
		Assert.False(Play.Shown("ui_gameStats"));
		Assert.True(Play.Shown("ui_mainMenu"));
		Assert.False(G.NOT_ON_MAIN_MENU);
		Assert.Empty(Host.Errors);
	}

	// Find a match checks the connection, then the name, then the fee; none of these returns charges anything.
	[Fact]
	public void FindAMatch_ChecksInOrder_EarlyReturnChargesNothing()
	{
		Play.ToMenu();
		int bawang = G.TOTAL_BAWANG;
		M.dataStats.winstreak = 3;
		Play.Do("tap Manager animateSelectMode", "net off", "tap Manager selectModeFindAMatch");
		Assert.True(Play.Shown("noNetwork"));
		Assert.False(Play.Shown("player1EnterNameScreen"));

		Play.Do("net on", "tap Manager selectModeFindAMatch");
		Assert.True(Play.Shown("player1EnterNameScreen"));
		Assert.False(Play.Shown("noEntraceFeeScreen"));

		Play.Do("type enterNamePlayer1Text Juan", "tap Manager enterPlayer1Name", "tap Manager selectModeFindAMatch", "wait 2");
		Assert.True(Play.Shown("noEntraceFeeScreen"));
		Assert.Equal("YOU NEED 20 BAWANG TO ENTER A MATCH", M.noEntranceFee.text);

		Assert.Equal(bawang, G.TOTAL_BAWANG);
		Assert.Equal(0, PlayerPrefs.GetInt(Save + "total_bawang"));
		Assert.Equal("", M.MODE_SELECTED);
		Assert.False(Play.Shown("ui_vsScreenFindAMatch"));
	}

	// gotoWinScreen's reward per mode and outcome, and the stats it keeps.
	[Theory]
	[InlineData("computer", true, 2, 0, 3, 12, "ui_winScreen")]
	[InlineData("computer", false, 1, 2, 2, 2, "ui_gameOverVsComp")]
	[InlineData("2player", true, 3, 0, 1, 13, "ui_winScreen")]
	[InlineData("2player", true, 3, 1, 1, 10, "ui_winScreen")]
	[InlineData("match", true, 3, 1, 1, 20, "ui_winScreen")]
	[InlineData("match", false, 1, 3, 1, 1, "ui_gameOverMatch")]
	public void GotoWinScreen_RewardsPerMode(string mode, bool player1Wins, int points1, int points2, int level, int reward, string screen)
	{
		Play.ToMenu();
		int bawang = G.TOTAL_BAWANG;
		M.MODE_SELECTED = mode;
		G.isCompMode = mode == "computer";
		G.isFindAMatchMode = mode == "match";
		G.PLAYER1_IS_THE_WINNER = player1Wins;
		G.PLAYER2_IS_THE_WINNER = !player1Wins;
		G.player1_points = points1;
		G.player2_points = points2;
		Computer.instance.level = level;
		M.dataStats.winstreak = 1;
		M.findAMatchReward = 20;
		Play.Do("tap GameVars gotoWinScreen", "wait 3");

		Assert.True(Play.Shown(screen));
		Assert.Equal("+" + reward, M.gameOverProperties.jarBawangValue.text);
		Assert.Equal(bawang + reward, G.TOTAL_BAWANG);
		Assert.Equal(bawang + reward, PlayerPrefs.GetInt(Save + "total_bawang"));
		Assert.Equal(reward, PlayerPrefs.GetInt(Save + "data_bawang_earned"));
		Assert.Equal(mode == "computer" ? level : 0, PlayerPrefs.GetInt(Save + "data_best_comp"));
		Assert.Equal(mode == "2player" ? 1 : 0, PlayerPrefs.GetInt(Save + "data_match2player"));
		if (mode == "match") {
			Assert.Equal(player1Wins ? 2 : 0, PlayerPrefs.GetInt(Save + "data_winstreak"));
			Assert.Equal(player1Wins ? 1f : 0f, PlayerPrefs.GetFloat(Save + "data_wins"));
			Assert.Equal(player1Wins ? 0f : 1f, PlayerPrefs.GetFloat(Save + "data_lose"));
		}
		Assert.Empty(Host.Errors);
	}

	// Each level compounds the computer's values; a new computer game starts from the scene's values again.
	[Fact]
	public void Computer_NextLevelCompounds_ResetOnNewGame()
	{
		MenuNamed();
		Computer c = Computer.instance;
		c.nextLevel();
		c.nextLevel();
		Assert.Equal(3, c.level);
		Assert.Equal(0.540225f, c.reactionTime, 4);
		Assert.Equal(5.625f, c.mistakeChance, 4);
		Assert.Equal(12.544f, c.lightningReactionChance, 4);
		Assert.Equal(0.53f, c.added_reac, 4);

		Play.Do("tap Manager animateSelectMode", "tap Manager selectModeVsComputer", "wait 2");
		Assert.Equal(new[] { 1f, 10f, 10f, 0f, 0f, 0f },
			new[] { c.reactionTime, c.mistakeChance, c.lightningReactionChance, c.added_reac, c.added_mistk, c.added_lightng });
		Assert.Equal(1, c.level);
		Assert.Equal("(level 1)", M.vsCompScreen.player2NameTxt.text);
		Assert.True(Until(() => G.IS_ON_GAMEPLAY));
		Assert.Equal(2, G.HOW_MANY_ROUNDS);
	}

	// A strike before the bawang shows loses the round's chance: the bawang is then shown, the side that erred
	// cannot take it, the other side (a player or the computer) can.
	[Theory]
	[InlineData("2player", 1)]
	[InlineData("2player", 2)]
	[InlineData("computer", 1)]
	public void WrongStrike_LosesTheChance_OtherSideStrikes(string mode, int errs)
	{
		MenuNamed();
		Play.Do("tap Manager animateSelectMode", mode == "computer" ? "tap Manager selectModeVsComputer" : "tap Manager selectModeVs2Player");
		Assert.True(Until(() => G.IS_ON_GAMEPLAY));
		string player1 = "tap GameVars dila_kuwa_player1", player2 = "tap GameVars buttonPressDilaKuwaPLAYER2";
		Play.Do("wait 12.5", errs == 1 ? player1 : player2);
		Assert.False(G.nakalitawNaAngBawang);

		Assert.True(UntilBawang());
		Assert.True(G.nagKamaliNgKuwa);
		Play.Do(errs == 1 ? player1 : player2, "wait 0.1", mode == "computer" ? "wait 0.1" : errs == 1 ? player2 : player1, "wait 3");
		Assert.Equal(errs == 1 ? new[] { 0, 1 } : new[] { 1, 0 }, new[] { G.player1_points, G.player2_points });
		Assert.Empty(Host.Errors);
	}
}
