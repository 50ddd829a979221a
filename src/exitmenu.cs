/*
 * Shows a quit dialog toggled by the Escape key. Update flips Quit and hides or shows gameobject,
 * and OnGUI draws the dialog while Quit is true. Yes closes the application, and No restores the
 * hidden object.
 */
using System;
using UnityEngine;

[Serializable]
public class exitmenu : MonoBehaviour
{
	public bool Quit;

	public Texture quitmenu;

	public Texture background;

	public GUIStyle yes;

	public GUIStyle NoStyle;

	public GameObject gameobject;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (!Quit)
			{
				Quit = true;
				// Hides gameobject while the dialog is open. Both Escape and the No button bring
				// it back.
				gameobject.active = false;
				return;
			}
			if (Quit == true)
			{
				Quit = false;
				gameobject.active = true;
				return;
			}
		}
	}

	public virtual void OnGUI()
	{
		if (Quit == true)
		{
			// The box is centred horizontally, with x at 0.1 of the width and a width of 0.8.
			// Vertically it starts at 0.27 of the screen height.
			GUI.DrawTexture(new Rect(Screen.width * 0.5f - Screen.width * 0.4f, Screen.height * 0.27f, Screen.width * 0.8f, Screen.height * 0.4f), quitmenu);
			// The Yes button sits at 0.28 of the width and 0.5 of the height. The No button below
			// sits at 0.55 of the width on the same row.
			if (GUI.Button(new Rect(Screen.width * 0.48f - Screen.width * 0.2f, Screen.height * 0.6f - Screen.height * 0.1f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, yes))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(Screen.width * 0.65f - Screen.width * 0.1f, Screen.height * 0.6f - Screen.height * 0.1f, Screen.width * 0.15f, Screen.height * 0.1f), string.Empty, NoStyle))
			{
				gameobject.active = true;
				Quit = false;
			}
		}
	}
}
