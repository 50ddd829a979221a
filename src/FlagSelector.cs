/*
 * Lets the player and the opponent each step through a row of flags with up and down buttons,
 * skipping the index the other side holds, and saves both picks in PlayerPrefs. Each button is an
 * instance of this script with its own BtnType, but the two flag indices are static, so all
 * instances share them. A click runs action_up, which changes an index, stores it, starts the
 * "out" animation and sets the state to Up. Update then waits for that animation to end, swaps the
 * texture, plays the "in" animation, and returns the state to Default once "in" finishes.
 */
using System;
using UnityEngine;

[Serializable]
public class FlagSelector : MonoBehaviour
{
	/// <summary>
	/// Chooses which of the four actions in action_up this instance performs.
	/// </summary>
	public click_state BtnType = click_state.PlayerUp;

	public GUITexture pup_guitexture;

	public GUITexture pdown_guitexture;

	public GUITexture playerflages_guitexture;

	public GUITexture oppontflages_guitexture;

	public Texture2D[] flages_texture2d;

	public AudioClip click_BtnSound;

	public AudioClip swipeSound;

	public GameObject loading;

	public GameObject gameobject;

	/// <summary>
	/// Per-instance animation phase for the player flag: Default is idle, Up waits for "player_out"
	/// to end, and down waits for "player_in" to end. Clicks are ignored unless the phase is
	/// Default.
	/// </summary>
	public click_state_player state_player = click_state_player.Default;

	public click_state_oppont state_oppont = click_state_oppont.Default;

	[NonSerialized]
	public static int p_flage_no;

	[NonSerialized]
	public static int op_flage_no;

	public virtual void btn_sound()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audio.PlayOneShot(click_BtnSound);
		}
	}

	public virtual void swipe_sound()
	{
		// Only PlayerUp instances play the swipe, so the other button instances that share this
		// script stay silent at Start.
		if (BtnType == click_state.PlayerUp && PlayerPrefs.GetInt("sound") == 1)
		{
			audio.PlayOneShot(swipeSound);
		}
	}

	public virtual void Start()
	{
		swipe_sound();
		p_flage_no = 0;
		// On the first run, the two sides are seeded with different flags, 0 and 1, so the skip
		// rules in action_up start from a valid pair.
		if (!PlayerPrefs.HasKey("playerteam"))
		{
			PlayerPrefs.SetInt("playerteam", 0);
			PlayerPrefs.SetInt("oppentsteam", 1);
		}
		p_flage_no = PlayerPrefs.GetInt("playerteam");
		op_flage_no = PlayerPrefs.GetInt("oppentsteam");
		// The saved indices are used directly as array positions, so flages_texture2d must hold at
		// least as many entries as the largest saved index plus one.
		playerflages_guitexture.texture = flages_texture2d[p_flage_no];
		oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
	}

	public virtual void Update()
	{
		if (state_player == click_state_player.Up)
		{
			// The new texture is applied only after the out animation ends, which hides the swap
			// while the flag is off screen.
			if (!GameObject.Find("selectionmenu/player").animation.IsPlaying("player_out"))
			{
				playerflages_guitexture.texture = flages_texture2d[p_flage_no];
				GameObject.Find("selectionmenu/player").animation.Play("player_in");
				state_player = click_state_player.down;
			}
		}
		else if (state_player == click_state_player.down && !GameObject.Find("selectionmenu/player").animation.IsPlaying("player_in"))
		{
			state_player = click_state_player.Default;
		}
		// When the opponent side is idle, this returns early and skips all opponent animation
		// checks.
		if (state_oppont == click_state_oppont.Default)
		{
			return;
		}
		if (state_oppont == click_state_oppont.Up)
		{
			if (!GameObject.Find("selectionmenu/opponent").animation.IsPlaying("opponent_out"))
			{
				oppontflages_guitexture.texture = flages_texture2d[op_flage_no];
				GameObject.Find("selectionmenu/opponent").animation.Play("opponent_in");
				state_oppont = click_state_oppont.down;
			}
		}
		else if (state_oppont == click_state_oppont.down && !GameObject.Find("selectionmenu/opponent").animation.IsPlaying("opponent_in"))
		{
			state_oppont = click_state_oppont.Default;
		}
	}

	public virtual void OnMouseEnter()
	{
		btn_sound();
	}

	public virtual void OnMouseExit()
	{
	}

	public virtual void OnMouseUp()
	{
		action_up();
	}

	public virtual void action_up()
	{
		if (BtnType == click_state.PlayerUp)
		{
			Debug.Log("up");
			if (state_player == click_state_player.Default)
			{
				// If the next flag belongs to the opponent, this jumps two places instead. For
				// example, with player 2 and opponent 3 it goes to 4. With player 4 and opponent
				// 5, p_flage_no < 4 fails, so nothing changes.
				if (op_flage_no != p_flage_no + 1)
				{
					// This bound caps the index at 5 after the increment.
					if (p_flage_no < 5)
					{
						p_flage_no++;
						state_player = click_state_player.Up;
						PlayerPrefs.SetInt("playerteam", p_flage_no);
						// Only the upward branches notify the object named "flag". The downward
						// branches send nothing.
						GameObject.Find("flag").SendMessage("resetflage");
						GameObject.Find("selectionmenu/player").animation.Play("player_out");
					}
				}
				else if (p_flage_no < 4)
				{
					p_flage_no += 2;
					PlayerPrefs.SetInt("playerteam", p_flage_no);
					state_player = click_state_player.Up;
					GameObject.Find("flag").SendMessage("resetflage");
					GameObject.Find("selectionmenu/player").animation.Play("player_out");
				}
			}
		}
		else if (BtnType == click_state.p_down)
		{
			if (state_player == click_state_player.Default)
			{
				// This is the downward mirror of the skip rule. With player 3 and opponent 2 it
				// goes to 1. With player 1 and opponent 0 it stays put because 1 < p_flage_no
				// fails.
				if (op_flage_no != p_flage_no - 1)
				{
					if (0 < p_flage_no)
					{
						p_flage_no--;
						state_player = click_state_player.Up;
						PlayerPrefs.SetInt("playerteam", p_flage_no);
						GameObject.Find("selectionmenu/player").animation.Play("player_out");
					}
				}
				else if (1 < p_flage_no)
				{
					p_flage_no -= 2;
					state_player = click_state_player.Up;
					PlayerPrefs.SetInt("playerteam", p_flage_no);
					GameObject.Find("selectionmenu/player").animation.Play("player_out");
				}
			}
		}
		else if (BtnType == click_state.OpponentUp)
		{
			Debug.Log("up");
			if (state_oppont == click_state_oppont.Default)
			{
				if (p_flage_no != op_flage_no + 1)
				{
					if (op_flage_no < 5)
					{
						op_flage_no++;
						state_oppont = click_state_oppont.Up;
						PlayerPrefs.SetInt("oppentsteam", op_flage_no);
						GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
					}
				}
				else if (op_flage_no < 4)
				{
					op_flage_no += 2;
					PlayerPrefs.SetInt("oppentsteam", op_flage_no);
					state_oppont = click_state_oppont.Up;
					GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
				}
			}
		}
		else if (BtnType == click_state.op_down && state_oppont == click_state_oppont.Default)
		{
			if (p_flage_no != op_flage_no - 1)
			{
				if (0 < op_flage_no)
				{
					op_flage_no--;
					state_oppont = click_state_oppont.Up;
					PlayerPrefs.SetInt("oppentsteam", op_flage_no);
					GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
				}
			}
			else if (1 < op_flage_no)
			{
				op_flage_no -= 2;
				state_oppont = click_state_oppont.Up;
				PlayerPrefs.SetInt("oppentsteam", op_flage_no);
				GameObject.Find("selectionmenu/opponent").animation.Play("opponent_out");
			}
		}
	}

	/// <summary>
	/// Returns true only for the Android and iPhone player platforms.
	/// </summary>
	public virtual bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
}
