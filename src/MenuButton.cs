/*
 * Drives a GUITexture button that swaps between two textures on hover or touch, plays click sounds
 * when the PlayerPrefs int "sound" is 1, and one second after release either loads scene 1 or
 * hides a panel and resets the main-menu buttons. Touches are polled in Update, while OnMouseUp
 * starts the action only off Android and iPhone, so a tap is not handled twice. Both paths end in
 * action_up, which picks its work by BtnType.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuButton : MonoBehaviour {
	public ButtonAction BtnType=ButtonAction.Play;
	public GUITexture level_guitexture;
	/// <summary>
	/// Index 0 is the normal look and index 1 the highlighted look; both entries must exist or the
	/// swaps throw.
	/// </summary>
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	public AudioClip swipeSound;
	public GameObject loading;
	public GameObject gameobject;
	public virtual void Start () {
		swipe_sound();
		Debug.Log("presssesd");
	}
    public virtual void btn_sound()
    {
            if (PlayerPrefs.GetInt("sound") == 1)
           audio.PlayOneShot(click_BtnSound); 
    }
	public virtual void swipe_sound()
    {
            // Only a Play button plays the swipe sound, both at Start and when its action runs.
            if (BtnType == ButtonAction.Play)
            {
                if(PlayerPrefs.GetInt("sound") == 1)
                audio.PlayOneShot(swipeSound);
            }
    }
	public virtual void Update () {
	 
	 if(Input.touchCount>0)
	 {
	   for(var i = 0; i < Input.touchCount; i++)
	  {
	   if(Input.touches[i].phase == TouchPhase.Began)
	   {
	    if(level_guitexture.HitTest(Input.touches[i].position))
		{
		level_guitexture.texture=level_tex2d[1];
		btn_sound();
		
		}
	   }
		
		if (Input.touches[i].phase == TouchPhase.Ended)
		{
		// The action starts only if the touch ends over the button, but the texture returns to
		// normal either way, since only the StartCoroutine call sits under this if.
		if(level_guitexture.HitTest(Input.touches[i].position))
		StartCoroutine(action_up()); 
		level_guitexture.texture=level_tex2d[0];
		}
		
	  }
	 }
	}
	public virtual void OnMouseEnter(){
		btn_sound();
	 	level_guitexture.texture=level_tex2d[1];
	}
	public virtual void OnMouseExit(){
 	 	level_guitexture.texture=level_tex2d[0];
	}
	public virtual void OnMouseUp () {
		if(!IsMobile())
		StartCoroutine(action_up());
	}
	public virtual IEnumerator action_up()
    {
            // Every action runs one second after release.
            yield return new WaitForSeconds(1f);
            switch (BtnType)
            {
                case ButtonAction.Play:
                    {
                        swipe_sound();
                        loading.active = true;
                        Application.LoadLevel(1);

                    }
                    break;
                case ButtonAction.Back:
                    {
                        gameobject.active = false;
                        // Objects named flag and the three menu buttons must exist, since Find
                        // returns null otherwise and these calls throw.
                        GameObject.Find("flag").SendMessage("resetflage");
                        
                        GameObject.Find("GameObject/btn_play").animation.Play("btn_play_normal");
                        GameObject.Find("GameObject/btn_team").animation.Play("btn_team_normal");
                        GameObject.Find("GameObject/btn_setting").animation.Play("btn_setting_normal");
                      
                    }
                    break;
            }
    }
	 /// <summary>
	 /// True only on Android or iPhone players.
	 /// </summary>
	 public virtual bool IsMobile()
    {
            var mobile = Application.platform == RuntimePlatform.Android;
            if (!mobile)
            {
                mobile = Application.platform == RuntimePlatform.IPhonePlayer;
            }
            return mobile;
    }
	public virtual void Main () {
	}
}
    public enum ButtonAction
    {
        Play,
        Back
    }
