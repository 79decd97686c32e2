/*
 * Plays each job of the game from a fresh run, which the Play constructor resets and starts. Each
 * job is driven by command lines passed through Do: clicks, calls, waits, hits and leaves. The
 * test then checks scene objects found by name, PlayerPrefs, the recorded analytics and Play Games
 * events, and the printed console text. Numeric checks compare positions or scales to a few
 * decimal places, because movement builds up over timed waits. Some tests reach into static flags
 * directly, so they count on Restart having cleared them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, started as a player starts it.</summary>
public class JobTests : Play
{
	[Fact]
	public void StartAGame()
	{
		// One second after the tap, the menu level is still loaded; the game level only appears
		// after a further half second.
		Do("click PlayBtn", "wait 1");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.5");
		Assert.Equal("lvl1", Application.loadedLevelName);
		Assert.Equal(5.5f, Y("Ball"));
		Assert.Contains("Miscellaneous, Play Button, Home", GAHelper.Events);
	}

	[Fact]
	public void ChooseTiltOrTap()
	{
		Do("call BallCanvas TapSelect");
		Assert.Equal(1, PlayerPrefs.GetInt("Control"));
		Assert.True(Shown("Tap") && !Shown("Tilt"));
		Game();
		Do("press Right", "wait 0.2");
		// Tap control moves 0.7 in 0.2 seconds. After switching to tilt, holding a tilt of 0.5 for
		// one second adds 2.0, so the ball ends at 2.7.
		Assert.Equal(0.7f, X("Ball"), 2);
		Do("release Right", "call GameCanvas TiltSelect", "tilt 0.5", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("Control"));
		Assert.Equal(2.7f, X("Ball"), 2);
	}

	[Fact]
	public void PickAndUnlockASuperBall()
	{
		Do("call BallCanvas UpdateButton");
		// With the starting coins, the first super ball can be bought and the second cannot.
		Assert.True(Find("Unlock1").GetComponent<Button>().interactable);
		Assert.False(Find("Unlock2").GetComponent<Button>().interactable);
		Do("call BallCanvas BallSelectionButton 1");
		Assert.True(Shown("Intro1"));
		Do("call BallCanvas UnlockButtonFun 1", "call BallCanvas BallSelectionButton 1");
		// Unlocking ball 1 spends every coin the fresh run started with.
		Assert.Equal(0, Coins);
		Assert.False(Shown("IntroPanel") || Shown("Locked1"));
		Assert.True(Social.Achievements.ContainsKey(Constant.achievement_unlocked_dr_green));
		Assert.True(Shown("Ticked1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Selected Ball"));
		Do("click PlayBtn", "wait 1.5");
		// The ball used in play takes the sprite of the ball selected in the menu.
		Assert.Equal("Ball1", Find("Ball").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void BuyCoins()
	{
		Do("call BallCanvas OpenInapp", "call BallCanvas BuyCoins inventory.mf.offer.3", "wait 0.1");
		Assert.Contains("[Billing] purchase inventory.mf.offer.3: not paid", Printed);
		// Billing in the stub is unpaid, so the coin count stays at the starting 50. With the
		// network off, the store shows the offline notice instead.
		Assert.Equal(50, Coins);
		Do("net off", "call BallCanvas BuyCoins inventory.mf.offer.3");
		Assert.True(Shown("NoInternet"));
	}

	[Fact]
	public void WatchAVideoForCoins()
	{
		Do("call BallCanvas UpdateButton", "call BallCanvas OpenInapp", "call BallCanvas ShowVidio");
		Assert.True(Find("VideoButton").GetComponent<Button>().interactable);
		Assert.Contains("[Ads] showing rewardedVideo", Printed);
		// The rewarded video adds 10 coins to the starting 50.
		Assert.Equal(60, Coins);
	}

	[Fact]
	public void Settings()
	{
		Do("call SoundManager FireSound PlayBtn", "click Sound", "click Music", "call SoundManager FireSound PlayBtn");
		// The gun sound was requested twice, but it was heard only once, because sound was
		// switched off in between.
		Assert.Equal(1, Count("[Audio] clip FireGun at"));
		Assert.Equal("False", PlayerPrefs.GetString("Sound"));
		Assert.True(Shown("SoundOff") && !Shown("SoundOn"));
		Assert.Contains("Sound, Sound Off, Home", GAHelper.Events);
		Assert.False(Find("SoundManager").GetComponent<AudioSource>().isPlaying);
		Do("click Settings", "wait 1");
		// The settings panel is still growing after one second, with its y scale at 0.92. After
		// ten more seconds it has closed to zero.
		Assert.Equal(0.92f, Find("SettingsPanel").transform.localScale.y, 3);
		Do("wait 10");
		Assert.Equal(0, Find("SettingsPanel").transform.localScale.y);
		Game();
		// The muted sound and music settings carry into the game level, so the music is off and
		// the lift is muted.
		Assert.False(Find("SoundManager").GetComponent<AudioSource>().isPlaying);
		Assert.True(Find("Lift").GetComponent<AudioSource>().mute);
		Do("call GameCanvas OpenCont", "wait 0.02", "click Sound");
		Assert.Contains("Sound, Sound On, Pause", GAHelper.Events);
	}

	[Fact]
	public void PlayGames()
	{
		Do("click Achievements");
		Assert.Contains("[Social] achievements board", Printed);
		Do("net off", "click Leaderboard");
		// Offline, the leaderboard is not opened and the no-internet notice shows instead. The
		// achievements board opened before the network went off.
		Assert.DoesNotContain("[Social] leaderboard", Printed);
		Assert.True(Shown("NoInternet"));
	}

	[Fact]
	public void MoveAndRide()
	{
		Game();
		Do("hit Ball Chain", "wait 0.2", "part Ball Chain");
		// Touching the chain for 0.2 seconds pulls the ball to x = 0.25.
		Assert.Equal(0.25f, X("Ball"), 3);
		Do("hit Ball \"moving platformSMALL L\"");
		Assert.Equal("moving platformSMALL L", Find("Ball").transform.parent.name);
		Do("part Ball \"moving platformSMALL L\"", "enter Ball SeesawZone", "wait 0.2");
		// The seesaw tilts one way while the ball is in its zone and returns to zero or below
		// after the ball leaves.
		Assert.True(Find("Seesaw").transform.rotation.z > 0);
		Do("leave Ball SeesawZone", "wait 0.5");
		Assert.True(Find("Seesaw").transform.rotation.z <= 0);
		float y = Y("StartGroup");
		Do("hit Ball Lift", "wait 0.1");
		// Riding the lift for 0.1 seconds raises the start group by 5 × 0.24 = 1.2.
		Assert.Equal(y + 5 * 0.24f, Y("StartGroup"), 3);
		Do("part Ball Lift");
	}

	[Fact]
	public void Die()
	{
		Game();
		Do("hit Ball Blade");
		// A blade kills the default ball outright. The ball is removed, an explosion is cloned and
		// the cause of death is logged.
		Assert.Null(Find("Ball"));
		Assert.Contains("FireExplosion(Clone)", Clones());
		Assert.True(BallMovement.GameOverBool);
		Assert.Contains("Death, Death By, Blade", GAHelper.Events);
	}

	[Fact]
	public void Score()
	{
		Do("click PlayBtn", "wait 1.5", "wait 2");
		Assert.Equal("0", Find("Score").GetComponent<Text>().text);
		Assert.True(Shown("Hint"));
		Do("hit Ball StartPlatform", "wait 2.4", "invisible Ball", "wait 0.1");
		// The ball stays up for 2.4 seconds after landing and then falls out of view. This scores
		// 2, which becomes the best score and is reported to the leaderboard.
		Assert.Equal("2", Find("Score").GetComponent<Text>().text);
		Assert.Equal(2f, PlayerPrefs.GetFloat("BestScore"));
		Assert.Contains((Constant.leaderboard_mysteryfactory_leaderboard, 2L), Social.Scores);
	}

	[Fact]
	public void GameOverAndRevive()
	{
		Game();
		Do("wait 1", "hit Ball Laser", "wait 0.1");
		Assert.True(Shown("SaveMe"));
		Do("call GameCanvas SaveMeCoins", "wait 0.02");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(45, Coins);
		// Saving with coins costs 5 of the starting 50 and reloads the game level. It keeps the
		// roughly one second already survived.
		Assert.Equal(1, UpdateCoinScore.ScoreSeconds, 1);
		Do("hit Ball StartPlatform", "hit Ball Laser", "wait 3.3");
		Assert.True(Shown("GameOver"));
		Assert.Contains("Final Score, Score, 0-30", GAHelper.Events);
		// Two interstitial ads have been shown by this point: one at start and one at this game
		// over.
		Assert.Equal(2, Count("[Ads] showing defaultZone"));
	}

	[Fact]
	public void EndlessLevel()
	{
		Game();
		Do("leave StartGroup/GS GS", "leave Ball LeftGen", "leave Ball WallGen", "leave BG2 BGManager");
		// Each generator that is left, plus the background manager, adds one clone: four in all.
		// The background that was left is removed.
		Assert.Equal(4, Clones().Length);
		Assert.Null(Find("BG2"));
		string group = Clones()[0];
		Do($"leave \"{group}/GS\" Destroyer");
		Assert.Null(Find(group));
		float y = Y("BG1");
		Do("wait 0.1");
		// The background scrolls 5 × 0.004 = 0.02 in 0.1 seconds.
		Assert.Equal(y + 5 * 0.004f, Y("BG1"), 4);
	}

	[Fact]
	public void ObstaclesWork()
	{
		Do("click PlayBtn", "wait 1.5", "wait 0.5");
		// The fire gun is full size and the piston is in place, and the gun's audio plays. The
		// pipe's light flips within half a second.
		Assert.Equal(2, Find("FireGun").transform.localScale.x, 3);
		Assert.Equal(-2.62f, X("LCP3"), 3);
		Assert.True(Find("FireGun").GetComponent<AudioSource>().isPlaying);
		bool light = Find("Pipe").GetComponent<Renderer>().enabled;
		Do("wait 0.5");
		Assert.NotEqual(light, Find("Pipe").GetComponent<Renderer>().enabled);
		Do("hit AcidDrop AcidBase", "wait 0.6");
		Assert.Null(Find("AcidDrop"));
		Assert.Contains("AcidDrop(Clone)", Clones());
		Do("hit Coin Blade", "invisible LWall", "wait 0.1");
		Assert.Null(Find("Coin"));
		Assert.Null(Find("LWall"));
	}

	[Fact]
	public void AdAtStart()
	{
		// The start-of-run interstitial is already printed by the time the Play constructor
		// returns.
		Assert.Contains("[Ads] showing defaultZone", Printed);
	}

	[Fact]
	public void ShareAndRate()
	{
		Game();
		Do("invisible Ball", "wait 3.3", "call GameCanvas FbShare", "call GameCanvas TweetShare", "call GameCanvas RateUs", "wait 2.4");
		// After sharing, the share buttons are hidden for at least 2.4 seconds and are back at
		// full scale 0.2 seconds later.
		Assert.Equal(0, Find("ShareButtons").transform.localScale.x);
		Do("wait 0.2");
		Assert.Equal(1, Find("ShareButtons").transform.localScale.x);
		Assert.Contains("Miscellaneous, Share, Facebook", GAHelper.Events);
		Assert.Contains("Miscellaneous, Share, Twitter", GAHelper.Events);
		Assert.Contains("[Application] open https://play.google.com/store/apps/details?id=", Printed);
	}

	[Fact]
	public void FitTheScreen()
	{
		Do("screen 480 640", "call \"Main Camera\" changeres");
		var rect = Find("Main Camera").GetComponent<Camera>().rect;
		// On a 480 × 640 screen the camera keeps a narrower width. Its x is about half of the
		// width that remains, which centres the view.
		Assert.Equal(0.751f, rect.width, 3);
		Assert.Equal(0.124f, rect.x, 3);
		Do("click PlayBtn", "wait 1.5");
		// The game level's root is scaled to 0.45 at this screen size.
		Assert.Equal(0.45f, Find("MainResolutionObject").transform.localScale.x, 3);
	}

	[Fact]
	public void OneOfEachAcrossLevels()
	{
		Game();
		Do("invisible Ball", "wait 0.1", "call GameCanvas SaveMeCoins", "wait 0.02");
		Engine.LoadLevel(3);
		foreach (var name in new[] { "Ball", "GameCanvas", "DND", "DoNotDestroy" })
			Assert.Single(Engine.Live(), g => g.name == name);
		Engine.LoadLevel(0);
		Engine.Step();
		Assert.Single(Engine.Live(), g => g.name == "SoundManager");
		Assert.Single(Engine.Live(), g => g.name == "GoogleIABPurchase");
	}
}
