/*
 * Plays the GamePlay scene through text commands and checks the printed lines, the frame's GUI
 * dump, TimeController's static fields and the saved prefs. Play brings a test past the stage
 * card, so most tests start with the stage-one clock running. Some tests set
 * TimeController.curScore directly to force the stage result. Test parallelization is off, so only
 * one test at a time touches these statics and Time.timeScale.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Game
{
	// From the main menu into the game, past the stage card.
	void Play()
	{
		Run("click QuickPlay", "wait 1.1", "click resume");
	}

	[Fact]
	public void StageCardCountdownAndGameOver()
	{
		Run("click QuickPlay", "wait 1.1");
		var card = Run("gui");
		Assert.Contains("label \"Stage : 1\"", card);
		Assert.Contains("Target           30", card);
		Run("click resume");
		// Stage one lasts 60 seconds: no tick by 49.9 s, and the next 10.2 s reach 60.1. That
		// stretch holds the last ten seconds, printed as one clock line with (x10), and then the
		// loss.
		Assert.DoesNotContain("clock", Run("wait 49.9"));
		var end = Run("wait 10.2");
		Assert.Contains("sound: Main Camera plays clock once (x10)", end);
		Assert.Contains("sound: Main Camera plays loose once", end);
		Assert.Contains("label \"Game Over\"", Run("gui"));
	}

	[Fact]
	public void PassingTheTargetStartsAShorterStageWithAMovingBasket()
	{
		Play();
		// Reaching targetScore(1), which is 30, before the clock ends passes the stage; the next
		// card shows targetScore(2), which is 60.
		TimeController.curScore = 30;
		Assert.Contains("sound: Main Camera plays pass once", Run("wait 60.1"));
		Assert.Contains("Next Target     60", Run("gui"));
		Run("click resume");
		Assert.Equal(2, TimeController.curStage);
		// AllowedTime(2) is 50; the range allows for the frames, 0.02 s each, that run after
		// resume.
		Assert.InRange(TimeController.gameTime, 49.9f, 50);
		var x = Find("basket").transform.position.x;
		Run("wait 9");
		Assert.NotEqual(x, Find("basket").transform.position.x);
	}

	[Fact]
	public void TargetAndTimeByStage()
	{
		// Time drops by 10 per stage from 60 and stays at 20 from stage 5 on, as stage 9 shows;
		// the targets fit 30 times the stage.
		Assert.Equal(new[] { 60, 50, 40, 30, 20, 20 }, new[] { 1, 2, 3, 4, 5, 9 }.Select(new GUI_GamePlay().AllowedTime));
		Assert.Equal(new[] { 0, 30, 90 }, new[] { 0, 1, 3 }.Select(TimeController.targetScore));
	}

	[Fact]
	public void ThrownBallFliesAndComesBack()
	{
		Play();
		// This throw gives a forward speed of exactly 15; the ball meets the wall and is back at
		// its start point within 4.1 seconds.
		Assert.Contains("animation: Main Camera plays camera_movement", Run("swipe 217 124 165 165"));
		Assert.Equal(15, Find("bowlingBall").rigidbody.velocity.z);
		var back = Run("wait 4.1");
		Assert.Contains("sound: bowlingBall plays wall once", back);
		Assert.Contains("log: SendMessage destroy_pin has no receiver!", back);
		Assert.Equal("(0.2, 7.9, 14.9)", Find("bowlingBall").transform.position.ToString());
	}

	[Fact]
	public void ThrowLimits()
	{
		Play();
		// A swipe whose end y is below its start y leaves the ball at rest; the longer swipe after
		// it throws faster than 15 but still comes back to the same point.
		Run("swipe 217 124 217 110");
		Assert.Equal(0, Find("bowlingBall").rigidbody.velocity.magnitude);
		Assert.Contains("animation: Main Camera plays camera_movement", Run("swipe 217 124 150 300"));
		Assert.True(Find("bowlingBall").rigidbody.velocity.z > 15);
		Run("wait 4.1");
		Assert.Equal("(0.2, 7.9, 14.9)", Find("bowlingBall").transform.position.ToString());
	}

	[Fact]
	public void FootballIsLaunched()
	{
		// Mode loads the player-mode scene and Two loads the two-player game; clicking the ball
		// gives it upward speed within one frame.
		Run("click Mode", "click Two", "click Basketball_2", "wait 0.1");
		Assert.True(Find("Basketball_2").rigidbody.velocity.y > 0);
	}

	[Fact]
	public void BasketScoresThreeAndBringsANewBall()
	{
		Play();
		// A basket adds 3. A single bowlingBall then remains, at rest at a higher start point than
		// after a wall return.
		Assert.Contains("sound: basket plays score once", Run("swipe 217 124 217 165", "wait 1"));
		Assert.Equal(3, TimeController.curScore);
		var ball = Assert.Single(Engine.objects, o => o.name == "bowlingBall");
		Assert.Equal("(0.2, 9.3, 14.9)", ball.transform.position.ToString());
		Assert.Equal(0, ball.rigidbody.velocity.magnitude);
	}

	[Fact]
	public void ComboIsTwoBasketsWithinSixSeconds()
	{
		Play();
		Assert.False(TimeController.isCombo());
		// The second swipe starts at y 138 instead of 124. Two baskets about two seconds apart
		// make 6 points and count as a combo.
		Run("swipe 217 124 217 165", "wait 1", "swipe 217 138 217 165", "wait 1");
		Assert.Equal(6, TimeController.curScore);
		Assert.True(TimeController.isCombo());
	}

	[Fact]
	public void GameOverSavesTheNamedScore()
	{
		Play();
		// The name field keeps 10 characters, so "Alexander the Great" becomes "Alexander ". The
		// saved table has five name|score rows, filled with Player|0.
		Run("wait 60.1", "type Alexander the Great");
		Assert.Contains("textfield \"Alexander \"", Run("gui"));
		Assert.Contains("level loaded: MAIN_menu", Run("click mainmenu"));
		Assert.Equal("Alexander |0\nPlayer|0\nPlayer|0\nPlayer|0\nPlayer|0\n", PlayerPrefs.GetString("score", null));
	}

	[Fact]
	public void NewScoreTakesItsPlaceAndTheLastRowDrops()
	{
		// Seeded table: 25 goes between 30 and 20 under the default name Player, and E|0 falls off
		// the end.
		Engine.prefs["score"] = "A|60\nB|30\nC|20\nD|10\nE|0\n";
		Play();
		TimeController.curScore = 25;
		Assert.Contains("level loaded: GamePlay", Run("wait 60.1", "click retry"));
		Assert.Equal("A|60\nB|30\nPlayer|25\nC|20\nD|10\n", PlayerPrefs.GetString("score", null));
	}

	[Fact]
	public void PauseStopsTheGameAndGoesOn()
	{
		Play();
		// With timeScale 0 each frame's deltaTime is 0, so physics is skipped and gameTime stays
		// put; Escape toggles the pause window both ways.
		Run("click pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Find("pause_window").active);
		var time = TimeController.gameTime;
		Run("wait 1");
		Assert.Equal(time, TimeController.gameTime);
		Run("key Escape");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find("pause_window").active);
		Run("key Escape");
		Assert.Equal(0, Time.timeScale);
		Run("click resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("level loaded: MAIN_menu", Run("click pause", "click mainmenu"));
	}

	[Fact]
	public void ReplayOpensTheMenuWithAnAd()
	{
		Play();
		// Replay logs the ad manager and opens the pause menu. Retry logs StartApp and reloads
		// GamePlay, next_round loads GamePlay 1, and quit prints quit.
		Assert.Contains("log: AdvertisementManager: no ad is shown", Run("click replay"));
		Assert.Contains("label \"Pause\"", Run("gui"));
		Assert.Contains("sound: Main Camera stops game_music", Run("click soundOn"));
		var retry = Run("click retry");
		Assert.Contains("log: StartApp: no ad is shown", retry);
		Assert.Contains("level loaded: GamePlay", retry);
		Assert.Contains("level loaded: GamePlay 1", Run("click resume", "click pause", "click next_round"));
		Assert.Contains("quit", Run("click resume", "click quit"));
	}
}

public class AndroidTests : Game
{
	/// <summary>
	/// Runs as Android, where the back key, read as Escape, opens the pause menu with an ad.
	/// </summary>
	public AndroidTests() : base(RuntimePlatform.Android)
	{
	}

	[Fact]
	public void BackKeyOpensThePauseMenu()
	{
		Run("touch QuickPlay", "wait 1.1", "touch resume");
		Assert.Contains("log: AdvertisementManager: no ad is shown", Run("key Escape"));
		Assert.Contains("label \"Pause\"", Run("gui"));
	}
}
