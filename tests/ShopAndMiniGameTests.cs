/*
 * Exercises the bawang shop, reward and game-over ads, and the three mini games through Play
 * actions and direct frame stepping. Helpers read plate kinds by x position and steer the flappy
 * hero frame by frame. They also capture console output around loops that call Host.Frame, so ad
 * and sound lines printed during play can be asserted. Most tests start from Play.ToMenu on fresh
 * PlayerPrefs with 15 bawang. They check GameVars, ScreenManager screens, saved best scores and
 * Host.Errors. Static test switches on Advertisement and Sdkbox.IAP are reset in finally blocks,
 * because all tests share one world.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The bawang shop, the reward video, the ads and the three mini games; then their rules.</summary>
public class ShopAndMiniGameTests
{
	static int Bawang { get { return GameVars.instance.TOTAL_BAWANG; } }

	/// <summary>
	/// Best scores are saved under saveFileName + "_best_" + the mini game's name, so the key
	/// differs per game.
	/// </summary>
	static string Best(string game) { return Manager.instance.saveFileName + "_best_" + game; }

	/// <summary>
	/// Play.Do only captures output around action strings. This helper does the same around
	/// arbitrary code, such as loops that call Host.Frame directly. The finally block restores
	/// Console.Out even if the code throws.
	/// </summary>
	static string Capture(Action run)
	{
		StringWriter output = new StringWriter();
		TextWriter old = Console.Out;
		Console.SetOut(output);
		try { run(); } finally { Console.SetOut(old); }
		return output.ToString();
	}

	// Mini game 1: one tap on the first face of the shown set (two faces, unlike) makes them alike.
	static string ClearSet()
	{
		// Objects are named head<set>_<face>, so the current set index picks the first face of the
		// set on screen.
		return Play.Do("tap head" + minigame1.instance.currentIndex + "_0 onClick", "wait 0.2");
	}

	// Mini game 2: the kind of the plate standing at x (1: where jump1 lands, 3: where jump2 lands).
	static string PlateAt(float x)
	{
		// The x comparison is exact, so the helper relies on plates resting exactly at x 1 and 3.
		// It returns "none" when no active plate stands there.
		GameObject plate = Host.Objects.FirstOrDefault(g => g.activeInHierarchy && g.GetComponent<bawangObj>() != null && g.transform.position.x == x);
		return plate == null ? "none" : plate.GetComponent<bawangObj>().kind;
	}

	// Mini game 2: every plate from x 1 on shows what it holds (kamatis as a tomato, rotten or mango look).
	static void PlatesShowTheirKind()
	{
		// Only active plates from x 1 onward are checked. A kamatis plate may show any of its
		// three looks, while bonus and bawang plates must show their own object.
		foreach (bawangObj p in Host.Objects.Where(g => g.activeInHierarchy && g.transform.position.x >= 1).Select(g => g.GetComponent<bawangObj>()).Where(p => p != null))
			Assert.True(p.kind == "kamatis" ? p.kamatis.activeSelf || p.bulok.activeSelf || p.mangga.activeSelf : (p.kind == "bonus" ? p.bonus : p.bawang).activeSelf, p.kind + " plate shows nothing");
	}

	static float Left(StopWatch clock)
	{
		// The clock runs 60 ticks to a second, so sec 2 and mili 30 give 2.5 seconds left.
		return clock.sec + clock.mili / 60f;
	}

	static string Jump(string button)
	{
		// The 1.6 s wait lets the jump land and the plates settle before the next read.
		return Play.Do("tap minigame2 " + button, "wait 1.6");
	}

	// Flappy: flaps whenever the hero sinks below the next ring's centre + offset, until done or dead.
	static string Fly(float offset, Func<bool> done)
	{
		minigameFlappy f = minigameFlappy.instance;
		return Capture(() => {
			// The loop runs at most 60 × 40 frames, about 40 s at the 60 frames per second the
			// helpers assume. It stops early when done() is true or the hero is dead.
			for (int i = 0; i < 60 * 40 && !done() && !f.deadsNa; i++) {
				float x = f.hero.transform.position.x;
				// The target is the nearest active ring whose x is still above the hero's x − 0.8,
				// so a ring the hero is passing through stays the target. With no ring ahead, the
				// target height is 0.
				GameObject ring = Host.Objects.Where(g => g.activeInHierarchy && g.GetComponent<flappyRing>() != null && g.transform.position.x > x - 0.8f)
					.OrderBy(g => g.transform.position.x).FirstOrDefault();
				// The hero flaps only when its height is below target + offset − 0.4, so a larger
				// offset keeps it flying higher.
				if (f.hero.transform.position.y < (ring == null ? 0f : ring.transform.position.y) + offset - 0.4f) f.tapFly();
				Host.Frame();
			}
		});
	}

	static string WaitUntil(Func<bool> done, float max)
	{
		// Frames are stepped one by one until done() is true, at most max × 60 frames.
		return Capture(() => { for (int i = 0; i < max * 60 && !done(); i++) Host.Frame(); });
	}

	[Fact]
	public void BawangShop_PurchaseAnsweredUnpaid_GrantsNothing_NoConnectionNotice()
	{
		Play.ToMenu();
		GameObject loading = InAppPurchase.instance.loadingScreen;
		string shop = Play.Do("tap Manager showBawangShopScreen", "wait 1");
		Assert.True(Play.Shown("bawangShopScreen"));
		Assert.Contains("Banner hidden", shop);

		// An unpaid answer arrives after the wait as onFailure: the loading screen hides, nothing
		// is granted, and ads stay on.
		Assert.Contains("About to purchase buy_set_1", Play.Do("tap InAppPurchase Purchase buy_set_1"));
		Assert.True(loading.activeSelf);
		string answer = Play.Do("wait 2");
		Assert.Contains("onFailure", answer);
		Assert.False(loading.activeSelf);
		Assert.Equal(15, Bawang);
		Assert.True(Manager.instance.GAME_HAS_ADS);
		Assert.False(ScreenManager.instance.ui_succesAddBawang.activeSelf);

		Assert.Contains("Product: bawang set 2 price: 1.99", Play.Do("tap InAppPurchase getProducts", "wait 0.1"));
		Assert.Contains("onRestoreComplete", Play.Do("tap InAppPurchase Restore", "wait 0.1"));
		Assert.Equal(15, Bawang);

		// With the network off, the purchase shows the no-internet notice and leaves no loading
		// screen up.
		Play.Do("net off", "tap InAppPurchase Purchase buy_set_2", "wait 2");
		Assert.True(ScreenManager.instance.ui_noInternet.activeSelf);
		Assert.False(loading.activeSelf);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void RewardVideo_FinishedGives60AndNotice_SkippedNothing()
	{
		Play.ToMenu();
		Play.Do("tap Manager showBawangVal", "wait 1");
		Assert.True(ScreenManager.instance.ui_bawangValButtonVid.activeSelf);
		string shown = Play.Do("tap UnityAds showRewardVideoAds", "wait 1");
		Assert.Contains("Ad shown: rewardedVideo", shown);
		// A finished video adds 60: 15 + 60 = 75. The label and the +60 notice update, and the
		// notice hides within 2 s.
		Assert.Equal(75, Bawang);
		Assert.Equal("75", Manager.instance.bawangValTxt.text);
		Assert.True(ScreenManager.instance.ui_succesAddBawang.activeSelf);
		Assert.Equal("+60 BAWANG!", InAppPurchase.instance.rewardText.text);
		Play.Do("wait 2");
		Assert.False(ScreenManager.instance.ui_succesAddBawang.activeSelf);

		// A skipped result prints the skip message and grants nothing. The finally block restores
		// Finished so later tests see finished videos.
		Advertisement.testResult = ShowResult.Skipped;
		try {
			Assert.Contains("Video was skipped", Play.Do("tap UnityAds showRewardVideoAds", "wait 1"));
		} finally {
			Advertisement.testResult = ShowResult.Finished;
		}
		Assert.Equal(75, Bawang);
		Assert.False(ScreenManager.instance.ui_succesAddBawang.activeSelf);
		Assert.Empty(Host.Errors);
	}

	// Mini game 1 played five times to its game over on a first launch: the interstitial every third game from the second.
	[Fact]
	public void Ads_GameOverBannerAndInterstitialCadence()
	{
		Play.ToMenu();
		// The static game-over counter carries across tests, so it is zeroed before counting.
		// StartNow 1 makes each game end within the 4.5 s wait.
		Manager.gameOverCount = 0;
		Play.Do("tap Manager selectMinigame1", "wait 2");
		string[] overs = new string[5];
		for (int i = 0; i < 5; i++) {
			overs[i] = Play.Do("tap minigame1 StartNow 1", "wait 4.5");
			Assert.True(ScreenManager.instance.ui_minigame1.gameOver.activeSelf);
			Assert.Contains("Banner hidden", Play.Do("tap Manager restartMinigame1", "wait 1"));
		}
		Assert.All(overs, o => Assert.Contains("Banner shown", o));
		// On a first launch the interstitial shows on game overs 2 and 5. Game over 4 requests one
		// and shows the gameOverVid ad instead. A banner shows on every game over and hides on
		// restart.
		Assert.Equal(new[] { false, true, false, false, true }, overs.Select(o => o.Contains("Interstitial shown")));
		Assert.Equal(new[] { false, false, false, true, false }, overs.Select(o => o.Contains("REQUEST INTERADS")));
		Assert.Equal(new[] { false, false, false, true, false }, overs.Select(o => o.Contains("Ad shown: gameOverVid")));
		Assert.DoesNotContain(overs, o => o.Contains("Vungle ad played"));
		Assert.Equal(5, Manager.gameOverCount);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MiniGame1_AlikeFacesScore_TimeUpGameOver_ContinueAfterVideo()
	{
		Play.ToMenu();
		Play.Do("tap Manager selectMinigame1", "wait 2");
		ScreenManager.MiniGame1 ui = ScreenManager.instance.ui_minigame1;
		minigame1 game = minigame1.instance;
		Assert.True(ui.mainScreen.activeSelf && ui.tapToStart.activeSelf);
		Play.Do("tap minigame1 StartNow");
		Assert.False(ui.tapToStart.activeSelf);
		Assert.True(Play.Shown("container0"));

		// Clearing a set plays its sound, hides set 0, shows set 1 and scores 1. The clock then
		// reads 26.0 and the +1 s marker shows.
		Assert.Contains("sound soundSims", ClearSet());
		Assert.False(Play.Shown("container0"));
		Assert.True(Play.Shown("container1"));
		Assert.Equal("SCORE 1", ui.gameScore.text);
		Assert.Equal("26.0", game.clock.label.text);
		Assert.True(game.plus1Sec.activeSelf);
		// After 1.1 s the next clear leaves the marker hidden. The clear after that shows it
		// again.
		Play.Do("wait 1.1");
		ClearSet();
		Assert.False(game.plus1Sec.activeSelf);
		ClearSet();
		Assert.True(game.plus1Sec.activeSelf);
		ClearSet();
		Assert.Equal(4, game.score);

		// The clock runs out within 27 s. Score 4 pays 2 (15 + 2 = 17), is saved as best, and a
		// continue button is offered.
		Assert.Contains("sound buzzerTimesUp", Play.Do("wait 27"));
		Assert.True(ui.gameOver.activeSelf);
		Assert.Equal("SCORE 4", ui.scoreText.text);
		Assert.Equal("BEST IS 4", ui.bestText.text);
		Assert.Equal("+2", ui.bonusBawangTxt.text);
		Assert.Equal(17, Bawang);
		Assert.Equal(4, PlayerPrefs.GetInt(Best("minigame1")));
		Assert.True(game.buttonWithContinue.activeSelf);

		// Continuing after the video resumes with the score kept. The current set is somewhere
		// from 7 to 10.
		Assert.Contains("Ad shown: minigameContinue", Play.Do("tap UnityAds showMiniGameAds", "wait 0.5"));
		Assert.False(ui.gameOver.activeSelf);
		Assert.Equal("SCORE 4", ui.gameScore.text);
		Assert.InRange(game.currentIndex, 7, 10);
		ClearSet();
		Assert.Equal(5, game.score);
		int overs = Manager.gameOverCount;
		// The second game over pays 3 for score 5 (17 + 3 = 20) and offers no continue. It leaves
		// gameOverCount unchanged.
		Play.Do("wait 18");
		Assert.True(ui.gameOver.activeSelf);
		Assert.Equal("BEST IS 5", ui.bestText.text);
		Assert.Equal(17 + 3, Bawang);
		Assert.True(game.buttonWithNoCon.activeSelf);
		Assert.False(game.buttonWithContinue.activeSelf);
		Assert.Equal(overs, Manager.gameOverCount);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MiniGame2_BawangScores_BonusAdds2Sec_TimeUpGameOver_ContinueAfterVideo()
	{
		Play.ToMenu();
		Play.Do("tap Manager selectMinigame2", "wait 2");
		ScreenManager.MiniGame1 ui = ScreenManager.instance.ui_minigame2;
		minigame2 game = minigame2.instance;
		Assert.True(ui.miniGame2Screen.activeSelf && ui.tapToStart.activeSelf);
		Play.Do("tap minigame2 startNow", "wait 0.1");
		Assert.False(ui.tapToStart.activeSelf);
		// The first plate at x 1 is bawang. A jump1 scores 1, and the plate that stood at x 3 then
		// stands at x 1.
		Assert.Equal("bawang", PlateAt(1));
		string next = PlateAt(3);
		Assert.Contains("sound successGet", Jump("button1"));
		Assert.Equal("Score 1", ui.gameScore.text);
		Assert.Equal(next, PlateAt(1));

		// Jump on safe plates, steering for a bonus plate, until one is landed on (+2 points, +2 s).
		bool bonus = false;
		for (int i = 0; i < 30 && !bonus; i++) {
			string k1 = PlateAt(1), k3 = PlateAt(3);
			float bx = Host.Objects.Where(g => g.activeInHierarchy && g.GetComponent<bawangObj>() != null && g.GetComponent<bawangObj>().kind == "bonus"
				&& g.transform.position.x >= 1).Select(g => g.transform.position.x).DefaultIfEmpty(-1).Min();
			// A bonus at x 3 or 1 is jumped to directly. If the nearest bonus is at x 5, 9 or 13
			// and x 1 is safe, the short jump is taken. Otherwise the long jump is taken when x 3
			// is not kamatis, else the short one.
			string button = k3 == "bonus" ? "button2" : k1 == "bonus" ? "button1"
				: (bx == 5 || bx == 9 || bx == 13) && k1 != "kamatis" ? "button1" : k3 != "kamatis" ? "button2" : "button1";
			PlatesShowTheirKind();
			int score = game.score;
			float left = Left(game.clock);
			Jump(button);
			// Every jump must score: +1 on a normal plate, or +2 with the +2 s marker and added
			// clock time on a bonus.
			Assert.NotEqual(score, game.score);
			bonus = game.score == score + 2;
			Assert.Equal(bonus, Left(game.clock) > left);
			Assert.Equal(bonus, game.plus2Sec.activeSelf);
		}
		Assert.True(bonus, "no bonus plate landed on");

		int final = game.score;
		Play.Do("wait 30");
		Assert.True(ui.gameOver.activeSelf);
		Assert.Equal("SCORE " + final, ui.scoreText.text);
		Assert.Equal("BEST IS " + final, ui.bestText.text);
		// The reward is half the score in integer division; a final score of 9 pays 4. No plates
		// remain at game over.
		Assert.Equal("+" + final / 2, ui.bonusBawangTxt.text);
		Assert.Equal(15 + final / 2, Bawang);
		Assert.Equal(final, PlayerPrefs.GetInt(Best("minigame2")));
		Assert.DoesNotContain(Host.Objects, g => g.activeInHierarchy && g.GetComponent<bawangObj>() != null);

		// After the continue video the game restarts with the score kept and a bawang plate at x
		// 1. It ends within 10 s with no second continue.
		Play.Do("tap UnityAds showMiniGameAds", "wait 0.5");
		Assert.False(ui.gameOver.activeSelf);
		Assert.Equal(final, game.score);
		Assert.Equal("bawang", PlateAt(1));
		Jump("button1");
		Assert.Equal(final + 1, game.score);
		Play.Do("wait 10");
		Assert.True(ui.gameOver.activeSelf);
		Assert.True(game.buttonWithNoCon.activeSelf);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void MiniGameFlappy_FlapsRingsScoreTenthBonus_GroundBreaksHero_GameOver()
	{
		Play.ToMenu();
		Play.Do("tap Manager selectMinigameFlappy", "wait 2");
		ScreenManager.MiniGame1 ui = ScreenManager.instance.ui_minigameFlappy;
		minigameFlappy game = minigameFlappy.instance;
		Assert.True(Play.Shown("minigameFlappy") && ui.tapToStart.activeSelf);
		Assert.Contains("minigame flappy restart...", Play.Do("tap minigameFlappy startNow", "wait 0.2"));
		Assert.False(ui.tapToStart.activeSelf);
		Assert.True(game.hero.transform.position.y > 0.3f);

		// The helper flies centred on each ring until ten rings are passed. The tenth plays the
		// bonus sound and gives 11 points, not 10.
		Assert.Contains("sound sound_sakenAngBawangNayan", Fly(0f, () => game.tempScoreForCounter == 10));
		Assert.Equal(11, game.score);
		Assert.Equal("11", ui.gameScore.text);
		Assert.False(game.deadsNa);

		// Without flaps the hero falls and hits the ground below y −3.5. Its normal object hides
		// and the physics body and two wings take over.
		Assert.Contains("sound soundHit", WaitUntil(() => game.deadsNa, 3));
		Assert.True(game.hero.transform.position.y < -3.5f);
		Assert.False(game.heroGmObj.activeSelf);
		Assert.True(game.physicsHero.activeSelf && game.physicsWing1.activeSelf && game.physicsWing2.activeSelf);
		Play.Do("wait 1.6");
		Assert.True(ui.gameOver.activeSelf);
		Assert.Equal("11", ui.scoreText.text);
		Assert.Equal("BEST 11", ui.bestText.text);
		// The game-over screen comes after 1.6 s. Score 11 pays 5 (15 + 5 = 20) and is saved as
		// best.
		Assert.Equal("+5", ui.bonusBawangTxt.text);
		Assert.Equal(20, Bawang);
		Assert.Equal(11, PlayerPrefs.GetInt(Best("minigameFlappy")));
		Assert.Empty(Host.Errors);
	}

	// Flying at the height of a ring's top wall: the hero breaks apart on the wall, in the air, scoring nothing.
	[Fact]
	public void Flappy_HittingARingWall_BreaksTheHeroApart()
	{
		Play.ToMenu();
		Play.Do("tap Manager selectMinigameFlappy", "wait 2", "tap minigameFlappy startNow");
		minigameFlappy game = minigameFlappy.instance;
		// An offset of 1.6 keeps the hero high enough to strike the top wall of the first ring.
		// Death happens in the air (y above −3), within 1 unit of a ring, with 0 score.
		Assert.Contains("sound soundHit", Fly(1.6f, () => false));
		Assert.True(game.deadsNa);
		Assert.Equal(0, game.score);
		Assert.True(game.hero.transform.position.y > -3f);
		Assert.Contains(Host.Objects, g => g.activeInHierarchy && g.GetComponent<flappyRing>() != null && Math.Abs(g.transform.position.x - game.hero.transform.position.x) < 1f);
		Assert.True(game.physicsHero.activeSelf && !game.heroGmObj.activeSelf);
		Play.Do("wait 1.6");
		Assert.True(ScreenManager.instance.ui_minigameFlappy.gameOver.activeSelf);
		Assert.Empty(Host.Errors);
	}

	// The clock counts down (a tick every 0.015 s, 60 to a second) from the start time, then sends callTimesUp once and stops.
	[Fact]
	public void StopWatch_CountsDownToCallTimesUp_ThenStops()
	{
		Play.ToMenu();
		// StartNow 3 starts the clock at 3 seconds.
		Play.Do("tap Manager selectMinigame2", "wait 2", "tap minigame2 startNow 3");
		StopWatch clock = minigame2.instance.clock;
		GameObject timesUp = ScreenManager.instance.ui_minigame2.timesUp;
		Assert.Equal("3", clock.label.text);
		Play.Do("wait 1.5");
		Assert.StartsWith("02.", clock.label.text);
		// At 2.6 s no buzzer has sounded. By 3.0 s it has sounded once, the label reads 0, and the
		// times-up screen shows. It does not sound again in the next 2.5 s.
		Assert.DoesNotContain("buzzerTimesUp", Play.Do("wait 1.1"));
		Assert.False(timesUp.activeSelf);
		Assert.Contains("sound buzzerTimesUp", Play.Do("wait 0.4"));
		Assert.True(timesUp.activeSelf);
		Assert.Equal("0", clock.label.text);
		string after = Play.Do("wait 2.5");
		Assert.DoesNotContain("buzzerTimesUp", after);
		Assert.Equal("0", clock.label.text);
		Assert.True(ScreenManager.instance.ui_minigame2.gameOver.activeSelf);
		Assert.Empty(Host.Errors);
	}

	// Tapping both faces of a set flips both, still unlike: no advance. Past the last sets the order wraps back to sets 10-12.
	[Fact]
	public void MiniGame1_ComputeHeads_AdvancesOnlyWhenAllFacesMatch_AndWraps()
	{
		Play.ToMenu();
		Play.Do("tap Manager selectMinigame1", "wait 2", "tap minigame1 StartNow 99");
		minigame1 game = minigame1.instance;
		// Tapping both faces flips both, so the set stays unlike: no score and no advance.
		Play.Do("tap head0_0 onClick", "tap head0_1 onClick", "wait 0.3");
		Assert.Equal(0, game.currentIndex);
		Assert.Equal(0, game.score);
		Assert.True(Play.Shown("container0"));
		// Each of 20 clears adds one point and leaves exactly one set visible. After 20 sets the
		// index has wrapped into 10–12.
		for (int i = 0; i < 20; i++) {
			ClearSet();
			Assert.Equal(i + 1, game.score);
				Assert.Equal(1, game.containers.Count(c => c.gameObj.activeSelf));
		}
		Assert.Equal(20, game.score);
		Assert.InRange(game.currentIndex, 10, 12);
		Assert.Empty(Host.Errors);
	}

	// A strike onto kamatis (jump1 onto x 1, jump2 onto x 3, which also pushes the player back) scores nothing and moves no plate.
	[Fact]
	public void MiniGame2_LandingOnKamatis_Fails()
	{
		Play.ToMenu();
		Play.Do("tap Manager selectMinigame2", "wait 2", "tap minigame2 startNow 99", "wait 0.1");
		minigame2 game = minigame2.instance;
		foreach (string button in new[] { "button1", "button2" }) {
			float at = button == "button1" ? 1 : 3;
			// Safe jumps advance the plates until the target position holds kamatis, for at most
			// 40 jumps.
			for (int i = 0; i < 40 && PlateAt(at) != "kamatis"; i++) Jump(PlateAt(1) != "kamatis" ? "button1" : "button2");
			Assert.Equal("kamatis", PlateAt(at));
			int score = game.score;
			// The failing jump plays the fail sound, keeps the score and plate, and leaves the
			// player at x 1. Input is accepted again, so the game goes on.
			string fail = Jump(button);
			Assert.Contains("sound soundHindiBawang", fail);
			Assert.Equal(score, game.score);
			Assert.Equal("kamatis", PlateAt(at));
			Assert.Equal(1f, game.player.transform.position.x);
			Assert.True(game.canPressNow);
		}
		Assert.Empty(Host.Errors);
	}

	// Each mini game pays its share of the score, rounded down; a later, lower score keeps the best and still pays.
	[Theory]
	[InlineData("minigame1", 7, 4)]
	[InlineData("minigame2", 7, 3)]
	[InlineData("minigameFlappy", 7, 3)]
	public void MiniGameReward_ShareOfScoreRoundedDown_BestKeepsTheHighest(string name, int score, int reward)
	{
		Play.ToMenu();
		// The score is set directly, then the game's own end call is tapped. Minigame1 and
		// minigame2 use callTimesUp and flappy uses callDedo. The waits cover each game-over
		// delay.
		Action<int> over = s => {
			if (name == "minigame1") { Play.Do("tap minigame1 StartNow 99"); minigame1.instance.score = s; Play.Do("tap minigame1 callTimesUp", "wait 2.1"); }
			if (name == "minigame2") { Play.Do("tap minigame2 startNow 99"); minigame2.instance.score = s; Play.Do("tap minigame2 callTimesUp", "wait 2.1"); }
			if (name == "minigameFlappy") { Play.Do("tap minigameFlappy startNow"); minigameFlappy.instance.score = s; Play.Do("tap minigameFlappy callDedo", "wait 1.6"); }
		};
		// The tap name capitalises the first letter: "minigameFlappy" becomes
		// selectMinigameFlappy.
		Play.Do("tap Manager select" + char.ToUpper(name[0]) + name.Substring(1), "wait 2");
		ScreenManager.MiniGame1 ui = name == "minigame1" ? ScreenManager.instance.ui_minigame1 : name == "minigame2" ? ScreenManager.instance.ui_minigame2 : ScreenManager.instance.ui_minigameFlappy;
		over(score);
		Assert.True(ui.gameOver.activeSelf);
		Assert.Equal("+" + reward, ui.bonusBawangTxt.text);
		Assert.Equal(15 + reward, Bawang);
		Assert.Equal(score, PlayerPrefs.GetInt(Best(name)));
		ui.gameOver.SetActive(false);
		// A later score of 2 pays 1 more and leaves the saved best at the first score, which the
		// best label still shows.
		over(2);
		Assert.EndsWith(" " + score, ui.bestText.text);
		Assert.Equal(score, PlayerPrefs.GetInt(Best(name)));
		Assert.Equal(15 + reward + 1, Bawang);
		Assert.Empty(Host.Errors);
	}

	// From the second launch the interstitial shows on odd game overs and is requested on even ones; flappy keeps its own
	// count and falls back to Vungle when the interstitial was already shown.
	[Fact]
	public void Ads_LaterLaunchCadence_FlappyFallsBackToVungle()
	{
		Play.ToMenu();
		Play.ToMenu(fresh: false);
		// The second launch counts 2 plays. Here the interstitial shows on game overs 1 and 3, and
		// game over 2 requests one.
		Assert.Equal(2, Manager.instance.gameplayTimes);
		Manager.gameOverCount = 0;
		Play.Do("tap Manager selectMinigame1", "wait 2");
		string[] overs = new string[3];
		for (int i = 0; i < 3; i++) {
			overs[i] = Play.Do("tap minigame1 StartNow 1", "wait 4.5");
			Play.Do("tap Manager restartMinigame1", "wait 1");
		}
		Assert.Equal(new[] { true, false, true }, overs.Select(o => o.Contains("Interstitial shown")));
		Assert.Equal(new[] { false, true, false }, overs.Select(o => o.Contains("REQUEST INTERADS")));

		// Flappy's first game over shows only the banner. The second plays a Vungle ad in place of
		// the interstitial.
		Play.Do("tap Manager goToMainMenu", "wait 2", "tap Manager selectMinigameFlappy", "wait 2");
		string[] flappy = new string[2];
		for (int i = 0; i < 2; i++) {
			Play.Do("tap minigameFlappy startNow");
			flappy[i] = WaitUntil(() => ScreenManager.instance.ui_minigameFlappy.gameOver.activeSelf, 6);
			Assert.True(ScreenManager.instance.ui_minigameFlappy.gameOver.activeSelf);
			Play.Do("tap Manager restartMinigameFlappy", "wait 1");
		}
		Assert.Contains("Banner shown", flappy[0]);
		Assert.DoesNotContain("SHOW INTERADS", flappy[0]);
		Assert.Contains("Vungle ad played", flappy[1]);
		Assert.DoesNotContain("Interstitial shown", flappy[1]);
		Assert.Empty(Host.Errors);
	}

	// A purchase answered paid grants its set with the notice and ends the ads, on this launch and the next.
	[Fact]
	public void Purchase_AnsweredPaid_GrantsSet_AndEndsAds()
	{
		Play.ToMenu();
		// The paid switch is cleared in finally so other tests still get unpaid answers.
		Sdkbox.IAP.testAnswersPaid = true;
		try {
			Play.Do("tap Manager showBawangShopScreen", "tap InAppPurchase Purchase buy_set_2", "wait 1.5");
		} finally {
			Sdkbox.IAP.testAnswersPaid = false;
		}
		// A paid buy_set_2 adds 5000 (15 + 5000 = 5015), shows the success notice, hides the
		// loading screen and turns ads off.
		Assert.Equal(5015, Bawang);
		Assert.Equal("SUCCESS! +5000 BAWANG!", InAppPurchase.instance.rewardText.text);
		Assert.True(ScreenManager.instance.ui_succesAddBawang.activeSelf);
		Assert.False(InAppPurchase.instance.loadingScreen.activeSelf);
		Assert.False(Manager.instance.GAME_HAS_ADS);

		// After the relaunch, ads stay off and the balance is kept. Two game overs print none of
		// the listed ad lines.
		Play.ToMenu(fresh: false);
		Assert.False(Manager.instance.GAME_HAS_ADS);
		Assert.Equal(5015, Bawang);
		Play.Do("tap Manager selectMinigame1", "wait 2");
		string ads = "";
		for (int i = 0; i < 2; i++) ads += Play.Do("tap minigame1 StartNow 1", "wait 4.5", "tap Manager restartMinigame1", "wait 1");
		Assert.True(ScreenManager.instance.ui_minigame1.mainScreen.activeSelf);
		foreach (string ad in new[] { "Banner", "Interstitial shown", "REQUEST INTERADS", "Vungle ad played", "Ad shown: gameOverVid" })
			Assert.DoesNotContain(ad, ads);
		Assert.Empty(Host.Errors);
	}
}
