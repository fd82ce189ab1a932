/*
 * Drives the game through scripted player commands and checks what it does, one test per
 * behaviour. Each test calls NewGame to reseed Random and restart through Game.Start, then feeds
 * commands such as tap, hold, wait and send to Game.Run. It then inspects objects found by name,
 * active clones, PlayerPrefs, Time.timeScale, Game.Status and the text the commands printed. Time,
 * Random, PlayerPrefs and the engine's object list are static and shared by every test, so
 * parallel runs are disabled and every test begins with NewGame.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each job, driving the MainGame scene with a player's commands.</summary>
public class JobTests
{
	/// <summary>A new game, as the program starts it, with a fixed random seed.</summary>
	internal static void NewGame(int seed, int coins = 0)
	{
		// The seed is set before Game.Start, so every random draw from the start on repeats for
		// the same seed.
		UnityEngine.Random.seed = seed;
		Game.Start(null);
		// Written after the start; the default 0 still stores the key, because SetInt only skips a
		// value that equals the stored one.
		PlayerPrefs.SetInt("AllCoins", coins);
	}

	internal static string Run(params string[] commands)
	{
		// Commands run in order, and their printed text is joined so one string can be searched
		// across all of them.
		return string.Concat(commands.Select(Game.Run));
	}

	/// <summary>Runs frames until the condition holds or the seconds are over; what was printed meanwhile.</summary>
	internal static string WaitUntil(Func<bool> condition, float seconds)
	{
		string printed = "";
		// The condition is checked before every frame, so a condition that already holds runs no
		// frame; if FrameTime is 0.02, seconds 2 allows at most 100 frames.
		for (int frame = 0; frame < seconds / Engine.FrameTime && !condition(); frame++)
			printed += Game.Run("wait 0.02");
		// Fails the test when the time ran out before the condition held.
		Assert.True(condition());
		return printed;
	}

	internal static GameObject Find(string name)
	{
		return Game.Find(name);
	}

	internal static GameObject[] Clones(string name)
	{
		// Instantiate names copies source name plus "(Clone)"; inactive copies are left out.
		return Engine.objects.Where(go => go.name == name + "(Clone)" && go.active).ToArray();
	}

	[Fact]
	public void TapOnJumpButtonStartsTheRun()
	{
		NewGame(1);
		Assert.False(Find("Spwaners").active);
		string printed = Run("tap JumpButton", "wait 1");
		Assert.False(Find("TapToStart").active);
		Assert.True(Find("RobotOnStart").active);
		Assert.True(Find("Spwaners").active);
		Assert.True(Find("MusicInGamePlay").active);
		Assert.True(Find("Player").active);
		// Exactly one RobotExplode line in the output of the tap and the following second.
		Assert.Single(Regex.Matches(printed, "audio: RobotExplode\n"));
	}

	[Fact]
	public void SpeedRisesEveryTwoSecondsAndTheWorldMovesAtIt()
	{
		NewGame(1);
		Run("tap JumpButton", "wait 0.5");
		GameObject ground = Find("Ground");
		GameObject coin = Clones("Coin")[0];
		float groundX = ground.transform.position.x, coinX = coin.transform.position.x;
		Run("wait 1");
		// Both moved 4 units during one second, so the world moves at speed 4; compared to 2
		// decimals.
		Assert.Equal(4, groundX - ground.transform.position.x, 2);
		Assert.Equal(4, coinX - coin.transform.position.x, 2);
		Assert.Equal(4, Find("_Scripts").GetComponent<GameEngine>().moveSpeed);
		Run("wait 0.6");
		// The extra 0.6 s passes the two-second mark after the tap, so the speed has risen once by
		// 0.2.
		Assert.Equal(4.2f, Find("_Scripts").GetComponent<GameEngine>().moveSpeed, 3);
	}

	[Fact]
	public void GroundEnemiesAndCoinsAppearAheadAndGoWhenPast()
	{
		NewGame(5);
		Run("tap JumpButton", "wait 0.2");
		GameObject firstGround = Engine.objects.First(go => go.name.StartsWith("Ground") && go.name.EndsWith("(Clone)"));
		GameObject firstCoin = Clones("Coin")[0];
		// The first ground piece and coin are placed well ahead, beyond x 20 and 19.
		Assert.True(firstGround.transform.position.x > 20);
		Assert.True(firstCoin.transform.position.x > 19);
		string[] seen = new string[0];
		// Up to 8 rounds of 1.5 s of shooting, stopping early at game over.
		for (int i = 0; i < 8 && !Find("GameOver").active; i++)
		{
			Run("hold ShootButtonJUMP 1.5");
			seen = seen.Union(Engine.objects.Where(go => go.name.EndsWith("(Clone)")).Select(go => go.name)).ToArray();
		}
		// The four enemy clone names must all lie within the names seen during the run.
		Assert.Subset(seen.ToHashSet(), new[] { "Enemy(Clone)", "Enemy4(Clone)", "Jelly(Clone)", "SpikeEnemy(Clone)" }.ToHashSet());
		// Both the first ground piece and the first coin were destroyed once passed.
		Assert.DoesNotContain(firstGround, Engine.objects);
		Assert.DoesNotContain(firstCoin, Engine.objects);
		Assert.All(Engine.objects.Where(go => go.active && go.GetComponent<EnemyMoving>() != null), go => Assert.True(go.transform.position.x > -15.58f - 0.3f));
	}

	[Fact]
	public void PlayerJumpsFromTheGroundAndAgainInTheAir()
	{
		NewGame(1);
		Run("tap JumpButton", "wait 1");
		GameObject player = Find("Player");
		float ground = player.transform.position.y;
		Run("tap JumpButton");
		// A tap on the ground gives an upward speed above 10.
		Assert.True(player.rigidbody.velocity.y > 10);
		Run("wait 0.3");
		float falling = player.rigidbody.velocity.y;
		Run("tap JumpButton");
		// After 0.3 s of flight a second tap lifts again, above 10 and faster than the falling
		// speed it replaced.
		Assert.True(player.rigidbody.velocity.y > 10 && player.rigidbody.velocity.y > falling);
		Assert.True(player.transform.position.y > ground + 1);
	}

	[Fact]
	public void HoldingTheShootButtonFiresFromTheGunAndTheRobot()
	{
		NewGame(1);
		Run("tap JumpButton", "wait 1");
		string printed = Run("hold ShootButtonJUMP 0.5");
		GameObject[] bullets = Clones("bullet");
		// Bullets are matched to each gun by height within 0.1.
		Assert.Contains(bullets, bullet => Math.Abs(bullet.transform.position.y - Find("Gun").transform.position.y) < 0.1f);
		Assert.Contains(bullets, bullet => Math.Abs(bullet.transform.position.y - Find("RobotGun").transform.position.y) < 0.1f);
		Assert.All(bullets, bullet => Assert.True(bullet.rigidbody.velocity.x > 0));
		Assert.Single(Regex.Matches(printed, "audio: GunShot\n"));
	}

	[Fact]
	public void BulletsKillAnEnemy()
	{
		NewGame(1);
		Run("tap JumpButton");
		WaitUntil(() => Clones("Enemy").Length > 0, 2);
		GameObject enemy = Clones("Enemy")[0];
		Run("wait 2", "hold ShootButtonJUMP 1.5");
		Assert.False(enemy.active);
		// No child named 1Enemey is left under the shot enemy.
		Assert.DoesNotContain(Engine.objects, go => go.name == "1Enemey" && go.transform.parent == enemy.transform);
		Run("wait 2");
		// Two seconds later the run is still on, so the killed enemy did no harm.
		Assert.False(Find("GameOver").active);
	}

	[Fact]
	public void ACoinThatReachesThePlayerIsCollected()
	{
		// Starts with 7 saved coins, so one pickup must make 8.
		NewGame(1, 7);
		Run("tap JumpButton", "wait 1");
		GameObject coin = Clones("Coin")[0];
		// Moves the coin to the player's height so the moving world brings it into the player.
		coin.transform.position = new Vector3(coin.transform.position.x, Find("Player").transform.position.y, coin.transform.position.z);
		string printed = WaitUntil(() => Find("Meters").GetComponent<CoinsNumberEngine>().CoinsNumber == 1, 8);
		Assert.Equal(8, PlayerPrefs.GetInt("AllCoins"));
		Assert.Contains("audio: CoinPickUp", printed);
		Assert.NotEmpty(Clones("CoinGetEffect"));
		// Collected coins are hidden at once and removed 0.7 s later.
		Assert.False(coin.renderer.enabled);
		Run("wait 0.7");
		Assert.DoesNotContain(coin, Engine.objects);
		Assert.Contains("total 8", Game.Status());
	}

	[Fact]
	public void MetersCountWhileRunningAndTheBestIsKeptAtGameOver()
	{
		NewGame(1);
		Run("tap JumpButton", "wait 1");
		int early = int.Parse(Find("MetersText").GetComponent<TextMesh>().text);
		Run("wait 1");
		int later = int.Parse(Find("MetersText").GetComponent<TextMesh>().text);
		// About 50 meters a second, with 49 to 51 allowing for rounding.
		Assert.InRange(later - early, 49, 51);
		WaitUntil(() => Find("GameOver").active, 10);
		Run("wait 1");
		int meters = int.Parse(Find("MetersText").GetComponent<TextMesh>().text);
		// The saved best is one more than the meters shown a second after game over.
		Assert.Equal(meters + 1, PlayerPrefs.GetInt("highScore"));
		Assert.Equal(" " + (meters + 1), Find("BestScore").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void HittingAnEnemyEndsTheRunInSlowMotion()
	{
		NewGame(2);
		Run("tap JumpButton");
		// Seed 2 leads to a run ending without any input; the wait is up to 10 s.
		string printed = WaitUntil(() => Time.timeScale < 1, 10);
		Assert.Equal(0.6f, Time.timeScale);
		Assert.True(Find("SpriteDead").activeSelf);
		Assert.Contains("Chartboost: interstitial at default", printed);
		Assert.True(Find("GameOver").active);
		Assert.True(Find("RetryButton").active);
		Run("wait 1");
		// One second after game over the player and spawners are off.
		Assert.False(Find("Player").active);
		Assert.False(Find("Spwaners").active);
	}

	[Fact]
	public void RetryReloadsTheSceneWithCoinsAndBestKept()
	{
		NewGame(1, 30);
		Run("tap JumpButton");
		// Without input the run ends by itself within 12 s.
		WaitUntil(() => Find("RetryButton").active, 12);
		int best = PlayerPrefs.GetInt("highScore");
		string printed = Run("tap RetryButton");
		Assert.Contains("animation: RetryButtonCLICK", printed);
		Assert.True(Find("TapToStart").active);
		Assert.False(Find("GameOver").active);
		Assert.False(Find("Player").active);
		// The run's coin count starts again at 0, while saved coins and best stay in PlayerPrefs
		// across the reload.
		Assert.Equal(0, Find("Meters").GetComponent<CoinsNumberEngine>().CoinsNumber);
		Assert.Equal(30, PlayerPrefs.GetInt("AllCoins"));
		Assert.Equal(best, PlayerPrefs.GetInt("highScore"));
		Run("tap JumpButton", "wait 1");
		Assert.True(Find("Player").active);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestoresIt()
	{
		NewGame(1);
		Run("tap JumpButton", "wait 1", "tap PauseButton");
		// Pause sets timeScale to 0, so the next wait leaves the meters text unchanged.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("PauseMenu").active);
		// Meters is at one fixed height while paused and another after resuming.
		Assert.Equal(-0.8309816f, Find("Meters").transform.position.y);
		string meters = Find("MetersText").GetComponent<TextMesh>().text;
		Run("wait 1");
		Assert.Equal(meters, Find("MetersText").GetComponent<TextMesh>().text);
		Assert.False(Find("GameOver").active);
		Assert.True(Find("BestScore").active);
		Run("tap ResumeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("PauseMenu").active);
		Assert.Equal(2.799665f, Find("Meters").transform.position.y);
		Run("wait 1");
		Assert.NotEqual(meters, Find("MetersText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void DonateAndRateUsOpenTheirPagesAndTheAdButtonsAskForInterstitials()
	{
		NewGame(1);
		// Checked case by case: the ad button and ShowMoreGames print Default, while ShowAd prints
		// default.
		Assert.Contains("Chartboost: interstitial at Default", Run("tap AdButton"));
		Run("tap JumpButton", "wait 1", "tap PauseButton");
		Assert.Contains("open URL: https://www.paypal.com/", Run("tap DonateButton"));
		Assert.Contains("open URL: https://play.google.com/", Run("tap RateUs"));
		Assert.Contains("Chartboost: interstitial at default", Run("tap ShowAd"));
		Assert.Contains("Chartboost: interstitial at Default", Run("tap ShowMoreGames"));
		Run("tap ResumeButton");
		WaitUntil(() => Find("GameOver").active, 10);
		// Joins the output of 20 sends, and passes if any of them printed an interstitial request.
		Assert.Contains("Chartboost: interstitial at Default", string.Concat(Enumerable.Repeat("send ShowAdObject ShowAd", 20).Select(Game.Run)));
	}

	[Fact]
	public void StoreSellsACatOnceAndThePickedCatRuns()
	{
		NewGame(1, 60);
		Run("tap StoreIcon");
		Assert.Contains("store up", Game.Status());
		// Two taps on the blue box charge once, taking 60 coins to 40.
		Run("tap BOX COLIDER FOR 48 BLUE", "tap BOX COLIDER FOR 48 BLUE");
		Assert.Equal(40, PlayerPrefs.GetInt("AllCoins"));
		Assert.True(Find("BLUETEXT").active);
		Assert.False(Find("bluecoins").active);
		// With 40 coins the black tap changes nothing, and a tap on JumpButton while the store is
		// up leaves TapToStart showing.
		Run("tap BOX COLIDER FOR 210 BLACK", "tap JumpButton");
		Assert.Equal(40, PlayerPrefs.GetInt("AllCoins"));
		Assert.False(Find("BLACKTEXT").active);
		Assert.True(Find("TapToStart").active);
		Run("tap StoreBack");
		Assert.Contains("store no", Game.Status());
		Run("tap JumpButton", "wait 1");
		// The cat bought last is the one that runs.
		Assert.True(Find("BluePlayer").active);
		Assert.False(Find("OrangePlayer").active);
	}

	[Fact]
	public void SoundIconsShowMuteThenPlay()
	{
		NewGame(1);
		// The sound icon toggles between mute and play on each tap.
		Run("tap JumpButton", "wait 1", "tap PauseButton", "tap SoundPlayIcon");
		Assert.True(Find("SoundIconMute").active);
		Assert.False(Find("SoundPlayIcon").active);
		Run("tap SoundIconMute");
		Assert.True(Find("SoundPlayIcon").active);
		Assert.False(Find("SoundIconMute").active);
	}
}
