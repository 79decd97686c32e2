/*
 * Checks the individual branches that the jobs depend on: gates, immunities, speeds, costs,
 * buckets, generator order and one-time rewards. Each test drives the game through Play's Do
 * commands. Table-driven tests run one case per row, restarting the program where a case can end
 * the run. Several tests set PlayerPrefs or static fields directly to reach a boundary value, then
 * check the printed or recorded result.
 */
using System.Linq;
using OnePF;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: each branch that decides a result.</summary>
public class RuleTests : Play
{
	[Fact]
	public void PlayAndTogglesWaitWhileAGateShows()
	{
		Do("call BallCanvas OpenInapp", "click Sound", "click PlayBtn", "wait 1.5");
		// While the in-app panel is open, the sound toggle and play are both ignored. After it
		// closes, a visible splash still blocks play.
		Assert.Equal("True", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, Application.loadedLevel);
		Do("call BallCanvas ClosePanel 15");
		Find("Splash").GetComponent<Renderer>().enabled = true;
		Do("click PlayBtn", "wait 1.5");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuStoresItsControlChoice()
	{
		Do("click PlayTap", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("Control"));
		Do("hit Ball StartPlatform", "press Left", "wait 0.2", "release Left");
		// Choosing tap from the main menu is stored, and a 0.2-second left press moves the ball to
		// −0.7.
		Assert.Equal(-0.7f, X("Ball"), 2);
	}

	[Fact]
	public void ImmuneBallsSurvive()
	{
		// Each row pairs a cause of death with the balls immune to it. The ball after the first
		// immune one is also tried and must die: for example, ball 9 dies on a blade while ball 8
		// survives.
		var immunes = new[] { ("hit Ball Blade", new[] { 8, 11, 12, 13 }), ("hit Ball AcidDrop", new[] { 7 }), ("hit Ball LCP1", new[] { 1, 11, 13 }),
			("hit Ball Laser", new[] { 5, 10, 12, 13 }), ("enter Ball FireGun", new[] { 3, 10 }) };
		foreach (var (cause, immune) in immunes)
			foreach (var ball in immune.Append(immune[0] + 1))
			{
				// Each case restarts the program, because a case that kills the ball would end the
				// run.
				Restart();
				Game(ball);
				// The ball enters the compressor first, so that the piston row (LCP1) is able to
				// kill.
				Do("enter Ball CompressorZone", cause);
				Assert.Equal(immune.Contains(ball), Find("Ball") != null);
			}
	}

	[Fact]
	public void ThePistonsKillOnlyInsideTheCompressor()
	{
		Game();
		Do("hit Ball RCP2");
		Assert.NotNull(Find("Ball"));
		Do("enter Ball CompressorZone", "leave Ball CompressorZone", "hit Ball RCP2");
		// A piston hit outside the compressor zone, before entering or after leaving it, leaves
		// the ball alive.
		Assert.NotNull(Find("Ball"));
	}

	[Fact]
	public void SuperBallSpeed()
	{
		foreach (var (ball, speed) in new[] { (2, 1.5f), (6, 1.5f), (4, 1.3f), (3, 1f) })
		{
			Program.Start();
			Do("call BallCanvas TapSelect");
			Game(ball);
			Do("press Left", "wait 0.2", "release Left");
			// The tap distance scales with each ball's speed. For example, ball 4 gives −0.7 × 1.3
			// = −0.91.
			Assert.Equal(-0.7f * speed, X("Ball"), 2);
		}
	}

	[Fact]
	public void CoinAchievementsComeOnceEach()
	{
		// At 499 coins only the 100-coin achievement is due. Jumping to 1000 reports the other
		// three. Dropping to 0 and climbing back to 1000 repeats none of them.
		PlayerPrefs.SetInt("MyCoins", 499);
		Do("wait 0.1");
		PlayerPrefs.SetInt("MyCoins", 1000);
		Do("wait 0.1");
		PlayerPrefs.SetInt("MyCoins", 0);
		PlayerPrefs.SetInt("MyCoins", 1000);
		Do("wait 0.1");
		foreach (var id in new[] { Constant.achievement_collected_100_coins, Constant.achievement_collected_500_coins,
			Constant.achievement_collected_750_coins, Constant.achievement_collected_1000_coins })
			Assert.Equal(1, Count("[Social] achievement " + id + " "));
	}

	[Fact]
	public void AchievementIndexOrder()
	{
		// Unlocking balls 13 and 4 reports one achievement each.
		Do("call BallCanvas UnlockButtonFun 13", "call BallCanvas UnlockButtonFun 4");
		Assert.True(Social.Achievements.ContainsKey(Constant.achievement_unlocked_super_ball));
		Assert.True(Social.Achievements.ContainsKey(Constant.achievement_unlocked_black_lady));
		void Pass(string group)
		{
			// Keeps leaving the start group's trigger, up to 200 times, until the wanted group has
			// been cloned. That group is then passed through the destroyer.
			for (int i = 0; i < 200 && Find(group + "(Clone)") == null; i++) Do("leave StartGroup/GS GS");
			Do($"leave \"{group}(Clone)/GS\" Destroyer");
		}
		Do("click PlayBtn", "wait 1.5");
		Pass("33PD");
		// Passing a group before the ball has landed reports no achievement.
		Assert.Equal(2, Social.Achievements.Count);
		Do("hit Ball StartPlatform", "wait 0.02");
		foreach (var (group, id) in new[] { ("33PD", Constant.achievement_survived_zigzag_laser_beams), ("34PD", Constant.achievement_survived_tactical_blade_combo),
			("35PD", Constant.achievement_survived_demolition_compressor_attack), ("36PD", Constant.achievement_survived_rapid_fire_sprays) })
		{
			Pass(group);
			Assert.True(Social.Achievements.ContainsKey(id));
		}
	}

	[Fact]
	public void SaveMeCostsFiveCoins()
	{
		Game();
		PlayerPrefs.SetInt("MyCoins", 4);
		Do("invisible Ball", "wait 0.1", "call GameCanvas SaveMeCoins");
		// With 4 coins the revive is refused. Game over follows between 1.4 and 1.6 seconds later,
		// and no coins are taken. With exactly 5 coins the revive goes through and leaves 0.
		Assert.True(Shown("NotEnoughCoins"));
		Do("wait 1.4");
		Assert.False(Shown("GameOver"));
		Do("wait 0.2");
		Assert.True(Shown("GameOver") && !Shown("NotEnoughCoins"));
		Assert.Equal(4, Coins);
		PlayerPrefs.SetInt("MyCoins", 5);
		Do("call GameCanvas SaveMeCoins", "wait 0.02");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, Coins);
	}

	[Fact]
	public void FinalScoreBuckets()
	{
		Game();
		PlayerPrefs.SetInt("MyCoins", 0);
		Do("invisible Ball", "wait 0.1");
		// The score is rounded before it is bucketed: 30.4 counts as 0-30 and 30.6 as 31-50. Above
		// 250.5 the bucket is "251 <".
		foreach (var (score, bucket) in new[] { (30.4f, "0-30"), (30.6f, "31-50"), (250.4f, "231-250"), (250.6f, "251 <") })
		{
			UpdateCoinScore.ScoreSeconds = score;
			Do("call GameCanvas SaveMeCoins", "wait 1.6");
			Assert.Equal("Final Score, Score, " + bucket, GAHelper.Events.Last());
		}
	}

	[Fact]
	public void EveryEighthGroupIsFixedThenACheckpoint()
	{
		Game();
		for (int i = 0; i < 8; i++) Do("leave StartGroup/GS GS");
		Assert.Equal(8, Clones().Length);
		Do("leave StartGroup/GS GS");
		// The ninth group is one of four fixed groups, the tenth is a checkpoint and the eleventh
		// is an ordinary group again.
		Assert.Contains(Clones().Last(), new[] { "Fixed1(Clone)", "Fixed12(Clone)", "Fixed18(Clone)", "Fixed29(Clone)" });
		Do("leave StartGroup/GS GS");
		Assert.StartsWith("CheckPoint", Clones().Last());
		Do("leave StartGroup/GS GS");
		Assert.DoesNotContain("CheckPoint", Clones().Last());
	}

	[Fact]
	public void GeneratorsAlternateOneDestructiveWithTwoSupportive()
	{
		var destructive = new[] { "FireGun", "Compressor", "BladeChain", "Blade", "AcidBase", "Chain", "33PD", "34PD", "35PD", "36PD" };
		var supportive = new[] { "Platform", "Moving PlatformBig", "moving platformSMALL L", "Seesaw1", "Seesaw2", "Seesaw3", "Wheel", "Chain" };
		Game();
		// The left generator starts on a destructive obstacle and the right one on three
		// supportive ones. After that, both repeat two supportive then one destructive. Chain is
		// in both lists, so it passes either way. Every clone is placed at y = −16.
		foreach (var (gen, order) in new[] { ("LeftGen", "DSSDSSD"), ("RightGen", "SSSDSSD") })
			foreach (var turn in order)
			{
				Do("leave Ball " + gen);
				var clone = Engine.Live().Last(g => g.name.EndsWith("(Clone)"));
				Assert.Contains(clone.name.Replace("(Clone)", ""), turn == 'D' ? destructive : supportive);
				Assert.Equal(-16, clone.transform.position.y);
			}
	}

	[Fact]
	public void PaidPurchasesPayOnceEach()
	{
		OpenIAB.paid = true;
		try
		{
			foreach (var id in new[] { GoogleIABPurchase.ID_100Coins, GoogleIABPurchase.ID_300Coins, GoogleIABPurchase.ID_600Coins })
				Do("call BallCanvas BuyCoins " + id, "wait 0.1");
		}
		finally
		{
			// The flag is reset even if a step fails, so other tests still get unpaid purchases.
			OpenIAB.paid = false;
		}
		// Each paid pack credits its coins once on top of the starting 50: 50 + 100 + 300 + 600 =
		// 1050.
		Assert.Equal(50 + 100 + 300 + 600, Coins);
		foreach (var coins in new[] { "100Coins", "300Coins", "600Coins" })
			Assert.Single(GAHelper.Events, "In App Purchase, " + coins + ", Purchased");
	}

	[Fact]
	public void NoAdsStopsTheInterstitialOnly()
	{
		Do("click NoAds");
		Game();
		Do("invisible Ball", "wait 3.3");
		Assert.True(Shown("GameOver"));
		// After No Ads, only the start-of-run interstitial is printed and game over shows none.
		// The rewarded video still pays 10 coins.
		Assert.Equal(1, Count("[Ads] showing defaultZone"));
		Do("call GameCanvas InappScene", "call BallCanvas ShowVidio");
		Assert.Equal(60, Coins);
	}
}
