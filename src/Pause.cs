/// <summary>
/// Drives one on-screen button whose action is set by btnsType, plus pausing with Escape. Pausing
/// sets Time.timeScale to 0, shows pause_window and sets two PlayerPrefs flags; resuming restores
/// timeScale 1 and hides the window. Touch input swaps the button texture and fires action_up on
/// release over the button. Mouse callbacks do the same only off Android and iPhone.
/// </summary>
[System.Serializable]
public class Pause : UnityEngine.MonoBehaviour
{
	public GameButton btnsType;
	public UnityEngine.GUITexture btn_gui;
	public System.Boolean pausepressed;
	public UnityEngine.Texture2D btn_nrml_txture;
	public UnityEngine.Texture2D btn_slctr_txture;
	public UnityEngine.AudioClip click_btnsSound;
	public UnityEngine.GameObject pause_window;

	public Pause()
	{
		btnsType = GameButton.Mainmenu;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Escape toggles between paused and running, whatever btnsType is set to.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			if (!pausepressed)
			{
				UnityEngine.PlayerPrefs.SetInt("banner", 1);
				UnityEngine.PlayerPrefs.SetInt("heyzap", 1);
				pausepressed = true;
				UnityEngine.Time.timeScale = 0;
				pause_window.active = true;
			}
			else if (pausepressed)
			{
				UnityEngine.PlayerPrefs.SetInt("banner", 0);
				pausepressed = false;
				UnityEngine.Time.timeScale = 1;
				pause_window.active = false;
			}
		}
		if (UnityEngine.Input.touchCount > 0)
		{
			foreach (var touch in UnityEngine.Input.touches)
			{
				if (touch.phase == UnityEngine.TouchPhase.Began)
				{
					if(btn_gui.HitTest(touch.position))
						btn_gui.texture = btn_slctr_txture;
				}
				else if (touch.phase == UnityEngine.TouchPhase.Ended)
				{
					// Release over the button triggers the action, and any ended touch restores
					// the normal texture.
					if(btn_gui.HitTest(touch.position)){
						action_up();
					}
					btn_gui.texture = btn_nrml_txture;
				}
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		// The hover sound plays on every platform; only the texture swap is desktop-only.
		btn_sound();
		if (IsMobile() == false)
		{
			btn_gui.texture = btn_slctr_txture;
		}
	}

	public virtual void OnMouseExit()
	{
		if (IsMobile() == false)
		{
			btn_gui.texture = btn_nrml_txture;
		}
	}

	public virtual void OnMouseUp()
	{
		if (IsMobile() == false)
		{
			action_up();
		}
	}

	/// <summary>
	/// Every branch that leaves the pause state or loads a scene sets timeScale back to 1, because
	/// the value is global and would otherwise carry a frozen clock into the loaded scene.
	/// </summary>
	public virtual void action_up()
	{
		switch (btnsType)
		{
			case GameButton.Mainmenu:
			{
					pausepressed = false;
					UnityEngine.Time.timeScale = 1;
					UnityEngine.Application.LoadLevel("MAIN_menu");
					break;
			}
			case GameButton.Next_round:
			{
					pausepressed = false;
					UnityEngine.PlayerPrefs.SetInt("banner", 0);
					UnityEngine.Time.timeScale = 1;
					UnityEngine.Application.LoadLevel("GamePlay 1");
					break;
			}
			case GameButton.Pause:
			{
					UnityEngine.PlayerPrefs.SetInt("banner", 1);
					UnityEngine.PlayerPrefs.SetInt("heyzap", 1);
					pausepressed = true;
					UnityEngine.Time.timeScale = 0;
					pause_window.active = true;
					break;
			}
			case GameButton.Resume:
			{
					UnityEngine.PlayerPrefs.SetInt("banner", 0);
					pausepressed = false;
					UnityEngine.Time.timeScale = 1;
					pause_window.active = false;
					break;
			}
			default:
			{
				break;
			}
		}
	}

	public virtual void delaybanner()
	{
		UnityEngine.PlayerPrefs.SetInt("banner", 1);
	}

	public virtual void btn_sound()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio.PlayOneShot(click_btnsSound);
		}
	}

	/// <summary>
	/// Treats only Android and iPhone players as mobile; all other platforms use the mouse
	/// callbacks.
	/// </summary>
	public virtual System.Boolean IsMobile()
	{
		return UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer;
	}

	public System.Collections.IEnumerator reset()
	{
		yield return new UnityEngine.WaitForSeconds(0.2f);
	}
}
