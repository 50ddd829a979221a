// The build's scenes, built in code as the Unity editor would have saved them: each script of src/ on the object
// where its job happens, with the names that the scripts Find, blank placeholder art, and a screen rect
// (x, y from the bottom-left, width, height) for each button.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each name pairs with the builder that Engine.Load runs for it; clearing first keeps a second
	/// call from leaving old entries. "GamePlay" and "GamePlay 1" share one builder and differ only
	/// in the football flag.
	/// </summary>
	public static void Register()
	{
		Engine.scenes.Clear();
		Engine.scenes.Add(("MAIN_menu", MainMenu));
		Engine.scenes.Add(("GamePlay", () => GamePlay(false)));
		Engine.scenes.Add(("GamePlay 1", () => GamePlay(true)));
		Engine.scenes.Add(("Select_scene", SelectScene));
		Engine.scenes.Add(("Select_player_mode", SelectPlayerMode));
	}

	static Texture2D Tex(string name)
	{
		return new Texture2D { name = name };
	}

	static Texture2D[] Texs(params string[] names)
	{
		return names.Select(Tex).ToArray();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name) { active = active };
		// A null parent leaves the object at the top level.
		o.transform.parent = parent?.transform;
		return o;
	}

	// A picture on the screen: a GUITexture with its rect.
	static GUITexture Picture(string name, float x, float y, float width, float height, GameObject parent = null, bool active = true)
	{
		var g = Obj(name, parent, active).AddComponent<GUITexture>();
		g.pixelInset = new Rect(x, y, width, height);
		g.texture = Tex(name + "_normal");
		return g;
	}

	// A screen button: a picture, a sound source and the script that answers it.
	static T Button<T>(string name, float x, float y, float width, float height, GameObject parent = null) where T : Component, new()
	{
		var o = Picture(name, x, y, width, height, parent).gameObject;
		o.AddComponent<AudioSource>();
		return o.AddComponent<T>();
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, GameObject parent = null)
	{
		var o = Obj(name, parent);
		o.transform.position = position;
		// The box is centred on the position, so a size of (4, 4, 2) at z 30 spans z 29 to 31.
		o.AddComponent<Collider>().size = size;
		return o;
	}

	static Animation Animated(GameObject o, params string[] clips)
	{
		var a = o.AddComponent<Animation>();
		// Each clip lasts one second, the time that the Animation here plays it for.
		foreach (var clip in clips)
			a.AddClip(clip, 1);
		return a;
	}

	static void Background<T>() where T : Component, new()
	{
		// The scene's music: an object named "Music", with the clip on its AudioSource and the
		// script T beside it.
		var music = Obj("Music");
		music.AddComponent<AudioSource>().clip = Clip("music");
		music.AddComponent<T>();
	}

	static void MainCamera(Vector3 position, float size)
	{
		var o = Obj("Main Camera");
		// Camera.main looks for this tag; without it the pointer can reach only GUITextures, never
		// colliders.
		o.tag = "MainCamera";
		o.transform.position = position;
		o.AddComponent<Camera>().orthographicSize = size;
	}

	// The loading spinner: shown by the menus before a level loads; in the game it turns until its animation ends.
	static GameObject Loading(bool active)
	{
		var o = Obj("loading", null, active);
		var spinner = o.AddComponent<LoadingSpinner>();
		spinner.loading = true;
		spinner.loadingTexture = Tex("spinner");
		Animated(o, "loading");
		// Deactivate is given the clip name "loading", the same clip that this object's Animation
		// holds.
		o.AddComponent<Deactivate>().animationname = "loading";
		// Only the game's spinner starts at once; the menus build theirs inactive and do not play
		// it.
		if (active)
			o.animation.Play("loading");
		return o;
	}

	static void MainMenu()
	{
		Background<Music>();
		// The speaker gets its own GUITexture and a pair of textures, sound on and then sound off.
		var speaker = Button<speaker>("speaker", 410, 730, 60, 60);
		speaker.guitexture = speaker.GetComponent<GUITexture>();
		speaker.level_tex2d = Texs("sound_on", "sound_off");
		speaker.click_BtnSound = Clip("click");
		var loading = Loading(false);
		// The score and credit windows share one rect and start hidden; each one goes to its menu
		// button below.
		var scoreWindow = Picture("score_window", 20, 630, 380, 150, null, false).gameObject;
		var creditWindow = Picture("credit_window", 20, 630, 380, 150, null, false).gameObject;
		// Play and Mode get the spinner as their object, Score and Credit get their windows, and
		// More and Rate get none.
		MenuBtn("Play", Btn.Play, 140, 560, loading);
		MenuBtn("Mode", Btn.select_gamemode, 140, 490, loading);
		MenuBtn("Score", Btn.Score, 20, 420, scoreWindow);
		MenuBtn("Credit", Btn.Credit, 260, 420, creditWindow);
		MenuBtn("More", Btn.MoreGames, 20, 350, null);
		MenuBtn("Rate", Btn.RateUs, 260, 350, null);

		// The flag object and the four flag buttons share these six textures.
		var flags = Texs("flag0", "flag1", "flag2", "flag3", "flag4", "flag5");
		var flag = Obj("flag");
		flag.AddComponent<Renderer>().material = new Material { name = "flag" };
		flag.AddComponent<flag>().tex = flags;
		var old = Obj("GameObject");
		// Three animated children under an object named "GameObject", each holding one clip named
		// after it plus "_normal".
		foreach (var name in new[] { "btn_play", "btn_team", "btn_setting" })
			Animated(Obj(name, old), name + "_normal");
		var panel = Obj("selectionmenu");
		// The player and opponent pictures must exist before FlagButton runs, because its Find
		// calls look them up by path.
		Animated(Picture("player", 40, 200, 160, 100, panel).gameObject, "player_out", "player_in");
		Animated(Picture("opponent", 280, 200, 160, 100, panel).gameObject, "opponent_out", "opponent_in");
		// Player buttons sit at x 90 and opponent buttons at x 330; up buttons at y 310 and down
		// buttons at y 150.
		FlagButton("player_up", click_state.PlayerUp, 90, 310, panel, flags);
		FlagButton("player_down", click_state.p_down, 90, 150, panel, flags);
		FlagButton("opponent_up", click_state.OpponentUp, 330, 310, panel, flags);
		FlagButton("opponent_down", click_state.op_down, 330, 150, panel, flags);
		// Back sits in the panel and gets the panel as its object; QuickPlay is top-level and gets
		// the spinner instead.
		var back = Button<MenuButton>("Back", 20, 80, 140, 50, panel);
		back.BtnType = ButtonAction.Back;
		back.gameobject = panel;
		var quick = Button<MenuButton>("QuickPlay", 320, 80, 140, 50);
		quick.loading = loading;
		// Both buttons get a texture pair named after themselves, plus click and swipe sounds.
		foreach (var b in new[] { back, quick })
		{
			b.level_guitexture = b.GetComponent<GUITexture>();
			b.level_tex2d = Texs(b.name + "_normal", b.name + "_hover");
			b.click_BtnSound = Clip("click");
			b.swipeSound = Clip("swipe");
		}
	}

	static void MenuBtn(string name, Btn type, float x, float y, GameObject window)
	{
		var b = Button<menubtns>(name, x, y, 200, 60);
		b.BtnType = type;
		b.level_guitexture = b.GetComponent<GUITexture>();
		b.level_tex2d = Texs(name + "_normal", name + "_hover");
		b.click_BtnSound = Clip("click");
		b.gameobject = window;
	}

	static void FlagButton(string name, click_state type, float x, float y, GameObject panel, Texture2D[] flags)
	{
		var f = Button<FlagSelector>(name, x, y, 60, 40, panel);
		f.BtnType = type;
		f.playerflages_guitexture = GameObject.Find("selectionmenu/player").GetComponent<GUITexture>();
		f.oppontflages_guitexture = GameObject.Find("selectionmenu/opponent").GetComponent<GUITexture>();
		f.flages_texture2d = flags;
		f.click_BtnSound = Clip("click");
		f.swipeSound = Clip("swipe");
	}

	static void SelectScene()
	{
		// The balls are colliders, so this scene needs a main camera for the pointer to reach
		// them; size 5 makes the screen height ten world units.
		MainCamera(new Vector3(0, 0, -10), 5);
		Background<musicplay>();
		var loading = Loading(false);
		var menu = Obj("select_menu");
		var picture = Picture("scene_picture", 140, 560, 200, 120, menu);
		foreach (var type in new[] { Arrows.Back, Arrows.Next })
		{
			// The back arrow at x 60 and the next arrow at x 360 share their textures, the one
			// scene picture and its three environment textures.
			var a = Button<arrow>(type == Arrows.Next ? "next_arrow" : "back_arrow", type == Arrows.Next ? 360 : 60, 590, 60, 60, menu);
			a.ArrowsType = type;
			a.gui_arrow = a.GetComponent<GUITexture>();
			a.level_tex2d = Texs("arrow_normal", "arrow_hover");
			a.click_ArrowsSound = Clip("click");
			a.gui_scene = picture;
			a.tex_scene = Texs("envirnment0", "envirnment1", "envirnment2");
		}

		var lights = new GameObject[3];
		var balls = new Rotate[3];
		// The balls sit one and a half units apart: i = 0, 1 and 2 give x -1.5, 0 and 1.5, all at
		// y -2.
		for (var i = 0; i < 3; i++)
		{
			lights[i] = Obj("light" + i, menu, false);
			balls[i] = Box("ball" + i, new Vector3(1.5f * i - 1.5f, -2, 0), Vector3.one, menu).AddComponent<Rotate>();
		}
		// This is a second loop so that every selectball gets arrays that already hold all three
		// lights and balls.
		for (var i = 0; i < 3; i++)
		{
			var s = balls[i].gameObject.AddComponent<selectball>();
			s.ball_no = i;
			s.lights = lights;
			s.balls = balls;
		}

		var levels = Obj("levels", menu);
		var gallery = levels.AddComponent<Gallery>();
		gallery.level_tex2d = new GUITexture[3];
		// Level pictures sit at x 90, 190 and 290 and are named level1 to level3 for indexes 0 to
		// 2.
		for (var i = 0; i < 3; i++)
			gallery.level_tex2d[i] = Picture("level" + (i + 1), 90 + 100 * i, 330, 100, 100, levels);
		// Each stage button gets the spinner as its object and the levels holder as its current
		// object.
		StageButton("previous", stageBtn.Previous, 20, 350, 60, 60, menu, loading, levels);
		StageButton("next", stageBtn.next, 400, 350, 60, 60, menu, loading, levels);
		StageButton("play_level", stageBtn.Play, 140, 100, 200, 70, menu, loading, levels);

		// The quit dialog sits outside the menu, with button styles named "yes" and "no" and the
		// menu as its object.
		var exit = Obj("exit").AddComponent<exitmenu>();
		exit.quitmenu = Tex("quitmenu");
		exit.yes = new GUIStyle { name = "yes" };
		exit.NoStyle = new GUIStyle { name = "no" };
		exit.gameobject = menu;
	}

	static void StageButton(string name, stageBtn type, float x, float y, float width, float height, GameObject menu, GameObject loading, GameObject levels)
	{
		var p = Button<playbutton>(name, x, y, width, height, menu);
		p.BtnType = type;
		p.level_guitexture = p.GetComponent<GUITexture>();
		p.level_tex2d = Texs(name + "_normal", name + "_hover");
		p.click_BtnSound = Clip("click");
		p.gameobject = loading;
		p.curntgameobject = levels;
	}

	static void SelectPlayerMode()
	{
		Background<musicplay>();
		var loading = Loading(false);
		// All three mode buttons, Back included, get the spinner.
		MenuBtn("One", Btn.play_sinple_player, 140, 500, loading);
		MenuBtn("Two", Btn.play_double_player, 140, 420, loading);
		MenuBtn("Back", Btn.Back, 20, 80, loading);
	}

	// The game; "GamePlay 1" is the same game with the football beside it.
	static void GamePlay(bool football)
	{
		MainCamera(new Vector3(2.483471f, 35.48146f, -24.60332f), 40);
		// Find returns the object that MainCamera just made, so the music and animation join its
		// camera.
		var camera = GameObject.Find("Main Camera");
		camera.AddComponent<AudioSource>().clip = Clip("game_music");
		Animated(camera, "camera_movement");
		var gui = Obj("GUI");
		var menu = gui.AddComponent<GUI_GamePlay>();
		menu.bgTexture = Tex("background");
		// The GUI object's own AudioSource is the one handed to its script as the button sound.
		menu.buttonSound = gui.AddComponent<AudioSource>();
		menu.buttonSound.clip = Clip("button");

		var ball = Box("bowlingBall", new Vector3(0.1837782f, 7.914799f, 14.86812f), new Vector3(1.5f, 1.5f, 1.5f));
		ball.tag = "basketball_1";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<AudioSource>();
		ball.AddComponent<Renderer>().material = new Material { name = "ball" };
		ball.AddComponent<ch_ball>().mat = new[] { new Material { name = "ball0" }, new Material { name = "ball1" }, new Material { name = "ball2" } };
		ball.AddComponent<RoomColider>().collsionsound = Clip("wall");
		var thrower = Obj("thrower");
		thrower.transform.position = ball.transform.position;
		var throwing = thrower.AddComponent<throwAllBall>();
		throwing.power = 50;
		throwing.speed = 15;
		// The ball's box spans z 14.1 to 15.6, nearer the camera than this plane at z 18.0 to
		// 18.2, so a ray through the ball hits the ball and a ray elsewhere hits the plane.
		Box("TouchPlane", new Vector3(0, 30, 18.1f), new Vector3(100, 100, 0.2f));
		var basket = Box("basket", new Vector3(0.1837782f, 22, 30), new Vector3(4, 4, 2));
		// The basket is a trigger, so a ball that reaches it gets OnTriggerEnter instead of
		// OnCollisionEnter.
		basket.GetComponent<Collider>().isTrigger = true;
		basket.AddComponent<AudioSource>();
		var score = basket.AddComponent<CountScore>();
		score.scoreSound = Clip("score");
		score.comboSound = Clip("combo");
		var room = Box("room", new Vector3(0, 30, 45), new Vector3(100, 100, 1));
		room.tag = "Room";
		room.AddComponent<Renderer>().material = new Material { name = "room" };
		room.AddComponent<ch_envirnment>().tex = Texs("envirnment0", "envirnment1", "envirnment2");
		Obj("Cube");
		Obj("AdvertisementManager").AddComponent<AdvertisementManager>();
		Obj("StartApp").AddComponent<StartApp>();

		// TimeController lives on the camera and gets the GUI object as its game-over window, plus
		// the basket and the room.
		var time = camera.AddComponent<TimeController>();
		time.clockSound = Clip("clock");
		time.looseSound = Clip("loose");
		time.passSound = Clip("pass");
		time.gameover_guiwindow = gui;
		time.basketObject = basket;
		time.room = room;

		// The pause window starts inactive; pause sits outside it while resume, main menu and next
		// round sit inside, and all four get it as their window.
		var window = Obj("pause_window", null, false);
		PauseButton("pause", GameButton.Pause, 410, 730, null, window);
		PauseButton("resume", GameButton.Resume, 140, 500, window, window);
		PauseButton("mainmenu", GameButton.Mainmenu, 140, 420, window, window);
		PauseButton("next_round", GameButton.Next_round, 140, 340, window, window);
		foreach (var type in new[] { "replay", "quit" })
		{
			// Replay is at x 10 and quit at x 80, both at y 730, and each gets the GUI object as
			// its active window.
			var b = Button<gamePlayBtns>(type, type == "replay" ? 10 : 80, 730, 60, 60);
			b.btn_type = type;
			b.BtnGuiTexture = b.GetComponent<GUITexture>();
			b.normalBtnImage = Tex(type + "_normal");
			b.SelecterBtnImage = Tex(type + "_hover");
			b.ActiveWindow = gui;
			b.BtnSound = Clip("click");
		}
		Loading(true);

		if (football)
		{
			// The second ball sits at x 12, level with the first one, and the goal at x 12 is a
			// trigger like the basket.
			var ball2 = Box("Basketball_2", new Vector3(12, 7.914799f, 14.86812f), new Vector3(1.5f, 1.5f, 1.5f));
			ball2.tag = "football";
			ball2.AddComponent<Rigidbody>();
			var kicker = Obj("kicker");
			kicker.transform.position = ball2.transform.position;
			var kick = kicker.AddComponent<throwball>();
			kick.power = 50;
			// The kicker starts at the football's position and is handed that ball directly.
			kick.basketballObject = ball2;
			kicker.AddComponent<touchonfootball>();
			var goal = Box("goal", new Vector3(12, 33, 38.9f), new Vector3(10, 20, 2));
			goal.GetComponent<Collider>().isTrigger = true;
			goal.AddComponent<FootballTrigger>();
		}
	}

	static void PauseButton(string name, GameButton type, float x, float y, GameObject parent, GameObject window)
	{
		// Each pause button is 60 by 60, with a normal and a hover texture named after it.
		var p = Button<Pause>(name, x, y, 60, 60, parent);
		p.btnsType = type;
		p.btn_gui = p.GetComponent<GUITexture>();
		p.btn_nrml_txture = Tex(name + "_normal");
		p.btn_slctr_txture = Tex(name + "_hover");
		p.click_btnsSound = Clip("click");
		p.pause_window = window;
	}
}
