using GAF.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scene's stage: the three backgrounds with their distractions, AppearanceControl's decoys and bawang,
/// the three mini games and the object pool's prefabs.
/// </summary>
public static class Stage
{
	public static void BuildBackgrounds()
	{
		// A floor that baso and the shoe land on (below baso's start at y -7.5).
		Box(Obj("ground", null, 0f, -9f), 60f, 2f, false).gameObject.tag = "ground";

		GameObject bg1 = Obj("BG1_setup", null);
		BG1_setup s1 = bg1.AddComponent<BG1_setup>();
		s1.bata = Obj("bata", bg1, 3f, -1.86f);
		s1.doll = Clip("doll", bg1, ("play", 1, 40));
		s1.rat = Obj("rat", bg1, 11.44f, -4.525f);
		s1.patakSaBubong = Clip("patakSaBubong", bg1, ("play", 1, 64));
		s1.walis = Clip("walis", bg1, ("play", 1, 40));
		s1.baso = Prop("baso", bg1, 5f).AddComponent<baso>().gameObject;
		s1.patak = Prop("patak", bg1, 1f).AddComponent<patak>().gameObject;

		GameObject bg2 = Obj("BG2_setup", null);
		BG2_setup s2 = bg2.AddComponent<BG2_setup>();
		s2.chicken = Clip("chicken", bg2, ("walk", 1, 24), ("tilaok", 25, 80));
		s2.chicken.transform.localPosition = new Vector3(4.5f, -1f, 0f);
		s2.lolaContainer = Obj("lolaContainer", bg2, -0.95f, 0f);
		s2.lola = Clip("lola", s2.lolaContainer, ("walk", 1, 24), ("kamot", 25, 115));
		s2.apoy = Clip("apoy", bg2, ("idle", 1, 30), ("liyab", 31, 100));
		s2.kambing = Clip("kambing", bg2, ("idle", 1, 30), ("mee", 70, 100));
		s2.pusoNgSaging = Prop("pusoNgSaging", bg2, 1f);
		s2.pusoNgSaging.GetComponent<Rigidbody2D>().isKinematic = true;
		s2.pusoNgSaging.SetActive(true);

		GameObject bg3 = Obj("BG3_setup", null);
		BG3_setup s3 = bg3.AddComponent<BG3_setup>();
		s3.uhog = Clip("uhog", bg3, ("idle", 1, 30), ("sipon", 31, 75));
		s3.cheer = Clip("cheer", bg3, ("idle", 1, 30), ("cheer loop", 31, 60));
		s3.drone = Clip("drone", bg3, ("idle", 1, 30), ("hit once", 31, 75));
		s3.pushcart = Obj("pushcart", bg3, 11.21f, -3f, false);
		s3.pushcart.AddComponent<MoveX>().mainSpeed = -0.12f;
		s3.sapatos = Prop("sapatos", bg3, 3f).AddComponent<Shoe>().gameObject;

		// The round director: backgrounds by index, decoys by background (kamatis, mangga, popcorn).
		GameObject ac = Obj("AppearanceControl", null);
		AppearanceControl control = ac.AddComponent<AppearanceControl>();
		control.backgrounds = new[] { bg1, bg2, bg3 };
		control.panggulo = new[] { Obj("kamatis", ac, 0f, -2f, false), Obj("mangga", ac, 0f, -2f, false), Obj("popcorn", ac, 0f, -2f, false) };
		control.rottenBawang = Obj("rottenBawang", ac, 0f, -2f, false);
		control.bawangGmObj = Obj("bawangGmObj", ac, 0f, -2f, false);
		foreach (MonoBehaviour m in new MonoBehaviour[] { s1, s2, s3, control }) Filler.Fill(m, m.gameObject);
	}

	public static void BuildMiniGames(ScreenManager screens)
	{
		// Mini game 1: 13 sets of two faces; tapping one face of a set makes them alike.
		GameObject mg1 = Obj("minigame1", null);
		minigame1 game1 = mg1.AddComponent<minigame1>();
		game1.containers = new minigame1.Container[13];
		for (int c = 0; c < 13; c++) {
			GameObject set = Obj("container" + c, mg1, 0f, 0f, false);
			for (int k = 0; k < 2; k++) {
				GameObject head = Obj("head" + c + "_" + k, set, k * 3f - 1.5f, 0f);
				head.transform.localScale = new Vector3(0.683f, 0.683f, 1f);
				clickHead h = head.AddComponent<clickHead>();
				h.mainImage = head.AddComponent<Image>();
				h.splash = Obj("splash", head, 0f, 0f, false);
				h.splash.AddComponent<DisableOnSeconds>().sec = 0.3f;
			}
			game1.containers[c] = new minigame1.Container { gameObj = set };
		}
		game1.facesSprite = new Sprite[6];
		game1.plus1Sec = Flash("plus1Sec", screens.ui_minigame1.mainScreen);
		game1.clock = Clock("minigame1Clock", screens.ui_minigame1.mainScreen, mg1);
		game1.buttonWithContinue = Obj("minigame1Continue", screens.ui_minigame1.gameOver, 0f, 0f, false);
		game1.buttonWithNoCon = Obj("minigame1NoContinue", screens.ui_minigame1.gameOver, 0f, 0f, false);
		Filler.Fill(game1, mg1);

		// Mini game 2, its player on its play screen: plates in a row at x = 2i - 9; the plate at x 1 (jump1) or 3 (jump2) is the one landed on.
		GameObject mg2 = Obj("minigame2", null);
		minigame2 game2 = mg2.AddComponent<minigame2>();
		game2.player = Clip("minigame2Player", screens.ui_minigame2.miniGame2Screen, ("strike", 1, 39), ("success", 95, 113), ("fail", 100, 114), ("fly", 115, 130), ("idle", 131, 150));
		game2.player.transform.position = new Vector3(1f, -1f, 0f);
		game2.plus2Sec = Flash("plus2Sec", screens.ui_minigame2.mainScreen);
		game2.clock = Clock("minigame2Clock", screens.ui_minigame2.mainScreen, mg2);
		game2.buttonWithContinue = Obj("minigame2Continue", screens.ui_minigame2.gameOver, 0f, 0f, false);
		game2.buttonWithNoCon = Obj("minigame2NoContinue", screens.ui_minigame2.gameOver, 0f, 0f, false);
		Filler.Fill(game2, mg2);

		// Flappy: inside its screen, so it restarts whenever the screen opens.
		GameObject fl = Obj("minigameFlappy", screens.ui_minigameFlappy.mainScreen);
		fl.transform.position = Vector3.zero;
		minigameFlappy flappy = fl.AddComponent<minigameFlappy>();
		flappy.yAcc = 0.02f;
		flappy.yVelOrig = 0.3f;
		flappy.multiplyier = 0.5f;
		flappy.hero = Obj("flappyHero", fl, -7.5f, 0f);
		Box(flappy.hero, 0.8f, 0.8f, true);
		flappyHero hero = flappy.hero.AddComponent<flappyHero>();
		hero.followPoint = Obj("followPoint", fl, -7.5f, 0f).transform;
		flappy.heroGmObj = Obj("heroGmObj", flappy.hero);
		flappy.head = Obj("head", flappy.heroGmObj);
		flappy.headDead = Obj("headDead", flappy.heroGmObj, 0f, 0f, false);
		flappy.dila = hero.dila = Obj("dila", flappy.heroGmObj, 0f, -0.3f);
		hero.wingAnimation = Obj("wingAnimation", flappy.heroGmObj);
		flappy.pntHead = Obj("pntHead", flappy.hero, 0f, 0.3f);
		flappy.pntWing1 = Obj("pntWing1", flappy.hero, -0.4f, 0f);
		flappy.pntWing2 = Obj("pntWing2", flappy.hero, 0.4f, 0f);
		flappy.physicsHero = Prop("physicsHero", fl, 1f).AddComponent<physicsHero>().gameObject;
		flappy.physicsWing1 = Prop("physicsWing1", fl, 1f).AddComponent<physicsWing>().gameObject;
		flappy.physicsWing2 = Prop("physicsWing2", fl, 1f).AddComponent<physicsWing>().gameObject;
		Box(Obj("flappyGround", fl, 0f, -5f), 40f, 1.4f, false).gameObject.tag = "flappyGround";
		Filler.Fill(flappy, fl);
		Filler.Fill(hero, flappy.hero);

		// The pool's prefabs (inactive, so their OnEnable waits for the pool to hand them out).
		GameObject plate = Obj("bawangMin", null, 0f, 0f, false);
		plate.tag = "bawangMinigame";
		bawangObj p = plate.AddComponent<bawangObj>();
		p.bonus = Obj("bonus", plate);
		p.bawang = Obj("bawang", plate);
		p.kamatis = Obj("kamatis", plate);
		p.mangga = Obj("mangga", plate);
		p.bulok = Obj("bulok", plate);

		GameObject ring = Obj("flappyRing", null, 0f, 0f, false);
		ring.tag = "flappyRing";
		flappyRing r = ring.AddComponent<flappyRing>();
		r.mainSpeed = -0.1f;
		r.bawang = Box(Obj("bawang", ring), 0.6f, 0.6f, true).gameObject;
		r.bonusBawang = Box(Obj("bonusBawang", ring), 0.6f, 0.6f, true).gameObject;
		r.bawang.tag = r.bonusBawang.tag = "bawang";
		Box(Obj("wallTop", ring, 0f, 1.6f), 0.5f, 0.5f, true).gameObject.tag = "wall";
		Box(Obj("wallBottom", ring, 0f, -1.6f), 0.5f, 0.5f, true).gameObject.tag = "wall";

		GameObject token = Obj("bawangGameover", null, 0f, 0f, false);
		token.tag = "bawangGM";
		token.AddComponent<Rigidbody2D>();
		Box(token, 0.4f, 0.4f, false);
		token.AddComponent<bawangGm>();

		ObjectPool pool = Obj("ObjectPool", null).AddComponent<ObjectPool>();
		pool.objectPrefabs = new[] { plate, ring, token };
		pool.amountToBuffer = new[] { 150, 8, 100 };
	}

	static GameObject Obj(string name, GameObject parent, float x = 0f, float y = 0f, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, 0f);
		go.SetActive(active);
		return go;
	}

	static BoxCollider2D Box(GameObject go, float w, float h, bool trigger)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = trigger;
		return box;
	}

	// A GAF clip with its named sequences (name, first frame, last frame).
	internal static GAFMovieClip Clip(string name, GameObject parent, params (string, int, int)[] sequences)
	{
		GAFMovieClip clip = Obj(name, parent).AddComponent<GAFMovieClip>();
		foreach ((string n, int first, int last) in sequences) clip.addSequence(n, first, last);
		return clip;
	}

	// A falling prop (also a piece of the broken flappy hero), hidden until it is used: body and box come before
	// its script, which reads the body on enable.
	static GameObject Prop(string name, GameObject parent, float gravityScale)
	{
		GameObject go = Obj(name, parent, 0f, 0f, false);
		Rigidbody2D body = go.AddComponent<Rigidbody2D>();
		body.gravityScale = gravityScale;
		Box(go, 0.5f, 0.5f, false);
		return go;
	}

	// A "+N sec" flash that hides itself after a second.
	static GameObject Flash(string name, GameObject screen)
	{
		GameObject go = Obj(name, screen, 0f, 0f, false);
		go.AddComponent<DisableOnSeconds>().sec = 1f;
		return go;
	}

	// A countdown whose label shows on the mini game's screen; at zero it sends callTimesUp to the mini game.
	static StopWatch Clock(string name, GameObject screen, GameObject game)
	{
		GameObject go = Obj(name, screen);
		StopWatch clock = go.AddComponent<StopWatch>();
		clock.label = go.AddComponent<Text>();
		clock.isCountdown = true;
		clock.sendMessageGameObjContainer = game;
		clock.functionName = "callTimesUp";
		return clock;
	}
}
