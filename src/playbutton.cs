/*
 * Drives a stage carousel. Next and Previous shift curntgameobject along x and track the chosen
 * stage in Gallery.currentLevel, limited to 1 through 3. Play saves that value under "level" and
 * loads GamePlay. Start resets the stage to 1 on every scene load.
 */
using System;
using UnityEngine;

[Serializable]
public class playbutton : MonoBehaviour
{
	public stageBtn BtnType = stageBtn.Play;

	public GUITexture level_guitexture;

	public Texture2D[] level_tex2d;

	public AudioClip click_BtnSound;

	public GameObject gameobject;

	public GameObject curntgameobject;

	public virtual void Start()
	{
		Gallery.currentLevel = 1;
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
		if (0 < Input.touchCount)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && level_guitexture.HitTest(touch.position))
				{
					btn_sound();
					// The action fires as soon as a touch begins over the button, not when it is
					// released.
					onActionUp();
					level_guitexture.texture = level_tex2d[1];
				}
				if (touch.phase == TouchPhase.Ended)
				{
					level_guitexture.texture = level_tex2d[0];
				}
			}
		}
	}

	public virtual void onActionUp()
	{
		if (BtnType == stageBtn.Play)
		{
			gameobject.active = true;
			PlayerPrefs.SetInt("level", Gallery.currentLevel);
			Application.LoadLevel("GamePlay");
			return;
		}
		Vector3 position;
		if (BtnType == stageBtn.next)
		{
			if (Gallery.currentLevel < 3)
			{
				position = curntgameobject.transform.position;
				// Next moves the strip one unit left. For example, at stage 1 it goes to stage 2
				// with x reduced by 1, and at stage 3 the click is ignored.
				position.x -= 1f;
				curntgameobject.transform.position = position;
				Gallery.currentLevel++;
			}
		}
		else if (BtnType == stageBtn.Previous && 1 < Gallery.currentLevel)
		{
			position = curntgameobject.transform.position;
			position.x += 1f;
			curntgameobject.transform.position = position;
			Gallery.currentLevel--;
		}
	}
}
