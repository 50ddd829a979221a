/// <summary>
/// Draws full-screen immediate-mode menus chosen by the static whichShowMenu: 1 is the pause menu,
/// 2 is game over with name entry, 3 is the stage-start card and 4 is stage complete; any other
/// value draws nothing. While OnGUI runs it holds TimeController.gameRunning false, and ResumeGame
/// is the way back: it clears active, zeroes whichShowMenu and sets gameRunning true. Buttons play
/// btn_Sound first, then resume the game or load scene 0 or 1. On game over they also store the
/// typed name and score through submitScore into a high-score list kept in PlayerPrefs.
/// </summary>
[System.Serializable]
public class GUI_GamePlay : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture bgTexture;
	public UnityEngine.GUISkin mainSkin;
	public UnityEngine.GUISkin mainSkinSmall;
	/// <summary>
	/// Name shown in the game-over text field and passed to submitScore; it keeps its edits between
	/// OnGUI calls because the field is assigned back each frame.
	/// </summary>
	internal System.String playerName;
	public UnityEngine.AudioSource buttonSound;

	public GUI_GamePlay()
	{
		playerName = "Player";
	}

	public virtual void Start()
	{
		// Each time this component starts, it opens on the stage-start card.
		whichShowMenu = 3;
	}

	/// <summary>
	/// Logs and plays only when the sound preference is 1; buttonSound must be assigned or the call
	/// throws.
	/// </summary>
	public virtual void btn_Sound()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			buttonSound.Play();
			UnityEngine.Debug.Log("btn_Sound ");
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Forced false on every OnGUI pass, so gameplay stays halted for as long as this component
		// keeps drawing.
		TimeController.gameRunning = false;
		// Picks the smaller skin on screens shorter than 700 pixels, e.g. 480x640 uses
		// mainSkinSmall and 720x1280 uses mainSkin.
		if (UnityEngine.Screen.height < 700)
		{
			UnityEngine.GUI.skin = mainSkinSmall;
		}
		else
		{
			UnityEngine.GUI.skin = mainSkin;
		}
		if (whichShowMenu == 1)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bgTexture, (UnityEngine.ScaleMode.StretchToFill), true, 10f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(10, (((UnityEngine.Screen.height / 8) + 10)), (UnityEngine.Screen.width - (UnityEngine.Screen.width / 15)), (UnityEngine.Screen.height / 10)), "Pause");
			// The group is a square of side width-20, centred vertically. Button rows inside it
			// sit at multiples of width/5 with integer division, e.g. at width 480 the group
			// starts at y=(800-480)/2+10=170 on an 800-high screen, and the rows fall at 96, 192
			// and 288, each 96 high and 320 wide.
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(10, (((((UnityEngine.Screen.height - UnityEngine.Screen.width) / 2)) + 10)), (UnityEngine.Screen.width - 20), (UnityEngine.Screen.width - 20)));
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), ((UnityEngine.Screen.width / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("resume")))
			{
				btn_Sound();
				ResumeGame();
			}
			// Retry resumes before loading so gameRunning is true again, and it needs a GameObject
			// named StartApp in the scene for the message to be sent.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), (((2 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("retry")))
			{
				btn_Sound();
				ResumeGame();
				UnityEngine.GameObject.Find("StartApp").SendMessage("Start_sTartaps");
				UnityEngine.Application.LoadLevel(1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), (((3 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("mainmenu")))
			{
				btn_Sound();
				ResumeGame();
				UnityEngine.Application.LoadLevel(0);
			}
			// The toggle writes the new preference before messaging the Main Camera, so
			// Bg_MusicPlay sees the updated value; only switching on plays a click, because
			// btn_Sound runs after the flag is set to 1.
			if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect((((UnityEngine.Screen.width / 8) - 5)), (((4 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 8), (UnityEngine.Screen.width / 8)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("soundOn")))
				{
					UnityEngine.PlayerPrefs.SetInt("sound", 0);
					UnityEngine.GameObject.Find("Main Camera").SendMessage("Bg_MusicPlay");
				}
			}
			else
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect((((UnityEngine.Screen.width / 8) - 5)), (((4 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 8), (UnityEngine.Screen.width / 8)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("soundOff")))
				{
					UnityEngine.PlayerPrefs.SetInt("sound", 1);
					UnityEngine.GameObject.Find("Main Camera").SendMessage("Bg_MusicPlay");
					btn_Sound();
				}
			}
			UnityEngine.GUI.EndGroup();
		}
		else if (whichShowMenu == 2)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bgTexture, (UnityEngine.ScaleMode.StretchToFill), true, 10f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(10, (((UnityEngine.Screen.height / 8) + 10)), (UnityEngine.Screen.width - (UnityEngine.Screen.width / 15)), (UnityEngine.Screen.height / 10)), "Game Over");
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, (((((UnityEngine.Screen.height / 8) + (UnityEngine.Screen.height / 10)) + 10))), UnityEngine.Screen.width, (UnityEngine.Screen.height / 10)), ("Score      " + TimeController.curScore));
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(10, (((((UnityEngine.Screen.height - UnityEngine.Screen.width) / 2)) + 10)), (UnityEngine.Screen.width - 20), (UnityEngine.Screen.width - 20)));
			// The text field caps input at 10 characters.
			playerName = UnityEngine.GUI.TextField(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 10), ((UnityEngine.Screen.width / 5) + 10), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.height / 10)), playerName, 10);
			UnityEngine.Debug.Log("playerName " + playerName);
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), (((2 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("retry")))
			{
				btn_Sound();
				// The score is saved before the level loads, since LoadLevel tears down this
				// scene's objects.
				submitScore(playerName, TimeController.curScore);
				UnityEngine.Application.LoadLevel(1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), (((3 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("mainmenu")))
			{
				btn_Sound();
				submitScore(playerName, TimeController.curScore);
				UnityEngine.Application.LoadLevel(0);
			}
			UnityEngine.GUI.EndGroup();
		}
		else if (whichShowMenu == 3)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bgTexture, (UnityEngine.ScaleMode.StretchToFill), true, 10f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(10, (((UnityEngine.Screen.height / 8) + 10)), (UnityEngine.Screen.width - (UnityEngine.Screen.width / 15)), (UnityEngine.Screen.height / 10)), "Stage : 1");
			// Shows the target for the current stage taken from TimeController.targetScore.
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, (((((UnityEngine.Screen.height / 8) + (UnityEngine.Screen.height / 5)) + 10))), UnityEngine.Screen.width, (UnityEngine.Screen.height / 10)), ("Target           " + TimeController.targetScore(TimeController.curStage)));
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(10, (((((UnityEngine.Screen.height - UnityEngine.Screen.width) / 2)) + 10)), (UnityEngine.Screen.width - 20), (UnityEngine.Screen.width - 20)));
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), (((2 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("resume")))
			{
				btn_Sound();
				ResumeGame();
			}
			UnityEngine.GUI.EndGroup();
		}
		else if (whichShowMenu == 4)
		{
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), bgTexture, (UnityEngine.ScaleMode.StretchToFill), true, 10f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(10, (((UnityEngine.Screen.height / 8) + 10)), (UnityEngine.Screen.width - (UnityEngine.Screen.width / 15)), (UnityEngine.Screen.height / 10)), (("Stage : " + TimeController.curStage) + "\nComplete "));
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, (((((UnityEngine.Screen.height / 8) + (UnityEngine.Screen.height / 10)) + 10))), UnityEngine.Screen.width, (UnityEngine.Screen.height / 10)), ("Score           " + TimeController.curScore));
			// Previews the next stage's target by passing curStage+1.
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, (((((UnityEngine.Screen.height / 8) + (UnityEngine.Screen.height / 5)) + 10))), UnityEngine.Screen.width, (UnityEngine.Screen.height / 10)), ("Next Target     " + TimeController.targetScore((TimeController.curStage + 1))));
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(10, (((((UnityEngine.Screen.height - UnityEngine.Screen.width) / 2)) + 10)), (UnityEngine.Screen.width - 20), (UnityEngine.Screen.width - 20)));
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(((UnityEngine.Screen.width / 8) + 5), (((2 * UnityEngine.Screen.width) / 5)), (UnityEngine.Screen.width / 1.5f), (UnityEngine.Screen.width / 5)), System.String.Empty, UnityEngine.GUI.skin.GetStyle("resume")))
			{
				// The stage advances before its time limit is set, e.g. curStage 2 becomes 3 and
				// gameTime becomes AllowedTime(3)=40.
				TimeController.curStage += 1;
				TimeController.gameTime = AllowedTime(TimeController.curStage);
				btn_Sound();
				ResumeGame();
			}
			UnityEngine.GUI.EndGroup();
		}
	}

	/// <summary>
	/// Static menu selector shared with other scripts; 0 or any value outside 1 to 4 draws nothing.
	/// </summary>
	[System.NonSerialized]
	internal static System.Int32 whichShowMenu;
	/// <summary>
	/// Clearing active stops OnGUI from running again; if it kept running, the next pass would
	/// reset gameRunning to false.
	/// </summary>
	public virtual void ResumeGame()
	{
		this.active = false;
		whichShowMenu = 0;
		TimeController.gameRunning = true;
	}

	/// <summary>
	/// Gives the time limit per stage: 60, 50, 40 and 30 for stages 1 to 4, 20 for stage 5 and
	/// above, and 0 for stage 0 or negative values.
	/// </summary>
	public virtual System.Int32 AllowedTime(System.Int32 curStage)
	{
		if (curStage == 1)
		{
			return 60;
		}
		else if (curStage == 2)
		{
			return 50;
		}
		else if (curStage == 3)
		{
			return 40;
		}
		else if (curStage == 4)
		{
			return 30;
		}
		else if (curStage >= 5)
		{
			return 20;
		}
		return 0;
	}

	public virtual void submitScore(System.String playerName, System.Int32 playerScore)
	{
		// The list is stored as rows of name|score separated by newlines; with no saved key it
		// defaults to five Player|0 rows.
		var existingScore = UnityEngine.PlayerPrefs.GetString("score", "Player|0\nPlayer|0\nPlayer|0\nPlayer|0\nPlayer|0\n");
		var submitScore = System.String.Empty;
		var i = 0;
		var scorePosted = true;
		// The trailing newline yields an empty last element, which the col.Length check skips.
		var row = existingScore.Split('\n');
		UnityEngine.Debug.Log("gameplay " + row.Length);
		for (i = 0; i < row.Length; i ++)
		{
			var col = row[i].Split('|');
			if (col.Length > 1)
			{
				UnityEngine.Debug.Log(col[0] + " " + col[1]);
				// The new score goes in before the first row whose score is at or below it, so
				// ties rank the newer entry higher, and it is inserted only once, while
				// scorePosted is still true.
				if (UnityScript.Lang.UnityBuiltins.parseFloat(col[1]) <= playerScore && scorePosted != false)
				{
					submitScore = submitScore + playerName + "|" + playerScore + "\n";
					scorePosted = false;
				}
				else if (scorePosted)
				{
					submitScore = submitScore + row[i] + "\n";
				}
				else
				{
					// Once inserted, each later slot takes the previous row, shifting the list
					// down and dropping its last entry; e.g. scores 50,30,10 with a new 40 become
					// 50,40,30.
					submitScore = submitScore + row[i - 1] + "\n";
				}
			}
		}
		// The list keeps its row count; a score below every row leaves it unchanged.
		UnityEngine.PlayerPrefs.SetString("score", submitScore);
	}

}
