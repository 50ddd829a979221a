/*
 * Serves many menu buttons from one script, with BtnType deciding what action_up does: load a
 * scene, open a child window, or set play mode and banner flags. The two statics are shared by all
 * buttons. is_child_window_show blocks hover highlighting on desktop while a child window is open,
 * and Start clears it on each scene load. Touches only change the button texture and play the
 * click sound; the action itself runs from OnMouseUp.
 */
using System;
using UnityEngine;

[Serializable]
public class menubtns : MonoBehaviour
{
	public Btn BtnType = Btn.Play;

	public GUITexture level_guitexture;

	public Texture2D[] level_tex2d;

	public AudioClip click_BtnSound;

	public AudioClip swipeSound;

	public GameObject gameobject;

	[NonSerialized]
	public static bool backmenu;

	[NonSerialized]
	public static bool is_child_window_show;

	public virtual void Start()
	{
		// The banner flag is 1 in menus. The single and double player branches set it to 0 just
		// before loading gameplay.
		PlayerPrefs.SetInt("banner", 1);
		is_child_window_show = false;
	}

	public virtual void btn_sound()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audio.PlayOneShot(click_BtnSound);
		}
		Debug.Log("PlayerPrefs.GetInt(Speaker)   = " + PlayerPrefs.GetInt("Speaker"));
	}

	public virtual void Update()
	{
		// From any scene that uses these buttons, Escape loads MAIN_menu.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("MAIN_menu");
		}
		if (0 < Input.touchCount)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && level_guitexture.HitTest(touch.position))
				{
					btn_sound();
					level_guitexture.texture = level_tex2d[1];
				}
				if (touch.phase == TouchPhase.Ended)
				{
					level_guitexture.texture = level_tex2d[0];
				}
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		// While a child window is open, hovering leaves the texture unchanged.
		if (!is_child_window_show && !IsMobile())
		{
			level_guitexture.texture = level_tex2d[1];
		}
	}

	public virtual void OnMouseExit()
	{
		if (!is_child_window_show && !IsMobile())
		{
			level_guitexture.texture = level_tex2d[0];
		}
	}

	public virtual void OnMouseUp()
	{
		action_up();
	}

	public virtual void action_up()
	{
		if (BtnType == Btn.Play)
		{
			PlayerPrefs.SetInt("backmenu", 0);
			gameobject.active = true;
			Application.LoadLevel("Select_scene");
		}
		else if (BtnType == Btn.SelectLevel)
		{
			// Sets only the flag. Unlike Score and Credit, it does not activate gameobject.
			is_child_window_show = true;
		}
		else if (BtnType == Btn.Score)
		{
			gameobject.active = true;
			is_child_window_show = true;
			Debug.Log("Score");
		}
		else if (BtnType == Btn.Credit)
		{
			gameobject.active = true;
			is_child_window_show = true;
			Debug.Log("credit");
		}
		else if (BtnType == Btn.MoreGames)
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		else if (BtnType != Btn.RateUs)
		{
			if (BtnType == Btn.play_sinple_player)
			{
				PlayerPrefs.SetInt("banner", 0);
				gameobject.active = true;
				// The mode is stored in a static on set_socre before the load, so the gameplay
				// scene can read it.
				set_socre.play_status = Status.Single_player;
				Application.LoadLevel("GamePlay 1");
			}
			else if (BtnType == Btn.play_double_player)
			{
				PlayerPrefs.SetInt("banner", 0);
				gameobject.active = true;
				set_socre.play_status = Status.Double_player;
				Application.LoadLevel("GamePlay 1");
			}
			else if (BtnType == Btn.select_gamemode)
			{
				backmenu = true;
				// The static and the saved PlayerPrefs copy are both set, while Play resets only
				// the saved copy to 0.
				PlayerPrefs.SetInt("backmenu", 1);
				gameobject.active = true;
				Application.LoadLevel("Select_player_mode");
			}
			else if (BtnType == Btn.Back)
			{
				gameobject.active = true;
				Application.LoadLevel("MAIN_menu");
			}
		}
	}

	public virtual bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
}
