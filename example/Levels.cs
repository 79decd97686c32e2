// The levels, built in code as the engine would load them from its scenes: every script of src/
// on an object, every reference it reads set. Art and sound are blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	public static void Register()
	{
		// Indices 1 and 3 both build the game level through the same Game builder, under different
		// names; Engine.LoadLevel looks the index up here and runs its builder after clearing the
		// previous level's unkept root objects.
		Engine.AddLevel(0, "MainMenu", Home);
		Engine.AddLevel(1, "lvl1", Game);
		Engine.AddLevel(3, "lvl3", Game);
	}

	/// <summary>
	/// Parenting comes before the position, so x and y are local to the parent, or world
	/// coordinates when there is none. A null tag leaves the object's default tag. Deactivation
	/// happens last, after parenting and tagging.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true, float x = 0, float y = 0)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		if (tag != null) g.tag = tag;
		g.transform.localPosition = new Vector3(x, y, 0);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Builds the object as Obj does, adds one T to it and returns that component rather than the
	/// object, so callers reach the object through .gameObject.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null, string tag = null, bool active = true, float x = 0, float y = 0) where T : Component, new() =>
		Obj(name, parent, tag, active, x, y).AddComponent<T>();

	static Text Label(string name, GameObject parent) => Add<Text>(name, parent);

	/// <summary>
	/// Both Home and Game call this first, so each level has a camera with the two resolution
	/// scripts and an empty MainResolutionObject.
	/// </summary>
	static void Cameras()
	{
		var cam = Add<Camera>("Main Camera");
		cam.gameObject.AddComponent<Resolution>();
		cam.gameObject.AddComponent<ResolutionCheck>();
		Obj("MainResolutionObject");
	}

	/// <summary>
	/// A live scrolling piece with DestroyInvisible added, so an invisible command on it reaches
	/// that script as well as the FrontScroler.
	/// </summary>
	static void Scrolling(GameObject parent, string name, string tag, float x, float y)
	{
		Add<FrontScroler>(name, parent, tag, true, x, y).gameObject.AddComponent<DestroyInvisible>();
	}

	// The home level.
	static void Home()
	{
		Cameras();
		// The AudioSource is added before the SoundManager so the SoundManager can take it through
		// .audio as its Me.
		var sound = Add<AudioSource>("SoundManager").gameObject.AddComponent<SoundManager>();
		sound.Me = sound.audio;
		// Reflection gives every public AudioClip field of SoundManager an empty clip named after
		// the field, so no clip reference stays null and no field is listed by hand.
		foreach (var f in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(sound, new AudioClip { name = f.Name });
		Add<GoogleIABPurchase>("GoogleIABPurchase");
		Add<SimpleAds>("Ads");
		Add<AdManager>("AdManager");
		Add<GooglePNS>("Notifications").gameObject.AddComponent<LocalAndroidNotificator>();
		// Both home backgrounds stay live in the scene; the game level instead keeps its copies as
		// prefabs for the background manager.
		Scrolling(null, "BG1", "FirBG", 0, 0);
		Scrolling(null, "BG2", "SecBG", 0, 0);

		var canvas = Obj("Canvas");
		// At home, Tap and Tilt are fresh markers on the canvas; the game level passes the markers
		// under its pause menu.
		var cm = BallSelection(canvas, Obj("Tap", canvas), Obj("Tilt", canvas));
		Add<CoinUpdater>("HomeCoins", canvas).CoinsGo = Label("HomeCoinsText", canvas);
		// Index 5 is CloseObject[17], the ball selection screen, by the order CloseObject is built
		// in.
		GameObject[] gates = { cm.InAppScreen, cm.BallIntropanel, cm.BlackPlateBallSel, cm.BlackPlateControll, cm.NointerNet, cm.CloseObject[17] };

		var play = Add<PlayBtn>("PlayBtn");
		play.PlayRing = Obj("PlayRing");
		play.TitleScreen = Obj("TitleScreen");
		play.Ring1 = Obj("Ring1");
		play.Ring2 = Obj("Ring2");
		play.Ring3 = Obj("Ring3");
		play.Ring4 = Obj("Ring4");
		// The play button takes all six gates, while the settings toggles below get only the first
		// five.
		play.Gate1 = gates[0]; play.Gate2 = gates[1]; play.Gate3 = gates[2];
		play.Gate4 = gates[3]; play.Gate5 = gates[4]; play.Gate6 = gates[5];
		play.Splesh = Obj("Splash");
		play.Splesh.AddComponent<Renderer>().enabled = false;
		Add<MainMenu>("PlayTilt").Tilt = 0;
		Add<MainMenu>("PlayTap").Tilt = 1;

		var settings = Add<settingbutton>("Settings");
		settings.BTPanel = Obj("SettingsPanel");
		// A y scale of 0 builds the settings panel collapsed, and its toggles are its children.
		settings.BTPanel.transform.localScale = new Vector3(1, 0, 1);
		Toggles(settings.BTPanel, gates);
		// Both home boards share the ball canvas's no-internet panel, with L and A as Me; the
		// game-over board gets an empty Me.
		Boards("Leaderboard", "L", cm.NointerNet);
		Boards("Achievements", "A", cm.NointerNet);
	}

	/// <summary>
	/// Each of Sound, Music and NoAds gets an On and an Off child and its own name as Button. The
	/// gates array needs at least five entries, since indices 0 to 4 are read.
	/// </summary>
	static void Toggles(GameObject parent, GameObject[] gates)
	{
		foreach (var name in new[] { "Sound", "Music", "NoAds" })
		{
			var t = Add<ToggleButton>(name, parent);
			t.Button = name;
			t.G1 = Obj(name + "On", t.gameObject);
			t.G2 = Obj(name + "Off", t.gameObject);
			t.Gate1 = gates[0]; t.Gate2 = gates[1]; t.Gate3 = gates[2]; t.Gate4 = gates[3]; t.Gate5 = gates[4];
		}
	}

	static void Boards(string name, string me, GameObject noInternet, GameObject parent = null)
	{
		var b = Add<gAMECENTERbUTTON>(name, parent);
		b.Me = me;
		b.NoInternet = noInternet;
	}

	// The super ball screen, the coin shop and their panels, at home and at game over.
	static CanvasManager BallSelection(GameObject canvas, GameObject tap, GameObject tilt)
	{
		// The same builder serves both levels, each on its own canvas; every panel starts
		// inactive, so nothing of the selection appears until a script shows it.
		var cm = Add<CanvasManager>("BallCanvas", canvas);
		cm.Tap = tap;
		cm.Tilt = tilt;
		cm.NointerNet = Obj("NoInternet", canvas, active: false);
		cm.InAppScreen = Obj("InApp", canvas, active: false);
		// The video button sits inside the in-app screen and starts non-interactable.
		cm.VidioButton = Add<Button>("VideoButton", cm.InAppScreen).gameObject;
		cm.VidioButton.GetComponent<Button>().interactable = false;
		cm.BlackPlateBallSel = Obj("BlackPlate", canvas, active: false);
		cm.BlackPlateControll = Obj("ControlTutorial", canvas, active: false);
		cm.BallIntropanel = Obj("IntroPanel", canvas, active: false);
		var screen = Obj("BallSelection", canvas, active: false);
		// One price per ball, ball 0 free and the last 1000. The five arrays of 14 below line up
		// with it by index, so the loop bound has to match its length.
		cm.Prise = new[] { 0, 50, 100, 150, 200, 250, 300, 350, 400, 450, 500, 600, 700, 1000 };
		cm.Locked = new GameObject[14];
		cm.Ticked = new GameObject[14];
		cm.Use = new GameObject[14];
		cm.UnlockButton = new GameObject[14];
		cm.BallIntro = new GameObject[14];
		// For ball i the selection screen gets visible Locked and Use markers and a hidden Ticked
		// one. A hidden intro goes under the intro panel and holds that ball's Unlock button.
		for (int i = 0; i < 14; i++)
		{
			cm.Locked[i] = Obj("Locked" + i, screen);
			cm.Ticked[i] = Obj("Ticked" + i, screen, active: false);
			cm.Use[i] = Obj("Use" + i, screen);
			cm.BallIntro[i] = Obj("Intro" + i, cm.BallIntropanel, active: false);
			cm.UnlockButton[i] = Add<Button>("Unlock" + i, cm.BallIntro[i]).gameObject;
		}
		// The order fixes indices other code reads: 0 to 13 the ball intros, 14 the intro panel,
		// 15 the in-app screen, 16 the control tutorial, 17 the selection screen and 18 no
		// internet.
		cm.CloseObject = cm.BallIntro.Concat(new[] { cm.BallIntropanel, cm.InAppScreen, cm.BlackPlateControll, screen, cm.NointerNet }).ToArray();
		return cm;
	}

	// The game level, loaded again as level 3 after a revive.
	static void Game()
	{
		Cameras();
		Add<AdManager>("AdManager");
		Add<DND>("DND");
		Add<donotdestroy>("DoNotDestroy");

		// The Player tag is what LIFTmoveMent and PistonComressor compare against when the ball
		// touches them.
		var ball = Add<BallMovement>("Ball", null, "Player");
		// The engine moves this body each frame by its velocity.
		ball.gameObject.AddComponent<Rigidbody2D>();
		ball.BallSprite = ball.gameObject.AddComponent<SpriteRenderer>();
		// Fourteen empty sprites named Ball0 to Ball13, one for each ball on the selection screen.
		ball.BallTextures = Enumerable.Range(0, 14).Select(i => new Sprite { name = "Ball" + i }).ToArray();
		ball.speed = 1;
		// The death effects become prefabs, taken out of the scene so they exist only to be
		// instantiated.
		ball.explosionFire = Engine.Prefab(Obj("FireExplosion"));
		ball.AcidDeath = Engine.Prefab(Obj("AcidDeath"));
		ball.LesarDeath = Engine.Prefab(Add<LaserDead>("LaserDeath").gameObject);

		var canvas = Obj("GameCanvas");
		var ucs = canvas.AddComponent<UpdateCoinScore>();
		ucs.Score = Label("Score", canvas);
		ucs.Coins = Label("Coins", canvas);
		ucs.BestScore = Label("BestScore", canvas);
		// The pause menu starts hidden and carries the Tap and Tilt markers handed on to the ball
		// selection.
		ucs.ControllSelected = Obj("PauseMenu", canvas, active: false);
		ucs.Tap = Obj("Tap", ucs.ControllSelected);
		ucs.Tilt = Obj("Tilt", ucs.ControllSelected);
		ucs.SaveMeScene = Obj("SaveMe", canvas, active: false);
		ucs.GameOverScene = Obj("GameOver", canvas, active: false);
		ucs.NotEnoughCoinsScene = Obj("NotEnoughCoins", canvas, active: false);
		ucs.ScoreGo = Label("ScoreGo", ucs.GameOverScene);
		ucs.CoinsGo = Label("CoinsGo", ucs.GameOverScene);
		ucs.FadePlate = Add<Image>("FadePlate", canvas, active: false);
		ucs.MetalBall = ball;
		// The game canvas gets its own copy of the selection screen and shop, sharing the pause
		// menu's Tap and Tilt.
		ucs.CM = BallSelection(canvas, ucs.Tap, ucs.Tilt);
		ucs.BallselectScreen = ucs.CM.CloseObject[17];
		ucs.BallInappSceen = ucs.CM.InAppScreen;
		// One BTNS object holds both arrows and is referenced by the score updater and the ball
		// alike.
		ucs.BTNS = ball.BTNS = Obj("BTNS", canvas);
		// While pressed, the arrows set GamePlayButtons' shared static Hvale to -1 or 1.
		Add<GamePlayButtons>("Left", ucs.BTNS).Side = "LEFT";
		Add<GamePlayButtons>("Right", ucs.BTNS).Side = "RIGHT";
		Add<CoinUpdater>("GameCoins", canvas).CoinsGo = Label("GameCoinsText", canvas);
		// The share buttons start at zero scale.
		Add<sharetransforms>("ShareButtons", ucs.GameOverScene).transform.localScale = new Vector3(0, 0, 0);
		Boards("Boards", "", ucs.CM.NointerNet, ucs.GameOverScene);
		// In the game, the pause-menu toggles gate on the five in-game panels instead of the home
		// ones.
		Toggles(ucs.ControllSelected, new[] { ucs.SaveMeScene, ucs.GameOverScene, ucs.NotEnoughCoinsScene, ucs.BallselectScreen, ucs.BallInappSceen });
		Add<GameMan>("GameMan").fadePlate = ucs.FadePlate.gameObject;

		// The spawner sits 8 units below the origin and the Destroyer 8 above.
		var spawner = Add<Spawner>("GS", y: -8);
		spawner.Groups = new GameObject[35];
		// Each pair is a slot and a group name, and only these nine of the 35 slots are filled;
		// the rest stay null. Slots 3, 7, 20 and 25 are reused below as each generator's Group1 to
		// Group4.
		foreach (var (slot, name) in new[] { (1, "Fixed1"), (12, "Fixed12"), (18, "Fixed18"), (29, "Fixed29"), (3, "33PD"), (7, "34PD"), (20, "35PD"), (25, "36PD"), (30, "Group30") })
		{
			var group = Group(name);
			Platform("Platform", group);
			spawner.Groups[slot] = Engine.Prefab(group);
		}
		// CheckPoint1 to CheckPoint3, each made a prefab.
		spawner.CheckPoint = Enumerable.Range(1, 3).Select(i => Engine.Prefab(Obj("CheckPoint" + i))).ToArray();
		Add<Destroyer>("Destroyer", y: 8);

		foreach (var side in new[] { "LEFT", "RIGHT" })
		{
			// The left generator sits at x -2 and the right at x 2, both at y -8 like the spawner.
			var gen = Add<GameController2>(side == "LEFT" ? "LeftGen" : "RightGen", null, null, true, side == "LEFT" ? -2 : 2, -8);
			gen.MySide = side;
			// Each element is built anew for each side and made its own prefab, so the two
			// generators share only the spawner's groups.
			GameObject P(GameObject g) => Engine.Prefab(g);
			gen.StaticPlatform = P(Platform("Platform"));
			gen.MovingPlatformBig = P(Moving("Moving PlatformBig", "BIG"));
			gen.MovingPlatformSmall = P(Moving("moving platformSMALL L", "SMALL"));
			gen.seesaw1 = P(Seesaw("Seesaw1"));
			gen.seesaw2 = P(Seesaw("Seesaw2"));
			gen.seesaw3 = P(Seesaw("Seesaw3"));
			gen.Wheel = P(Platform("Wheel"));
			gen.Chain = P(Chain(null));
			gen.FireGun = P(FireGun(null));
			gen.Compressor = P(Compressor(null));
			gen.BladeChain = P(Obj("BladeChain", tag: "ELEMENT"));
			gen.Blade = P(Obj("Blade"));
			gen.Acid = P(Acid(null));
			gen.Lesargun = P(Obj("Laser", tag: "LAZER"));
			gen.Lift = P(Lift(null));
			gen.Group1 = spawner.Groups[3];
			gen.Group2 = spawner.Groups[7];
			gen.Group3 = spawner.Groups[20];
			gen.Group4 = spawner.Groups[25];
		}

		// The background and wall prefabs sit 10 units below the origin, while the live copies
		// built next start at y 0.
		var bgs = Add<CAMBGMANAGER1>("BGManager", y: 8);
		bgs.Bg1 = Engine.Prefab(Add<FrontScroler>("BG1", null, "FirBG", true, 0, -10).gameObject);
		bgs.Bg2 = Engine.Prefab(Add<FrontScroler>("BG2", null, "SecBG", true, 0, -10).gameObject);
		bgs.Lwall = Engine.Prefab(Add<FrontScroler>("LWall", null, "Lwall", true, -3.5f, -10).gameObject);
		bgs.Rwall = Engine.Prefab(Add<FrontScroler>("RWall", null, "Rwall", true, 3.5f, -10).gameObject);
		// WallGen gets the left wall prefab.
		Add<WallGen>("WallGen", y: -8).Wall = bgs.Lwall;
		Scrolling(null, "BG1", "FirBG", 0, 0);
		Scrolling(null, "BG2", "SecBG", 0, 0);
		Scrolling(null, "LWall", "Lwall", -3.5f, 0);
		Scrolling(null, "RWall", "Rwall", 3.5f, 0);

		// The first stretch of the level: the start platform and one of each element.
		var start = Group("StartGroup");
		// The start platform sits 4.5 up in the start group and carries an Indication whose hint
		// child starts hidden.
		var platform = Platform("StartPlatform", start, 0, 4.5f);
		var hint = Obj("Hint", platform, active: false);
		platform.AddComponent<Indication>().Indicator = hint;
		Obj("Blade", start, x: 1, y: 3);
		Obj("Laser", start, "LAZER", x: -1, y: 3);
		FireGun(start);
		Compressor(start);
		Acid(start);
		Moving("moving platformSMALL L", "SMALL", start);
		Moving("Moving PlatformBig", "BIG", start);
		// The tilting platform gets PFNO 1 on its TiltingPF.
		Platform("TiltingPlatform", start, -2, -1).AddComponent<TiltingPF>().PFNO = 1;
		Chain(start);
		Seesaw("Seesaw", start);
		Lift(start);
		Add<DestroyByContacts>("Coin", start, x: 1, y: 1);
	}

	/// <summary>
	/// A group is a FrontScroler root with an empty child named GS.
	/// </summary>
	static GameObject Group(string name)
	{
		var group = Add<FrontScroler>(name).gameObject;
		Obj("GS", group);
		return group;
	}

	/// <summary>
	/// Every platform-like element gets the ELEMENT tag.
	/// </summary>
	static GameObject Platform(string name, GameObject parent = null, float x = 0, float y = 0) => Obj(name, parent, "ELEMENT", x: x, y: y);

	static GameObject Moving(string name, string size, GameObject parent = null)
	{
		// Moving platforms sit at (0, -2) in their parent and carry their size, BIG or SMALL, on
		// PlatformFloat.
		var g = Platform(name, parent, 0, -2);
		g.AddComponent<PlatformFloat>().Size = size;
		return g;
	}

	static GameObject Seesaw(string name, GameObject parent = null)
	{
		var plank = Platform(name, parent, 1, -3);
		// The balance zone is a child of the plank and points back to it as SEESAW, with me set to
		// LB and rot to 1.
		var zone = Add<BalnceSeesaw>(name + "Zone", plank);
		zone.me = "LB";
		zone.rot = 1;
		zone.SEESAW = plank;
		return plank;
	}

	static GameObject Chain(GameObject parent)
	{
		var g = Platform("Chain", parent, -1, -4);
		g.AddComponent<Chain>().Direction = "R";
		return g;
	}

	static GameObject Lift(GameObject parent)
	{
		var g = Platform("Lift", parent, 2, -5);
		g.AddComponent<AudioSource>();
		g.AddComponent<MuterSound>();
		g.AddComponent<LIFTmoveMent>();
		return g;
	}

	static GameObject FireGun(GameObject parent)
	{
		var g = Obj("FireGun", parent, "FIRE", x: -2, y: 2);
		g.AddComponent<AudioSource>();
		var gun = g.AddComponent<FireGun>();
		gun.fireouttime = 0.5f;
		gun.fireintime = 0.5f;
		return g;
	}

	static GameObject Compressor(GameObject parent)
	{
		var g = Obj("Compressor", parent, y: 1);
		Add<PistonComressor>("CompressorZone", g);
		// Two piston sets, LEFT tagged LCP and RIGHT tagged RCP, each with three pistons named by
		// that tag plus 1 to 3.
		foreach (var (side, tag) in new[] { ("LEFT", "LCP"), ("RIGHT", "RCP") })
		{
			var a = Add<Antena>(side == "LEFT" ? "LeftPistons" : "RightPistons", g);
			a.SIDE = side;
			a.A1 = Obj(tag + "1", a.gameObject, tag);
			a.A2 = Obj(tag + "2", a.gameObject, tag);
			a.A3 = Obj(tag + "3", a.gameObject, tag);
			// Each set takes 0.5 seconds in and out and waits 1.
			a.Intime = a.OutTime = 0.5f;
			a.WaitTime = 1;
		}
		return g;
	}

	static GameObject Drop(GameObject parent)
	{
		var g = Obj("AcidDrop", parent, "ACID", y: 1);
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>();
		g.AddComponent<DropSound>();
		g.AddComponent<DestoyonInvisible>();
		// The drop falls at 2 units a second, which the engine applies as 0.04 per 0.02-second
		// frame.
		g.AddComponent<Rigidbody2D>().velocity = new Vector2(0, -2);
		return g;
	}

	static GameObject Acid(GameObject parent)
	{
		var g = Obj("AcidBase", parent, "BASE", x: 2, y: -1);
		var acid = g.AddComponent<AcidBehave>();
		acid.Pipe = Obj("Pipe", g, y: 2);
		acid.Pipe.AddComponent<Renderer>();
		acid.Pipe.AddComponent<PipeLight>();
		// One drop is kept out of the scene as the TobeBorn prefab, and a second, live drop is
		// placed under the base.
		acid.TobeBorn = Engine.Prefab(Drop(null));
		Drop(g);
		return g;
	}
}
