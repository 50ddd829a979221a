/*
 * Runs a Next or Back arrow that cycles the environment shown in gui_scene and saves the choice
 * under "evirnment". The static level_no is shared by both arrows, so they step the same value.
 * Touch input is handled in Update, and mouse input through OnMouseUp, which is skipped on mobile
 * so that only the touch path calls action_up there.
 */
using System;
using UnityEngine;

[Serializable]
public class arrow : MonoBehaviour
{
	public Arrows ArrowsType = Arrows.Next;

	public GUITexture gui_arrow;

	/// <summary>
	/// Holds two entries: index 0 is the normal look and index 1 is the pressed or hover look.
	/// </summary>
	public Texture2D[] level_tex2d;

	public AudioClip click_ArrowsSound;

	public GUITexture gui_scene;

	public Texture2D[] tex_scene;

	[NonSerialized]
	public static int level_no;

	public GameObject next_arrow;

	public GameObject back_arrow;

	public virtual void Start()
	{
		level_no = PlayerPrefs.GetInt("evirnment");
		gui_scene.texture = tex_scene[level_no];
	}

	public virtual void btn_sound()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audio.PlayOneShot(click_ArrowsSound);
		}
	}

	public virtual void Update()
	{
		if (0 >= Input.touchCount)
		{
			return;
		}
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began && gui_arrow.HitTest(touch.position))
			{
				btn_sound();
				gui_arrow.texture = level_tex2d[1];
			}
			// Any ended touch restores the normal texture, but action_up runs only when the touch
			// ends over this arrow.
			if (touch.phase == TouchPhase.Ended)
			{
				if (gui_arrow.HitTest(touch.position))
				{
					action_up();
				}
				gui_arrow.texture = level_tex2d[0];
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		gui_arrow.texture = level_tex2d[1];
	}

	public virtual void OnMouseExit()
	{
		gui_arrow.texture = level_tex2d[0];
	}

	public virtual void OnMouseUp()
	{
		if (!IsMobile())
		{
			action_up();
		}
	}

	public virtual void action_up()
	{
		if (ArrowsType == Arrows.Next)
		{
			// Clamps the index to the last scene. With three scene textures, the index stops at 2.
			if (level_no < tex_scene.Length - 1)
			{
				level_no++;
			}
		}
		else if (ArrowsType == Arrows.Back && 0 < level_no)
		{
			level_no--;
		}
		gui_scene.texture = tex_scene[level_no];
		// The index is saved after every click, even when it was already at a limit.
		PlayerPrefs.SetInt("evirnment", level_no);
	}

	public virtual bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}
}
