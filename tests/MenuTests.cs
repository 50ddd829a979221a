/*
 * Drives the menu scenes by clicks, touches, swipes and keys, and checks the printed sound,
 * animation, URL and level lines. It also reads the prefs kept between scenes: sound, playerteam,
 * oppentsteam, evirnment, Ballm and level. Find takes the last object of a name, so it sees the
 * newest copy after a reload.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SpeakerTurnsTheSoundOffAndOn()
	{
		// Holds what start-up printed, so the music has started before any click.
		Assert.Contains("sound: Music plays music", started);
		Assert.Contains("sound: Music stops music", Run("click speaker"));
		// Turning the sound off stores 0 under sound and swaps the speaker texture. Turning it on
		// plays a click and the music, and the music also plays in the next scene.
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound_off", Texture("speaker"));
		var on = Run("click speaker");
		Assert.Contains("sound: speaker plays click once", on);
		Assert.Contains("sound: Music plays music", on);
		Assert.Equal("sound_on", Texture("speaker"));
		Assert.Contains("sound: Music plays music", Run("click Play", "wait 0.1"));
	}

	[Fact]
	public void MainMenuButtonsOpenWindowsUrlsAndLevels()
	{
		// More opens a store URL, Rate loads nothing, Escape from the score window reloads the
		// main menu, and a touch on Play works like a click.
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", Run("click More"));
		Assert.DoesNotContain("level loaded", Run("click Rate"));
		Run("click Score");
		Assert.True(Find("score_window").active);
		Assert.Contains("level loaded: MAIN_menu", Run("key Escape"));
		Assert.Contains("level loaded: Select_scene", Run("touch Play"));
	}

	[Fact]
	public void AnOpenWindowStopsTheHoverOfTheOtherButtons()
	{
		// Credit stays hovered while its window is open, and Score then keeps its normal texture.
		Run("click Credit");
		Assert.Equal("Credit_hover", Texture("Credit"));
		Run("click Score");
		Assert.Equal("Score_normal", Texture("Score"));
		Assert.Equal("Credit_hover", Texture("Credit"));
	}

	[Fact]
	public void QuitDialogOpensClosesAndQuits()
	{
		// Escape hides select_menu behind the quit dialog; no brings it back, and yes sets
		// Engine.quit.
		Run("click Play", "key Escape");
		Assert.False(Find("select_menu").active);
		Run("click no");
		Assert.True(Find("select_menu").active);
		Assert.Contains("quit", Run("key Escape", "click yes"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TeamFlagsChangeAndBackClosesThePanel()
	{
		// player_up stores team 2 and changes the flag at once. The player texture follows when
		// player_in plays after 1.1 s; Back then hides the panel.
		var up = Run("click player_up");
		Assert.Contains("animation: player plays player_out", up);
		Assert.Equal(2, PlayerPrefs.GetInt("playerteam"));
		Assert.Equal("flag2", Find("flag").renderer.material.mainTexture.name);
		Assert.Contains("animation: player plays player_in", Run("wait 1.1"));
		Assert.Equal("flag2", Texture("player"));
		Assert.Contains("animation: btn_play plays btn_play_normal", Run("click Back", "wait 1.1"));
		Assert.False(Find("selectionmenu").active);
	}

	[Fact]
	public void FlagsSkipTheOtherTeamAndStopAtTheEnds()
	{
		// Down from the start gives 0. Up from 0 skips team 1 to 2, so the opponent is on 1, and
		// the opponent's up skips 2 to reach 3.
		Run("click player_down");
		Assert.Equal(0, PlayerPrefs.GetInt("playerteam"));
		Run("click player_up", "click opponent_up", "wait 2.1");
		Assert.Equal(2, PlayerPrefs.GetInt("playerteam"));
		Assert.Equal(3, PlayerPrefs.GetInt("oppentsteam"));
		Run("click opponent_down", "wait 2.1", "click player_up");
		Assert.Equal(3, PlayerPrefs.GetInt("playerteam"));
		Assert.Equal(1, PlayerPrefs.GetInt("oppentsteam"));
		// With the opponent on 5, up from 4 leaves the player on 4.
		Engine.prefs["playerteam"] = 4;
		Engine.prefs["oppentsteam"] = 5;
		Run("key Escape", "click player_up");
		Assert.Equal(4, PlayerPrefs.GetInt("playerteam"));
	}

	[Fact]
	public void QuickPlayShowsTheSpinnerAndLoadsTheGame()
	{
		// The spinner's drawing changes within 0.2 s, and the loading object is hidden a second
		// later.
		var loaded = Run("click QuickPlay", "wait 1.1");
		Assert.Contains("sound: QuickPlay plays swipe once", loaded);
		Assert.Contains("level loaded: GamePlay", loaded);
		var before = Run("gui");
		Assert.Contains("texture spinner", before);
		Run("wait 0.2");
		Assert.NotEqual(before, Run("gui"));
		Run("wait 1");
		Assert.False(Find("loading").active);
	}

	[Fact]
	public void EnvironmentIsChosenAndShownInTheGame()
	{
		// The environment index goes to prefs, and the game's room takes the same texture.
		Run("click Play", "click next_arrow");
		Assert.Equal(1, PlayerPrefs.GetInt("evirnment"));
		Assert.Equal("envirnment1", Texture("scene_picture"));
		Run("touch play_level", "wait 0.1");
		Assert.Equal("envirnment1", Find("room").renderer.material.mainTexture.name);
	}

	[Fact]
	public void EnvironmentStopsAtTheEnds()
	{
		// Back from 0 stays at 0, and three nexts stop at 2.
		Run("click Play", "click back_arrow");
		Assert.Equal(0, PlayerPrefs.GetInt("evirnment"));
		Run("click next_arrow", "click next_arrow", "click next_arrow");
		Assert.Equal(2, PlayerPrefs.GetInt("evirnment"));
	}

	[Fact]
	public void BallIsChosenAndShownInTheGame()
	{
		// The chosen ball lights up and spins at 200 while the others spin at 10; the game's ball
		// then uses its material.
		Run("click Play", "click ball2");
		Assert.True(Find("light2").active);
		Assert.False(Find("light0").active);
		Assert.Equal(200, Find("ball2").GetComponent<Rotate>().speed);
		Assert.Equal(10, Find("ball0").GetComponent<Rotate>().speed);
		Assert.Equal(2, PlayerPrefs.GetInt("Ballm"));
		Run("touch play_level", "wait 0.1");
		Assert.Equal("ball2", Find("bowlingBall").renderer.material.name);
	}

	[Fact]
	public void LevelIsChosenBySwipeAndButtonsAndPlayed()
	{
		// A swipe with falling x moves to level 2, and two nexts reach only 3; playing stores the
		// level.
		Run("click Play", "swipe 300 380 150 380");
		Assert.Equal(2, Gallery.currentLevel);
		Run("touch next", "touch next");
		Assert.Equal(3, Gallery.currentLevel);
		Assert.Contains("level loaded: GamePlay", Run("touch play_level"));
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void LevelStaysAtOneGoingBack()
	{
		// From level 1, both previous and a swipe with rising x leave the level at 1.
		Run("click Play", "touch previous", "swipe 150 380 300 380");
		Assert.Equal(1, Gallery.currentLevel);
	}

	[Fact]
	public void PlayerModeSetsTheStatusAndLoadsTheGame()
	{
		// Two loads GamePlay 1 after setting the static play status, which lasts past the scene
		// load.
		Assert.Contains("level loaded: Select_player_mode", Run("click Mode"));
		Assert.Contains("level loaded: MAIN_menu", Run("click Back"));
		Run("click Mode");
		Assert.Contains("level loaded: GamePlay 1", Run("click Two"));
		Assert.Equal(Status.Double_player, set_socre.play_status);
	}
}
