/*
 * Plays or stops this object's AudioSource based on the saved "sound" setting. Start always stops
 * the audio first and then applies the setting.
 */
using System;
using UnityEngine;

[Serializable]
public class musicplay : MonoBehaviour
{
	public virtual void Start()
	{
		audio.Stop();
		music_on();
	}

	public virtual void music_on()
	{
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			audio.Play();
		}
		else
		{
			audio.Stop();
		}
	}

	public virtual void music_off()
	{
		// This only stops playback. It never starts it.
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			audio.Stop();
		}
	}
}
