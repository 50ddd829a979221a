/*
 * Toggles the sound setting, stored as the PlayerPrefs int "sound" (1 on, 0 off), and shows the
 * matching speaker texture. Start turns sound on the first time it runs; each click flips the
 * value, swaps the texture and sends set_music to the object named Music.
 */
using UnityEngine;

[System.Serializable]
public class speaker : MonoBehaviour {
	public GUITexture guitexture;
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	public virtual void Start () 
    {
            // A missing key means a first run, so sound defaults to on and Music is told at once.
            if (PlayerPrefs.HasKey("sound") == false)
            {
                PlayerPrefs.SetInt("sound",1);
                    GameObject.Find("Music").SendMessage("set_music");
               }

            if (PlayerPrefs.GetInt("sound") == 1)
            {
                // Texture 0 shows sound on, texture 1 sound off.
                guitexture.texture = level_tex2d[0];
                Debug.Log("soundonn");
            }
            else
            {
                guitexture.texture = level_tex2d[1];
                Debug.Log("soundoff");
            }
	}
    /// <summary>
    /// Plays or stops this object's AudioSource to match the stored setting.
    /// </summary>
    public virtual void Bg_MusicPlay()
    {
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                GetComponent<AudioSource>().Play();
            }
            else
            {
                GetComponent<AudioSource>().Stop();
            }

    }
	public virtual void OnMouseUp()
    {
            // Clicks are ignored while menubtns reports a child window open.
            if (!menubtns.is_child_window_show)
            {
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    guitexture.texture = level_tex2d[1];
                    // The preference is written before set_music is sent, so it already holds the
                    // new value; the click sound plays only when turning sound on.
                    PlayerPrefs.SetInt("sound", 0);
                    GameObject.Find("Music").SendMessage("set_music");
                    GetComponent<AudioSource>().Stop();
                }
                else
                {
                    guitexture.texture = level_tex2d[0];
                    PlayerPrefs.SetInt("sound", 1);
                    GetComponent<AudioSource>().PlayOneShot(click_BtnSound);
                    GameObject.Find("Music").SendMessage("set_music");
                }
            }
    }
	public virtual void Main () {
	}
}
