using System.Linq;
using UnityEngine;
using Xunit;
using static JobTests;

/// <summary>The rules and branches that the jobs rest on, where a fault would hide.</summary>
public class RuleTests
{
	[Fact]
	public void SpeedStopsRisingOnceItReachesThirteen()
	{
		NewGame(1);
		Run("tap JumpButton");
		GameEngine game = Find("_Scripts").GetComponent<GameEngine>();
		// Polls until the speed reaches 13; the second argument is the wait bound passed to the
		// shared helper.
		WaitUntil(() => game.moveSpeed >= 13, 100);
		// The speed may sit anywhere from 13 up to 13.65 (5% above), but the saved MoveSpeed
		// integer must be exactly 13.
		Assert.InRange(game.moveSpeed, 13, 13 * 1.05f);
		Assert.Equal(13, PlayerPrefs.GetInt("MoveSpeed"));
		float capped = game.moveSpeed;
		Run("wait 8");
		// After eight more seconds the speed must be unchanged, showing the cap holds.
		Assert.Equal(capped, game.moveSpeed);
	}

	[Fact]
	public void OnlyOneJumpInTheAirAndLandingAllowsJumpingAgain()
	{
		NewGame(1);
		// Jump, land, then jump and tap again in the air, so the counter reads 2.
		Run("tap JumpButton", "wait 1", "tap JumpButton", "wait 0.15", "tap JumpButton", "wait 0.15");
		DoubleJumpScript jumps = Find("Player").GetComponent<DoubleJumpScript>();
		Assert.Equal(2, jumps.DoubleJump);
		Rigidbody body = Find("Player").rigidbody;
		float rising = body.velocity.y;
		Run("tap JumpButton");
		// The extra tap adds no impulse: the velocity only drops by two frames of gravity, checked
		// to 3 decimals.
		Assert.Equal(rising + 2 * Physics.gravity.y * Engine.FrameTime, body.velocity.y, 3);
		WaitUntil(() => jumps.isgrounded, 2);
		// A short wait after landing lets the counter reset to 0 before the next jump.
		Run("wait 0.04");
		Assert.Equal(0, jumps.DoubleJump);
		Run("tap JumpButton");
		Assert.True(body.velocity.y > 10);
	}

	[Fact]
	public void StoreSellsAtExactlyThePriceAndNotOneBelow()
	{
		// Each tuple gives a store tile, the PlayerPrefs key it sets and the coins it costs.
		foreach ((string tile, string owned, int price) in new[] { ("BOX COLIDER FOR 210 BLACK", "black", 250), ("BOX COLIDER FOR 20 PINK", "pink", 20) })
		{
			// One coin short, so the tap must leave both the coins and the owned flag at their old
			// values.
			NewGame(1, price - 1);
			Run("tap StoreIcon", "tap " + tile);
			Assert.Equal(price - 1, PlayerPrefs.GetInt("AllCoins"));
			Assert.Equal(0, PlayerPrefs.GetInt(owned));
			NewGame(1, price);
			Run("tap StoreIcon", "tap " + tile, "tap " + tile);
			Assert.Equal(0, PlayerPrefs.GetInt("AllCoins"));
			Assert.Equal(1, PlayerPrefs.GetInt(owned));
		}
	}

	[Fact]
	public void OrangeIsPickedForFreeOverAnOwnedCat()
	{
		NewGame(1, 20);
		Run("tap StoreIcon", "tap BOX COLIDER FOR 48 BLUE", "tap BOX COLIDER FOR ORANGE");
		Assert.Equal(3, PlayerPrefs.GetInt("What"));
		Assert.Equal(0, PlayerPrefs.GetInt("AllCoins"));
		Run("tap StoreBack", "tap JumpButton", "wait 1");
		Assert.True(Find("OrangePlayer").active);
		Assert.False(Find("BluePlayer").active);
	}

	[Fact]
	public void AWorseRunKeepsTheBestScore()
	{
		NewGame(1);
		// The stored best score is set well above what this run reaches.
		PlayerPrefs.SetInt("highScore", 100000);
		Run("tap JumpButton");
		WaitUntil(() => Find("GameOver").active, 10);
		Run("wait 0.1");
		Assert.Equal(100000, PlayerPrefs.GetInt("highScore"));
		// The shown best score carries a leading space.
		Assert.Equal(" 100000", Find("BestScore").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void LandingOnAnEnemyKillsItAndBouncesThePlayer()
	{
		NewGame(1);
		Run("tap JumpButton");
		WaitUntil(() => Clones("Enemy").Length > 0, 2);
		GameObject enemy = Clones("Enemy")[0];
		// Jumping once the enemy reaches x -3.9 lands the player on it, and a y velocity above 15
		// shows the bounce.
		WaitUntil(() => enemy.transform.position.x <= -3.9f, 10);
		Run("tap JumpButton");
		WaitUntil(() => Find("Player").rigidbody.velocity.y > 15, 1);
		Run("wait 0.5");
		Assert.False(enemy.active);
		Assert.False(Find("GameOver").active);
	}

	[Fact]
	public void FallingOffTheGroundEndsTheRun()
	{
		NewGame(2);
		string printed = Run("tap JumpButton");
		// Holds up to 12 times, 1.5 seconds each, stopping once GameOver is active.
		for (int i = 0; i < 12 && !Find("GameOver").active; i++)
			printed += Run("hold ShootButtonJUMP 1.5");
		Assert.True(Find("GameOver").active);
		Assert.False(Find("SpriteDead").activeSelf);
		Assert.Equal(1, Time.timeScale);
		// All printed output is collected and must not contain "Chartboost".
		Assert.DoesNotContain("Chartboost", printed);
	}
}
