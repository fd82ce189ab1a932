/*
 * Builds every object of the MainGame scene while Engine.Load runs, through small helpers: Make
 * creates and places an object, Sprite, Text, Button and Box add renderers, text or colliders,
 * Hidden deactivates an object, and Prefab takes a template and its children out of Engine.objects
 * for spawners and guns to use. Because Load sets its loading flag, no Awake runs until Build
 * returns, so fields can be wired after AddComponent in any order. Afterwards Load awakens only
 * the active root objects and their active children. Depth follows the camera ray along +z from z
 * -20: buttons at -13, the store at -12, the blocker at -11, the JumpButton at -10 and the
 * background at 10.
 */
using UnityEngine;

/// <summary>
/// Builds the scene "MainGame" in code, as the Unity scene file held it: the objects with the names
/// and tags the scripts compare against, their scripts and the wiring of their fields. Screen units are
/// world units; the buttons lie nearer the camera than the JumpButton, the game behind it. Sprites,
/// clips and materials are blank, named placeholders.
/// </summary>
public static class MainGameScene
{
	const int PlayerLayer = 8;
	const int BulletLayer = 9;
	const float ButtonZ = -13;

	public static void Build()
	{
		// Bullets sit on BulletLayer and the Player on PlayerLayer, so switching off collisions
		// between the two layers lets bullets and the Player pass through each other.
		Physics.IgnoreLayerCollision(PlayerLayer, BulletLayer);

		GameObject mainCamera = Make("Main Camera", null, 0, 0, -20);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		// Both cameras carry the MainCamera tag, and Camera.main takes the first enabled one on an
		// active object, so the shake camera, built hidden, can serve Camera.main only once it is
		// shown.
		GameObject shakeCamera = Hidden(Make("Main Camera Shake", null, 0, 0, -20));
		shakeCamera.tag = "MainCamera";
		shakeCamera.AddComponent<Camera>();

		// The start screen; the JumpButton lies behind every button and takes the other taps.
		GameObject tapToStart = Text("TapToStart", null, 0, 1, "TAP TO START");
		// The 40 by 30 collider is far larger than the area where buttons are placed (x within 8.5
		// and y within 5 of the origin), so a tap that misses every button still meets it.
		Box(Make("JumpButton", null, 0, 0, -10), 40, 30, 1);
		GameObject touchToStartAnim = Hidden(Make("TouchToStartAnim", null, 0, 1, ButtonZ));
		GameObject killWithJumpAnimDown = Hidden(Make("KillWithJumpAnimDown", null, 0, 3, ButtonZ));
		GameObject killWithJumpAnimUp = Hidden(Make("KillWithJumpAnimUP", null, 0, 3, ButtonZ));
		GameObject adButton = Button("AdButton", null, -8.5f, -5);
		adButton.AddComponent<ShowAds>();
		adButton.AddComponent<TurnOff>().taptostart = tapToStart;

		// _Scripts holds GameEngine and PlayerAI_Scripts and is handed as a field to the grounds,
		// enemies, double jump, collision scripts and store; Game.Status reads moveSpeed from its
		// GameEngine.
		GameObject scripts = Make("_Scripts", null, 0, 0, 0);
		GameEngine game = scripts.AddComponent<GameEngine>();
		PlayerAI_Scripts playerAI = scripts.AddComponent<PlayerAI_Scripts>();

		// The meter bar: meters, coins of this run, all coins and the best score.
		GameObject meters = Make("Meters", null, 0, 2.799665f, ButtonZ);
		CoinsNumberEngine coinsNumber = meters.AddComponent<CoinsNumberEngine>();
		GameObject metersText = Text("MetersText", meters, -2, 2.8f, "");
		// The shadow text is a child of MetersText at the same spot, and it also starts empty.
		Text("MetersShadow", metersText, -2, 2.8f, "").AddComponent<copyText>();
		GameObject bestScore = Text("BestScore", meters, 4, 2.8f, "");

		// The shoot button group, shown when the run starts.
		GameObject shootButtonGroup = Hidden(Make("ShootButtonGroup", null, 7.5f, -4, ButtonZ));
		GameObject shootButton = Hidden(Box(Make("ShootButtonJUMP", shootButtonGroup, 7.5f, -4, ButtonZ), 3, 3, 1));
		shootButton.AddComponent<ShootButtonSound>().GunShoot = Clip("GunShoot");
		GameObject shootButtonBig = Make("ShootButtonBIG", shootButtonGroup, 7.5f, -4, ButtonZ);
		GameObject shootButtonSmall = Hidden(Make("ShootButtonSmall", shootButtonGroup, 7.5f, -4, ButtonZ));

		// The bullet that the gun and the robot fire.
		GameObject bullet = Box(Make("bullet", null, 0, 0, 0), 0.3f, 0.3f, 0.3f);
		bullet.layer = BulletLayer;
		bullet.AddComponent<Rigidbody>().useGravity = false;
		bullet.AddComponent<Renderer>();
		bullet.AddComponent<BulletShotScript>();
		bullet.AddComponent<DeleteObject3>();
		Engine.Prefab(bullet);

		// The Player, shown half a second after the run starts.
		GameObject player = Hidden(Box(Make("Player", null, -6, 0, -0.02679897f), 1, 1, 1));
		player.layer = PlayerLayer;
		player.AddComponent<Rigidbody>();
		GameObject spriteRun = Sprite("SpriteRun", player);
		PlayAnimOnTimeScale runAnimation = spriteRun.AddComponent<PlayAnimOnTimeScale>();
		runAnimation.newSprites = new Sprite[] { new Sprite { name = "run1" }, new Sprite { name = "run2" }, new Sprite { name = "run3" } };
		runAnimation.Speed = 0.05f;
		GameObject spriteJump = Hidden(Sprite("SpriteJUMP", player));
		GameObject spriteJumpShoot = Hidden(Sprite("SpriteJumpShoot", player));
		GameObject spriteDead = Hidden(Sprite("SpriteDead", player));
		// OrangePlayer is the only cat model built shown, while the other seven start hidden, so
		// Game.Status reports Orange until a script changes them.
		GameObject orangePlayer = Sprite("OrangePlayer", player);
		GameObject bluePlayer = Hidden(Sprite("BluePlayer", player));
		GameObject greyPlayer = Hidden(Sprite("GreyPlayer", player));
		GameObject pinkPlayer = Hidden(Sprite("PinkPlayer", player));
		GameObject goldPlayer = Hidden(Sprite("GoldPlayer", player));
		GameObject purplePlayer = Hidden(Sprite("PurplePlayer", player));
		GameObject greenPlayer = Hidden(Sprite("GreenPlayer", player));
		GameObject blackPlayer = Hidden(Sprite("BlackPlayer", player));
		GameObject jumpPoof = Hidden(Sprite("JumpPoof", player));
		// JumpPoof's TurnOffPoof points at JumpPoof itself.
		jumpPoof.AddComponent<TurnOffPoof>().poofShoot = jumpPoof;
		GameObject deathPoof = Hidden(Sprite("PoofEffect", player));
		// The gun at x -5.3 sits 0.7 to the right of the Player at -6.
		GameObject gun = Make("Gun", player, -5.3f, 0, -0.02679897f);
		gun.AddComponent<AudioSource>();
		GameObject gunPoof = Hidden(Sprite("GunPoof", gun));
		GameObject gunShootSound = Hidden(Make("GunShootSound", gun, -5.3f, 0, 0));
		GunShotRegular gunShot = gun.AddComponent<GunShotRegular>();
		gunShot.bullet = bullet;
		gunShot.FireRate = 0.15f;
		gunShot.BulletLimit = 10;
		gunShot.ShootButtonBIG = shootButtonBig;
		gunShot.ShootButtonSmall = shootButtonSmall;
		gunShot.poofShoot = gunPoof;
		gunShot.SpriteShoot = spriteJumpShoot;
		gunShot.SpriteIdle = spriteRun;
		gunShot.jumpSprite = spriteJump;
		gunShot.GunShootSound = gunShootSound;
		gunShot.gunshootsound = Clip("GunShot");
		gun.AddComponent<TurnMeOffPlayer>().poofShoot = gunPoof;

		// CoinsCollider is a root object rather than a child of the Player; it has the Player's x
		// and y but z 7.1138, and it is a kinematic trigger that keeps a Player reference.
		GameObject coinsCollider = Box(Make("CoinsCollider", null, -6, 0, 7.1138f), 1, 1, 1);
		coinsCollider.collider.isTrigger = true;
		coinsCollider.AddComponent<Rigidbody>().isKinematic = true;
		coinsCollider.AddComponent<CoinCollider>().Player = player;

		// The robot of the intro, which fires with the Player.
		GameObject robot = Hidden(Sprite("RobotOnStart", null));
		// Sprite puts a root object at the origin, so the robot is moved afterwards; its RobotGun
		// child sits 0.5 to the right of it, at (-7.5, 3).
		robot.transform.position = new Vector3(-8, 3, 0);
		GameObject robotPoof = Hidden(Sprite("RobotPoof", robot));
		robotPoof.AddComponent<NewBehaviourScript>();
		RobotEngine robotEngine = robot.AddComponent<RobotEngine>();
		robotEngine.bullet = bullet;
		robotEngine.FireRate = 0.3f;
		robotEngine.gunFirePoofRobot = robotPoof;
		robotEngine.bullettrasnform = Make("RobotGun", robot, -7.5f, 3, 0).transform;
		robot.AddComponent<TurnMeOffRobot>().poofShoot = robotPoof;
		GameObject robotExplodeEffect = Hidden(Sprite("RobotExplodeEffect", null));
		robotExplodeEffect.AddComponent<ResetRobotFlag>();

		// Game over, the pause menu and their buttons.
		GameObject gameOver = Hidden(Make("GameOver", null, 0, 0, ButtonZ));
		GameObject pauseMenu = Hidden(Make("PauseMenu", null, 0, 0, ButtonZ));
		GameObject pauseButton = Hidden(Button("PauseButton", null, -8.5f, 5));
		// Two objects are named RetryButton, one under GameOver and one under PauseMenu; Game.Find
		// returns an active one first.
		GameObject retryButton = Hidden(Button("RetryButton", gameOver, 0, -2));
		retryButton.AddComponent<Animation>();
		GameObject showAdObject = Make("ShowAdObject", gameOver, 0, -4, ButtonZ);
		showAdObject.AddComponent<InterstitialAdController>();
		gameOver.AddComponent<RunRetry>().retrybutton = retryButton;
		GameOverWatcher gameOverWatcher = gameOver.AddComponent<GameOverWatcher>();
		gameOverWatcher.gameover = gameOver;
		gameOverWatcher.thisObject = player;
		// Index order matters: [0] is PauseButton, [1] the GameOver RetryButton, [2] ResumeButton
		// and [3] the pause menu RetryButton; the GameOver one already got its Animation above.
		GameObject[] pauseButtons = { pauseButton, retryButton, Button("ResumeButton", pauseMenu, 0, 3), Button("RetryButton", pauseMenu, 0, 1.5f),
			Button("DonateButton", pauseMenu, -6, -3), Button("RateUs", pauseMenu, -2, -3), Button("ShowAd", pauseMenu, 2, -3),
			Button("ShowMoreGames", pauseMenu, 6, -3) };
		pauseButtons[3].AddComponent<Animation>();
		foreach (GameObject button in pauseButtons)
		{
			// Each button's tag copies its name, so both RetryButtons share the tag "RetryButton",
			// and every PauseScriptEngine gets the same four objects.
			button.tag = button.name;
			PauseScriptEngine pause = button.AddComponent<PauseScriptEngine>();
			pause.PauseMenu = pauseMenu;
			pause.ShootButton = shootButton;
			pause.metersbackground = meters;
			pause.GameOver = gameOver;
		}
		GameObject soundPlayIcon = Button("SoundPlayIcon", pauseMenu, 7, 3);
		// The tags cross over: the play icon is tagged MuteSoundON and the mute icon PlaySoundON.
		// Both sit at (7, 3) with the mute icon hidden, and each SoundPauseEngine holds both
		// icons.
		soundPlayIcon.tag = "MuteSoundON";
		GameObject soundIconMute = Hidden(Button("SoundIconMute", pauseMenu, 7, 3));
		soundIconMute.tag = "PlaySoundON";
		foreach (GameObject icon in new GameObject[] { soundPlayIcon, soundIconMute })
		{
			SoundPauseEngine sound = icon.AddComponent<SoundPauseEngine>();
			sound.SoundIconMute = soundIconMute;
			sound.SoundPlayIcon = soundPlayIcon;
		}
		// BestScoreEngine starts hidden; its WhenPauseBest links the pause menu, the game over
		// screen and the BestScore text.
		GameObject bestScoreEngine = Hidden(Make("BestScoreEngine", null, 0, 0, ButtonZ));
		WhenPauseBest whenPauseBest = bestScoreEngine.AddComponent<WhenPauseBest>();
		whenPauseBest.PauseMenu = pauseMenu;
		whenPauseBest.gameover = gameOver;
		whenPauseBest.BestScore = bestScore;

		// The bar's texts lie left to right at y 2.8: meters at x -2, coins of the run at 0, all
		// coins at 2 and the best score at 4.
		coinsNumber.CoinsText = Text("CoinsText", meters, 0, 2.8f, "").GetComponent<TextMesh>();
		coinsNumber.MetersText = metersText.GetComponent<TextMesh>();
		coinsNumber.NumberOfCoinsText = Text("AllCoinsText", meters, 2, 2.8f, "").GetComponent<TextMesh>();
		coinsNumber.taptostart = tapToStart;
		coinsNumber.pauseMenu = pauseMenu;
		coinsNumber.GameOver = gameOver;
		coinsNumber.best = bestScore.GetComponent<TextMesh>();
		coinsNumber.BackGroundMeter = meters;
		coinsNumber.BestScore = bestScore;

		// DoubleJumpScript, PlayerDied, CatVisibilityController, OnCollision and
		// LowerColliderScript all sit on the hidden Player, so Engine.Frame starts and updates
		// none of them while it stays hidden.
		DoubleJumpScript doubleJump = player.AddComponent<DoubleJumpScript>();
		doubleJump._Scripts = scripts;
		doubleJump.ShootButtonJUMP = shootButton;
		doubleJump.SpriteRun = spriteRun;
		doubleJump.SpriteJUMP = spriteJump;
		doubleJump.SpriteJumpShoot = spriteJumpShoot;
		doubleJump.SpriteDead = spriteDead;
		doubleJump.poofjump = jumpPoof;
		doubleJump.retrybutton = retryButton;
		doubleJump.tapForce = 15;
		doubleJump.NumberOfJumps = 2;
		PlayerDied playerDied = player.AddComponent<PlayerDied>();
		playerDied.poofEffect = deathPoof;
		playerDied.GameOver = gameOver;
		playerDied.playerRenderr = spriteRun;
		playerDied.thisobject = player;
		// playerrigidbody receives the Player object itself, which carries the Rigidbody added
		// above.
		playerDied.playerrigidbody = player;
		playerDied.MainCamrea = mainCamera;
		playerDied.MainCamreaShake = shakeCamera;
		CatVisibilityController cats = player.AddComponent<CatVisibilityController>();
		cats.orangecat = orangePlayer;
		cats.bluecat = bluePlayer;
		// No RedPlayer sprite exists; the field redcat receives BlackPlayer.
		cats.redcat = blackPlayer;
		cats.purplecat = purplePlayer;
		cats.greencat = greenPlayer;
		cats.goldcat = goldPlayer;
		cats.greycat = greyPlayer;
		cats.pinkcat = pinkPlayer;
		OnCollision onCollision = player.AddComponent<OnCollision>();
		onCollision.SpriteRun = spriteRun;
		onCollision.SpriteJUMP = spriteJump;
		onCollision.SpriteJumpShoot = spriteJumpShoot;
		onCollision.SpriteDead = spriteDead;
		onCollision._Scripts = scripts;
		LowerColliderScript lowerCollider = player.AddComponent<LowerColliderScript>();
		lowerCollider.Player = player;
		lowerCollider.PlayerEngine = scripts;
		// PlayerEffects is a separate root that starts shown, so its script runs while the Player
		// is still hidden.
		GameObject playerEffects = Make("PlayerEffects", null, 0, 0, 0);
		PlayerEffectEngine playerEffect = playerEffects.AddComponent<PlayerEffectEngine>();
		playerEffect.tapToStart = tapToStart;
		playerEffect.Player = player;

		// Music.
		GameObject musicSystem = Make("MusicSystem", null, 0, 0, 0);
		musicSystem.AddComponent<AudioSource>();
		SoundsEngine sounds = musicSystem.AddComponent<SoundsEngine>();
		sounds.LoseMusic = Clip("LoseMusic");
		sounds.HappyMusic = Clip("HappyMusic");
		sounds.RobotExplode = Clip("RobotExplode");
		// MusicInGamePlay is a hidden child of MusicSystem and is handed to SoundsEngine.
		sounds.MusicInGamePlay = Hidden(Make("MusicInGamePlay", musicSystem, 0, 0, 0));
		sounds.taptostart = tapToStart;

		// Ground: a first long one under the Player, then the spawned ones.
		GameObject firstGround = Ground("Ground", 44, scripts, tapToStart);
		firstGround.transform.position = new Vector3(15, -1, 0);
		firstGround.GetComponent<MovingObstacle>().outOfScreen = -40;
		// Ground5Long is built as a scene object and becomes a template only at the Prefab call
		// below; no Awake runs in between, because Load is still loading.
		GameObject ground5Long = Ground("Ground5Long", 18, scripts, tapToStart);
		ground5Long.AddComponent<RotateGroundSpawn>();

		// The spawners, started with the run; three of the enemy spawners wait under SpawnerTIME objects.
		GameObject spawners = Hidden(Make("Spwaners", null, 0, 0, 0));
		GroundSpawnScript groundSpawn = spawners.AddComponent<GroundSpawnScript>();
		// The ground templates grow by two: lengths 6, 8, 10 and 12, with Ground5Long at 18.
		groundSpawn.Ground1 = Prefab(Ground("Ground1", 6, scripts, tapToStart));
		groundSpawn.Ground2 = Prefab(Ground("Ground2", 8, scripts, tapToStart));
		groundSpawn.Ground3 = Prefab(Ground("Ground3", 10, scripts, tapToStart));
		groundSpawn.Ground4 = Prefab(Ground("Ground4", 12, scripts, tapToStart));
		groundSpawn.Ground5Long = Prefab(ground5Long);
		spawners.AddComponent<CoinsSpawner2>().Coins = Prefab(Coin(scripts, tapToStart, meters));
		spawners.AddComponent<EnemySpawner>().enemy = Prefab(Enemy1(scripts, tapToStart));
		// The plain Spikes get no Rigidbody; SpikeEnemy, built with falls true, gets one.
		spawners.AddComponent<SpikesSpawner>().enemy = Prefab(Spiky("Spikes", false, scripts, tapToStart));
		SpawnerManager spawnerManager = spawners.AddComponent<SpawnerManager>();
		spawnerManager.TapToStart = tapToStart;
		// Each SpawnerTIME child starts hidden inside the spawner root, so its spawner stays idle
		// while hidden; SpawnerTIME8GRASS has no spawner component at all.
		spawnerManager.SpawnerTIME2 = Hidden(Make("SpawnerTIME2", spawners, 0, 0, 0));
		spawnerManager.SpawnerTIME2.AddComponent<EnemySpawner2>().enemy = Prefab(Enemy4(scripts, tapToStart));
		spawnerManager.SpawnerTIME5 = Hidden(Make("SpawnerTIME5", spawners, 0, 0, 0));
		spawnerManager.SpawnerTIME5.AddComponent<JellySpawner>().enemy = Prefab(Jelly(scripts, tapToStart));
		spawnerManager.SpawnerTIME6 = Hidden(Make("SpawnerTIME6", spawners, 0, 0, 0));
		spawnerManager.SpawnerTIME6.AddComponent<SpikeEnemeySpanwer>().enemy = Prefab(Spiky("SpikeEnemy", true, scripts, tapToStart));
		spawnerManager.SpawnerTIME8GRASS = Hidden(Make("SpawnerTIME8GRASS", spawners, 0, 0, 0));

		// The store: its icon and back button, a blocker over the JumpButton, and the panel of tiles.
		GameObject storeIcon = Button("StoreIcon", null, 8.5f, 5);
		storeIcon.tag = "shostore";
		GameObject storeBack = Hidden(Button("StoreBack", null, 8.5f, 5));
		storeBack.tag = "storeUP";
		// The blocker covers 40 by 30 at z -11, between the store tiles at -12 and the JumpButton
		// at -10, and starts hidden.
		GameObject blocker = Hidden(Box(Make("ColliderBlocker", null, 0, 0, -11), 40, 30, 1));
		GameObject store = Hidden(Make("Store", null, 0, 0, -12));
		store.AddComponent<Animation>();
		GameObject showWhatPlayer = Hidden(Sprite("showWhatPlayer", store));
		GameObject needMoreMoney = Hidden(Text("needmoremoney", store, 0, -4, "NEED MORE COINS"));
		foreach (GameObject icon in new GameObject[] { storeIcon, storeBack })
		{
			SHOWSTORE showStore = icon.AddComponent<SHOWSTORE>();
			showStore.storeEngine = store;
			// Both SHOWSTORE copies get thisobject = StoreIcon, the one on StoreBack included.
			showStore.thisobject = storeIcon;
			showStore.BackOption = storeBack;
			showStore.showWhatPlayer = showWhatPlayer;
			showStore.cloiiderblocker = blocker;
			showStore.errorNeedMoreMoney = needMoreMoney;
		}
		RealStoreEngine storeEngine = store.AddComponent<RealStoreEngine>();
		storeEngine.coinSystem = meters;
		storeEngine.showWhatPlayer = showWhatPlayer;
		storeEngine.needmoremoney = needMoreMoney;
		storeEngine._scripts = scripts;
		// The out arguments write the tile's two coin sprites and its OWNED label straight into
		// RealStoreEngine's fields. The pink tile gets no tag and no tile script, and the orange
		// entry is a bare box with mOREshit instead of a tile.
		Tile(store, "BOX COLIDER FOR 20 PINK", 3.56f, 2.32f, "pinkpixelcoin", "pinkcoins", "pinkTEXT", out storeEngine.pinkpixelcoin, out storeEngine.pinkcoins, out storeEngine.pinkTEXT);
		GameObject blueTile = Tile(store, "BOX COLIDER FOR 48 BLUE", -4.52f, 2.37f, "bluepixelcoin", "bluecoins", "BLUETEXT", out storeEngine.bluepixelcoin, out storeEngine.bluecoins, out storeEngine.BLUETEXT);
		blueTile.tag = "BLUECAT";
		// Blue holds the same three blue objects as RealStoreEngine, so both scripts act on one
		// set.
		Blue blue = blueTile.AddComponent<Blue>();
		blue.bluepixelcoin = storeEngine.bluepixelcoin;
		blue.bluecoins = storeEngine.bluecoins;
		blue.BLUETEXT = storeEngine.BLUETEXT;
		blue.showWhatPlayer = showWhatPlayer;
		Box(Make("BOX COLIDER FOR ORANGE", store, 3.58f, 0.6f, -12), 2.5f, 1.5f, 1).AddComponent<mOREshit>().showwhatplayer = showWhatPlayer;
		GameObject greyTile = Tile(store, "BOX COLIDER FOR 110 GREY", 3.6f, -1.04f, "greypixelcoin", "greycoins", "greyTEXT", out storeEngine.greypixelcoin, out storeEngine.greycoins, out storeEngine.greyTEXT);
		greyTile.tag = "GREYCAT";
		greyTile.AddComponent<Grey>();
		GameObject greenTile = Tile(store, "BOX COLIDER FOR 170 GREEN", -4.52f, -1.13f, "GREENpixelcoin", "GREENCoins", "GREENTEXT", out storeEngine.GREENpixelcoin, out storeEngine.GREENCoins, out storeEngine.GREENTEXT);
		greenTile.tag = "GREENCAT";
		greenTile.AddComponent<Green>();
		GameObject purpleTile = Tile(store, "BOX COLIDER FOR 90 purple", -4.52f, 0.57f, "PURPLEpixelcoin", "PURPLECoins", "PURPLETEXT", out storeEngine.PURPLEpixelcoin, out storeEngine.PURPLECoins, out storeEngine.PURPLETEXT);
		purpleTile.tag = "PURPLECAT";
		purpleTile.AddComponent<Purple>();
		GameObject blackTile = Tile(store, "BOX COLIDER FOR 210 BLACK", -4.41f, -2.81f, "BLACKpixelcoin", "BLACKCoins", "BLACKTEXT", out storeEngine.BLACKpixelcoin, out storeEngine.BLACKCoins, out storeEngine.BLACKTEXT);
		blackTile.tag = "BLACKCAT";
		blackTile.AddComponent<Black>();
		GameObject goldTile = Tile(store, "BOX COLIDER FOR 500 GOLD", 3.54f, -2.88f, "GOLDpixelcoin", "GOLDCoins", "GOLDTEXT", out storeEngine.GOLDpixelcoin, out storeEngine.GOLDCoins, out storeEngine.GOLDTEXT);
		goldTile.tag = "GOLDCAT";
		goldTile.AddComponent<Gold>();
		// GoldCounter shares the gold coin sprite and label with RealStoreEngine.
		GoldCounter goldCounter = store.AddComponent<GoldCounter>();
		goldCounter.gold = storeEngine.GOLDCoins;
		goldCounter.goldText = storeEngine.GOLDTEXT;

		GameObject background = Sprite("Background", null);
		// The background sits at z 10, behind everything else.
		background.transform.position = new Vector3(0, 0, 10);
		background.AddComponent<textureScroll>().TapToStart = tapToStart;

		// GameEngine is wired last, once every object it refers to exists; its eight cat models
		// are the same objects CatVisibilityController holds.
		game.TouchToStart = tapToStart;
		game.ShootButton = shootButton;
		game.Spwaners = spawners;
		game.RobotOnStart = robot;
		game.RobotExplodeEffect = robotExplodeEffect;
		game.Player = player;
		game.GameOver = gameOver;
		game.pauseMenu = pauseMenu;
		game.GroundAndEnemeySpanwer = spawners;
		game.touchToStartANIM = touchToStartAnim;
		game.MusicSystem = musicSystem;
		game.pausebutton = pauseButton;
		game.shootbuttonFather = shootButtonGroup;
		game.KillWithJumpAninDown = killWithJumpAnimDown;
		game.KillWithJumpAnimUP = killWithJumpAnimUp;
		game.MeterBackGronud = meters;
		game.storeicon = storeIcon;
		game.OrangePlayer = orangePlayer;
		game.BluePlayer = bluePlayer;
		game.GreyPlayer = greyPlayer;
		game.PinkPlayer = pinkPlayer;
		game.GoldPlayer = goldPlayer;
		game.PurplePlayer = purplePlayer;
		game.GreenPlayer = greenPlayer;
		game.BlackPlayer = blackPlayer;
		game.ShowAdObject = showAdObject;
		game.bestscoreengine = bestScoreEngine;
		playerAI.ShootButtonJUMP = shootButton;
		playerAI._Scripts = scripts;
	}

	/// <summary>
	/// A ground is a sprite at the origin with a collider length long, 1 high and 6 deep;
	/// distToGround 0.5 equals half that height.
	/// </summary>
	static GameObject Ground(string name, float length, GameObject scripts, GameObject tapToStart)
	{
		GameObject ground = Sprite(name, null);
		Box(ground, length, 1, 6);
		MovingObstacle moving = ground.AddComponent<MovingObstacle>();
		moving._Scripts = scripts;
		moving.TapTostart = tapToStart;
		moving.distToGround = 0.5f;
		ground.AddComponent<DestroyY>().outOfScreen = -20;
		return ground;
	}

	static GameObject Coin(GameObject scripts, GameObject tapToStart, GameObject meters)
	{
		// The pickup effect is its own root and becomes a template here; the caller makes the coin
		// a template, which also takes out its CoinEffect child.
		GameObject coin = Box(Sprite("Coin", null), 1, 1, 1);
		coin.collider.isTrigger = true;
		coin.AddComponent<AudioSource>();
		GameObject effect = Sprite("CoinGetEffect", null);
		effect.AddComponent<DestroyObject>();
		GameObject effectPoint = Make("CoinEffect", coin, 0, 0, 0);
		effectPoint.AddComponent<coineffect>().GetEffect = Prefab(effect).transform;
		// The coin's collision script links to the Meters object, which holds CoinsNumberEngine.
		CoinsOnCollosion onCollision = coin.AddComponent<CoinsOnCollosion>();
		onCollision.CoinPickUpAudio = Clip("CoinPickUp");
		onCollision.effectTransform = effectPoint;
		onCollision.CoinsNumber = meters;
		Moving(coin, scripts, tapToStart);
		coin.AddComponent<DeleteObject4>();
		return coin;
	}

	/// <summary>Falls to the ground; bullets kill it with one hit, landing on its upper collider too.</summary>
	static GameObject Enemy1(GameObject scripts, GameObject tapToStart)
	{
		// The moving root carries EnemyMoving, while its child body 1Enemey carries the Rigidbody;
		// the upper collider, 0.6 above, is a child of the body and shares its sprites with the
		// health script.
		GameObject enemy = Moving(Make("Enemy", null, 0, 0, 0), scripts, tapToStart);
		GameObject body = Box(Make("1Enemey", enemy, 0, 0, 0), 1, 1, 6);
		body.AddComponent<Rigidbody>();
		GameObject regularSprite = Sprite("RegularSprite", body);
		GameObject deathSprite = Hidden(Sprite("DeathSprite", body));
		// The death sprite gets a kinematic Rigidbody, not a falling one.
		deathSprite.AddComponent<Rigidbody>().isKinematic = true;
		GameObject upper = Box(Make("EnemyUpperCollider", body, 0, 0.6f, 0), 0.6f, 0.2f, 6);
		upper.AddComponent<AudioSource>();
		EnemeyUpperCollider upperCollider = upper.AddComponent<EnemeyUpperCollider>();
		upperCollider.DeathSprite = deathSprite;
		upperCollider.FullEnemy = enemy;
		upperCollider.RegularSprite = regularSprite;
		upperCollider.HIT = Clip("Hit");
		EnemeyHelathBar health = body.AddComponent<EnemeyHelathBar>();
		health.DeathSprite = deathSprite;
		health.FullEnemy = enemy;
		health.RegularSprite = regularSprite;
		health.upperboxcoolider = upper;
		health.rigidbodyObject = body;
		health.poof = Hidden(Sprite("Poof", body));
		health.spriteIdle = regularSprite;
		return enemy;
	}

	/// <summary>Falls to the ground; two bullets kill it, and its upper collider follows it.</summary>
	static GameObject Enemy4(GameObject scripts, GameObject tapToStart)
	{
		GameObject enemy = Moving(Make("Enemy4", null, 0, 0, 0), scripts, tapToStart);
		GameObject body = Box(Sprite("Enemey4", enemy), 1, 1, 6);
		body.AddComponent<Rigidbody>();
		// Unlike in Enemy1, the upper collider here is a child of the root and a sibling of the
		// falling body, at y 0.9; both scripts hold it.
		GameObject upper = Box(Make("EnemyUpperCollider", enemy, 0, 0.9f, 0), 0.6f, 0.2f, 6);
		upper.AddComponent<AudioSource>();
		HealthBarForEnemey4 health = body.AddComponent<HealthBarForEnemey4>();
		health.Enemey4 = body;
		health.FullEnemy = enemy;
		health.poof = Hidden(Sprite("Poof", body));
		health.uppercollider = upper;
		Enemey4UpperCollider upperCollider = upper.AddComponent<Enemey4UpperCollider>();
		upperCollider.DeathEffect = Hidden(Sprite("DeathEffect", enemy));
		upperCollider.Enemey4 = body;
		upperCollider.FullEnemy = enemy;
		upperCollider.HIT = Clip("Hit");
		upperCollider.uppercollider = upper;
		// helathscript receives the body object, which carries HealthBarForEnemey4.
		upperCollider.helathscript = body;
		return enemy;
	}

	static GameObject Jelly(GameObject scripts, GameObject tapToStart)
	{
		GameObject jelly = Moving(Make("Jelly", null, 0, 0, 0), scripts, tapToStart);
		// The body under the moving root carries a Rigidbody and EnemyHealth, and a hidden
		// DeathEffect hangs under the root.
		GameObject body = Box(Sprite("JellyEnemey", jelly), 1, 1, 6);
		body.AddComponent<Rigidbody>();
		EnemyHealth health = body.AddComponent<EnemyHealth>();
		health.DeathEffect = Hidden(Sprite("DeathEffect", jelly));
		health.Enemey4 = body;
		health.FullEnemy = jelly;
		return jelly;
	}

	/// <summary>A spike ball that no bullet kills; the falling kind drops to the ground.</summary>
	static GameObject Spiky(string name, bool falls, GameObject scripts, GameObject tapToStart)
	{
		GameObject spiky = Moving(Make(name, null, 0, 0, 0), scripts, tapToStart);
		// falls decides only whether the ball gets a Rigidbody.
		GameObject ball = Box(Sprite("SpikeBall", spiky), 1, 1, 6);
		if (falls)
			ball.AddComponent<Rigidbody>();
		return spiky;
	}

	static GameObject Moving(GameObject go, GameObject scripts, GameObject tapToStart)
	{
		EnemyMoving moving = go.AddComponent<EnemyMoving>();
		moving._Scripts = scripts;
		moving.TapTostart = tapToStart;
		// Returns the same object, so calls can be chained.
		return go;
	}

	/// <summary>A store tile with its coin icons and its bought label, which shows once the cat is owned.</summary>
	static GameObject Tile(GameObject store, string name, float x, float y, string pixelCoinName, string coinsName, string labelName,
		out GameObject pixelCoin, out GameObject coins, out GameObject label)
	{
		// Worked example: the pink tile at (3.56, 2.32) gets its coin sprites at that spot and its
		// OWNED label at (3.56, 1.82).
		GameObject tile = Box(Make(name, store, x, y, -12), 2.5f, 1.5f, 1);
		pixelCoin = Sprite(pixelCoinName, tile);
		coins = Sprite(coinsName, tile);
		label = Hidden(Text(labelName, tile, x, y - 0.5f, "OWNED"));
		return tile;
	}

	static GameObject Make(string name, GameObject parent, float x, float y, float z)
	{
		// Callers pass absolute coordinates, not offsets from the parent, as Sprite shows by
		// copying its parent's position.
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A blank sprite at its parent's position.</summary>
	static GameObject Sprite(string name, GameObject parent)
	{
		// A root sprite lands at the origin, so callers move it afterwards when needed.
		Vector3 at = parent == null ? new Vector3() : parent.transform.position;
		GameObject go = Make(name, parent, at.x, at.y, at.z);
		go.AddComponent<SpriteRenderer>();
		return go;
	}

	static GameObject Text(string name, GameObject parent, float x, float y, string text)
	{
		// Every text sits at ButtonZ with a plain Renderer beside the TextMesh; Game.Status checks
		// that renderer on TapToStart.
		GameObject go = Make(name, parent, x, y, ButtonZ);
		go.AddComponent<Renderer>();
		go.AddComponent<TextMesh>().text = text;
		return go;
	}

	static GameObject Button(string name, GameObject parent, float x, float y)
	{
		// All buttons share one size, a 2.5 by 1 collider at ButtonZ.
		GameObject button = Make(name, parent, x, y, ButtonZ);
		button.AddComponent<SpriteRenderer>();
		return Box(button, 2.5f, 1, 1);
	}

	static GameObject Box(GameObject go, float width, float height, float depth)
	{
		go.AddComponent<Collider>().size = new Vector3(width, height, depth);
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		// Called while loading, so the object simply starts hidden, and Load later skips its
		// Awake.
		go.SetActive(false);
		return go;
	}

	static GameObject Prefab(GameObject go)
	{
		Engine.Prefab(go);
		return go;
	}

	static AudioClip Clip(string name)
	{
		// A clip carries only a name, which AudioSource.PlayOneShot prints.
		return new AudioClip { name = name };
	}
}
