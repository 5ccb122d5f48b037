/*
 * BuildGame creates scene 1's objects in a fixed order. It makes the singletons first, then
 * explicitly wires each field whose name, parent, size or state matters, then lets Filler.Fill
 * supply everything still null, and finally builds the Stage objects. Fields set before Fill keep
 * their values, and an array sized before Fill gets one placeholder per slot. The helpers create
 * named children under a given parent, so each placeholder sits under the screen that shows it,
 * and Actions can find it by name and report it.
 */
using GAF.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 1, the game, as its scene file would hold it: the singletons on objects named after their classes,
/// every inspector field filled (blank art and sound), the sizes, values, tags, clips and wiring the code needs.
/// </summary>
public static class GameScene
{
	/// <summary>
	/// The steps run in this order: set each field explicitly, size the arrays, then call Fill. If
	/// an array is left null, Fill gives it only one slot.
	/// </summary>
	public static void BuildGame()
	{
		// Components in the script execution order: ScreenManager, then Manager, then the rest.
		ScreenManager screens = Single<ScreenManager>();
		Manager manager = Single<Manager>();
		GameVars vars = Single<GameVars>();
		HeroSelection heroes = Single<HeroSelection>();
		SoundSystem sound = Single<SoundSystem>();
		Computer computer = Single<Computer>();
		MultiplayerAi ai = Single<MultiplayerAi>();
		InAppPurchase shop = Single<InAppPurchase>();
		Single<UnityAds>();
		Single<VungleAds>();
		// Single names each object after its class, such as Manager or SoundSystem, which is the
		// name an action line passes to Host.Find.
		vars.adMob = Single<GoogleMobileAdsDemoScript>();

		// Screens; all hidden but the menu and the loading screen.
		screens.ui_minigame1 = MiniGameScreens(screens, "minigame1");
		screens.ui_minigame2 = MiniGameScreens(screens, "minigame2");
		screens.ui_minigameFlappy = MiniGameScreens(screens, "minigameFlappy");
		// Fill creates every other null ScreenManager field as a child named after the field, such
		// as ui_mainMenu. That ui_ prefix is what makes Actions.Show list it as a screen.
		Filler.Fill(screens, screens.gameObject);
		// GetFields without flags returns only public instance fields. The nested mini game groups
		// and fadeBlack are not of type GameObject, so this loop skips them.
		foreach (System.Reflection.FieldInfo f in typeof(ScreenManager).GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(screens) != null) ((GameObject)f.GetValue(screens)).SetActive(false);
		screens.ui_mainMenu.SetActive(true);
		screens.mainMenuScreen.SetActive(true);
		screens.ui_loadingScreen.SetActive(true);
		// fadeBlack is a component rather than a GameObject, so the loop above missed it and it is
		// hidden here.
		screens.fadeBlack.gameObject.SetActive(false);

		// Manager: texts on the screens that show them, panels hidden, sizes from the code.
		manager.gameLink = new Manager.GAMELINK { appStore = "https://example.com/store/ios", googlePlay = "https://example.com/store/android" };
		// Each Text is created under the screen that shows it, so Actions.Show attributes its text
		// to that screen.
		manager.version = Child<Text>(screens.ui_mainMenu, "version");
		manager.bawangValTxt = Child<Text>(screens.ui_bawangValScreen, "bawangValTxt");
		manager.gameSettingsRoundText = Child<Text>(screens.ui_gameSettingScreen, "gameSettingsRoundText");
		manager.inGame_player1Text = Child<Text>(screens.ui_gameStats, "inGame_player1Text");
		manager.inGame_player2Text = Child<Text>(screens.ui_gameStats, "inGame_player2Text");
		// These panels hang under Manager's own object. Their names ending in Screen make Show
		// list them when they are active.
		manager.player1EnterNameScreen = Hidden(manager.gameObject, "player1EnterNameScreen");
		manager.player2EnterNameScreen = Hidden(manager.gameObject, "player2EnterNameScreen");
		// The label gets an InputField, which is what the type action looks for on the named
		// object.
		manager.enterNamePlayer1Text = NameField(manager.player1EnterNameScreen, "enterNamePlayer1Text");
		manager.enterNamePlayer2Text = NameField(manager.player2EnterNameScreen, "enterNamePlayer2Text");
		manager.selectModeScreen = Hidden(manager.gameObject, "selectModeScreen");
		manager.findAMatchEntranceTxt = Child<Text>(manager.selectModeScreen, "findAMatchEntranceTxt");
		manager.noEntraceFeeScreen = Hidden(manager.gameObject, "noEntraceFeeScreen");
		manager.noEntranceFee = Child<Text>(manager.noEntraceFeeScreen, "noEntranceFee");
		// noNetwork is one of the overlay names that Show treats as a screen.
		manager.noNetwork = Hidden(manager.gameObject, "noNetwork");
		manager.bawangShopScreen = Hidden(manager.gameObject, "bawangShopScreen");
		manager.tapToStartGmObj = Hidden(screens.ui_mainMenu, "tapToStartGmObj");
		manager.mainMenuManangal = Stage.Clip("mainMenuManangal", screens.ui_mainMenu, ("transition", 1, 80), ("title loop", 81, 140), ("exit", 141, 170));
		manager.bgSettings = new Manager.BG_SETTINGS[3];
		for (int i = 0; i < 3; i++) {
			// Fill names each slot's objects after the field, so all three slots would share the
			// names lockScreen and price. The lines below rename them per index.
			Manager.BG_SETTINGS b = manager.bgSettings[i] = Nested<Manager.BG_SETTINGS>(screens.ui_selectBgScreen, x => { });
			b.isLock = i > 0;
			b.lockScreen.name = "bgLock" + i;
			b.lockScreen.SetActive(b.isLock);
			b.price.name = "bgPrice" + i;
			// Slot 0 is free and has its lock hidden; slots 1 and 2 show prices of 100 and 200.
			b.price.text = (i * 100).ToString();
			// The price moves under the lock, so it shows and hides together with the lock.
			b.price.transform.parent = b.lockScreen.transform;
		}
		// Each hero array has 7 slots, one per HeroSelection slot, so Fill makes a placeholder for
		// every hero.
		manager.vs2playerScreen = Nested<Manager.VSscreen2Player>(screens.ui_vsScreen2Player, h => { h.heroPL1 = new GameObject[7]; h.heroPL2 = new GameObject[7]; });
		manager.vsCompScreen = Nested<Manager.VSComp2Player>(screens.ui_vsScreenComputer, h => { h.chosenHero = new GameObject[7]; h.compHero = new GameObject[7]; });
		manager.vsMatchScreen = Nested<Manager.VSMatch>(screens.ui_vsScreenFindAMatch, h => { h.chosenHero = new GameObject[7]; h.profileImge = new GameObject[7]; h.PL1bawang = new GameObject[10]; h.PL2bawang = new GameObject[10]; });
		manager.winScreenUI = Nested<Manager.WinScreen2PL>(screens.ui_winScreen, h => h.heroes = new GameObject[7]);
		manager.gameOverProperties = Nested<Manager.GameOverProperties>(screens.ui_gameOverVsComp, h => h.heroes = new GameObject[7]);
		// The jar value is moved onto the jar screen and given an Animator.
		manager.gameOverProperties.jarBawangValue.transform.parent = screens.jarScreen.transform;
		manager.gameOverProperties.jarBawangValue.gameObject.AddComponent<Animator>();
		manager.dataStats = Nested<Manager.DataStats>(screens.ui_profileStats, h => h.heroes = new GameObject[7]);
		// The groups above are already set, so Fill only recurses into them and creates Manager's
		// remaining fields.
		Filler.Fill(manager, manager.gameObject);
		foreach (GameObject go in new[] { manager.inGameRankFlag, manager.buttonFindMatchNoInternet, manager.findmatchRewardButton })
			go.SetActive(false);

		// GameVars: round points and talk bubbles on the game screen.
		vars.player1RoundUI = Nested<GameVars.RoundUiSlots>(screens.ui_gameStats, r => { r.winPoint = new GameObject[5]; r.bg = new GameObject[5]; });
		vars.player2RoundUI = Nested<GameVars.RoundUiSlots>(screens.ui_gameStats, r => { r.winPoint = new GameObject[5]; r.bg = new GameObject[5]; });
		vars.roundNumTxt = Child<Text>(screens.ui_gameStats, "roundNumTxt");
		vars.fightTxt = Child<Text>(screens.ui_gameStats, "fightTxt");
		// The remaining GameVars placeholders go under the game stats screen, which gives them the
		// screen Show reports.
		Filler.Fill(vars, screens.ui_gameStats);
		vars.ui_talk1.SetActive(false);
		vars.ui_talk2.SetActive(false);

		// Heroes: 7 slots, 0-1 free, 2-6 for sale; each with its two in-game fighters.
		heroes.slots = new HeroSelection.SlotProperties[7];
		heroes.currentPlayerTxt = Child<Text>(screens.ui_heroSelectScreen, "currentPlayerTxt");
		heroes.currentPlayerTxt.text = "PLAYER 1";
		// The slots array holds 7 nulls. Fill turns each into a SlotProperties with its own
		// placeholders, and the loop below relies on that.
		Filler.Fill(heroes, screens.ui_heroSelectScreen);
		for (int i = 0; i < 7; i++) {
			HeroSelection.SlotProperties s = heroes.slots[i];
			s.name = i == 5 ? "lola" : "hero" + i;
			s.isLock = i >= 2;
			s.price.name = "heroPrice" + i;
			// Prices run 50 + 25 × i, so slot 2 costs 100 and slot 6 costs 200. Slots 0 and 1 get
			// text too, but their containers stay hidden.
			s.price.text = (50 + 25 * i).ToString();
			s.price.transform.parent = s.priceContainer.transform;
			s.priceContainer.SetActive(s.isLock);
			s.selectedTxtContainer.SetActive(false);
			s.selectedText.transform.parent = s.selectedTxtContainer.transform;
			// Each slot gets one fighter per side, tagged Player1 or Player2 and hidden.
			s.inGameHeroPL1 = Fighter(heroes.gameObject, "inGameHeroPL1_" + i, "Player1");
			s.inGameHeroPL2 = Fighter(heroes.gameObject, "inGameHeroPL2_" + i, "Player2");
		}

		// Sound: one AudioSource for the one-shots, music sources with their clips.
		sound.gameObject.AddComponent<AudioSource>();
		// The array lengths give 3 gameplay sources, 5 round voices and the talk clip counts, so
		// Fill makes that many placeholders.
		sound.loopMusics = new SoundSystem.LoopMusics { gameplay = new AudioSource[3] };
		sound.roundVoice = new SoundSystem.ROUNDVOICE { roundNumber = new AudioClip[5] };
		sound.mananangalSounds = new SoundSystem.ManangalSounds { talk1 = new AudioClip[3], talk2 = new AudioClip[4], yabang = new AudioClip[5] };
		Filler.Fill(sound, sound.gameObject);
		foreach (AudioSource music in new[] { sound.loopMusics.mainMenu, sound.loopMusics.gameOver, sound.loopMusics.shop, sound.loopMusics.winScreen,
			sound.loopMusics.miniGame, sound.loopMusics.gameplay[0], sound.loopMusics.gameplay[1], sound.loopMusics.gameplay[2] })
		{
			// Fill named each source after its field, for example mainMenu; with the suffix it
			// becomes mainMenuMusic, and its clip takes the same name.
			music.name += "Music";
			music.clip = new AudioClip(music.name);
			music.loop = true;
		}

		computer.reactionTime = 1f;
		computer.lightningReactionChance = 10f;
		computer.mistakeChance = 10f;
		ai.reactionTime = 0.6f;
		Filler.Fill(ai, ai.gameObject);
		// These status objects carry names from Actions' overlay list, so Show reports one as a
		// screen once it is turned on.
		foreach (GameObject go in new[] { ai.internetStatus.disconnectedEnemy, ai.internetStatus.disconnectedMe, ai.internetStatus.weakInternetEnemy, ai.internetStatus.weakInternetMe })
			go.SetActive(false);

		shop.loadingScreen = Hidden(shop.gameObject, "loadingScreen");
		// The reward notice's message sits on the notice.
		shop.rewardNotifyContainer = Hidden(screens.ui_succesAddBawang, "rewardNotifyContainer");
		// The container is created hidden and then turned on, so it shows whenever its parent
		// screen, hidden by the loop above, is shown.
		shop.rewardNotifyContainer.SetActive(true);
		shop.rewardText = Child<Text>(shop.rewardNotifyContainer, "rewardText");
		// Single adds the store component; the assignments route each of its callbacks to
		// InAppPurchase, and the two calls register products with their prices.
		Sdkbox.IAP iap = Single<Sdkbox.IAP>();
		iap.onSuccess = shop.onSuccess;
		iap.onFailure = shop.onFailure;
		iap.onCanceled = shop.onCanceled;
		iap.onRestored = shop.onRestored;
		iap.onProductRequestSuccess = shop.onProductRequestSuccess;
		iap.onProductRequestFailure = shop.onProductRequestFailure;
		iap.onRestoreComplete = shop.onRestoreComplete;
		iap.onInitialized = shop.onInitialized;
		iap.addProduct("buy_set_1", "bawang set 1", "0.99");
		iap.addProduct("buy_set_2", "bawang set 2", "1.99");

		Stage.BuildBackgrounds();
		// The mini games run last because they place their objects on the mini game screens built
		// above.
		Stage.BuildMiniGames(screens);
	}

	static T Single<T>() where T : Component
	{
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	static GameObject Hidden(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.SetActive(false);
		return go;
	}

	// A [Serializable] group of fields, sized by size and filled with placeholders under that screen.
	static T Nested<T>(GameObject screen, System.Action<T> size) where T : new()
	{
		var t = new T();
		// The sizing callback runs before Fill, so the arrays it creates are filled at that
		// length.
		size(t);
		Filler.Fill(t, screen);
		return t;
	}

	// A mini game's screens: its main (play) screen holding the score, tap-to-start and time-up, its game over
	// screen holding score, best and bonus; all hidden.
	static ScreenManager.MiniGame1 MiniGameScreens(ScreenManager screens, string name)
	{
		// The holder is named with a UI suffix, so it is not a screen itself; its children renamed
		// below are.
		var ui = new GameObject(name + "UI");
		ui.transform.parent = screens.transform;
		ScreenManager.MiniGame1 m = Nested<ScreenManager.MiniGame1>(ui, x => { });
		m.mainScreen.name = name + "Screen";
		m.gameOver.name = name + "GameOverScreen";
		// Fill would give all three mini games the same child names, so each screen gets the
		// game's prefix, for example minigame2PlayScreen.
		m.miniGame2Screen.name = name + "PlayScreen";
		// The score, tap-to-start and time-up objects move under the main screen, so they hide and
		// show with it.
		foreach (Component c in new Component[] { m.gameScore, m.tapToStart.transform, m.timesUp.transform }) c.transform.parent = m.mainScreen.transform;
		foreach (Component c in new Component[] { m.scoreText, m.bestText, m.bonusBawang.transform }) c.transform.parent = m.gameOver.transform;
		m.bonusBawangTxt.transform.parent = m.bonusBawang.transform;
		// Only the screens and time-up are hidden; tap-to-start stays active inside its hidden
		// screen.
		foreach (GameObject go in new[] { m.mainScreen, m.gameOver, m.timesUp, m.miniGame2Screen }) go.SetActive(false);
		return m;
	}

	// A name label that the player types into: a Text with an InputField editing it.
	static Text NameField(GameObject parent, string name)
	{
		Text text = Child<Text>(parent, name);
		// The InputField edits the label itself, so text typed by an action shows on that Text.
		text.gameObject.AddComponent<InputField>().textComponent = text;
		return text;
	}

	// A fighter as it stands at the table: the frame layout that GameVars' triggers and presses count on.
	static GameObject Fighter(GameObject parent, string name, string tag)
	{
		GAFMovieClip clip = Stage.Clip(name, parent, ("enter", 1, 80), ("idle", 81, 160), ("talk", 161, 226), ("talk2", 227, 292), ("fail", 293, 377),
			("strike", 378, 385), ("success", 386, 419), ("victory", 420, 484), ("idle2", 485, 540), ("shocked", 541, 561), ("win", 562, 681));
		// The tag tells apart the two sides' fighters for the same hero slot.
		clip.gameObject.tag = tag;
		clip.gameObject.SetActive(false);
		return clip.gameObject;
	}
}
