/*
 * On-screen button: it highlights when pressed and runs the action named by btn_type. It responds
 * both to touches in Update and to mouse events. When ActiveWindow is showing, the mouse path
 * neither highlights nor acts, and a touch press plays no sound.
 */
using System;
using UnityEngine;

[Serializable]
public class gamePlayBtns : MonoBehaviour
{
    public string btn_type;
    public GUITexture BtnGuiTexture;

    public Texture2D normalBtnImage;
    public Texture2D SelecterBtnImage;

    public GameObject ActiveWindow;
    public AudioClip BtnSound;
        public virtual void  btn_sound()
    {
            if(PlayerPrefs.GetInt("sound")==1)
        audio.PlayOneShot(BtnSound);
    }
    public virtual void  Update()
    {
        // A touch that begins over the button highlights it. A touch that ends over it fires the
        // action even when ActiveWindow is shown. Any ended touch, wherever it is, restores the
        // normal image.
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                if (BtnGuiTexture.HitTest(touch.position))
                {
                    BtnGuiTexture.texture = SelecterBtnImage;
                    if (!ActiveWindow.active) btn_sound();
                    Debug.Log("touch  = ");
                }
            }
            if (touch.phase == TouchPhase.Ended)
            {
                if (BtnGuiTexture.HitTest(touch.position))
                action_perform_on_btns();
                BtnGuiTexture.texture = normalBtnImage;
            }
        }
    }
        public virtual void  OnMouseEnter()
    {
        Debug.Log("touch  = ");
        if(!ActiveWindow.active) BtnGuiTexture.texture = SelecterBtnImage;

    }
        public virtual void  OnMouseExit()
    {
        BtnGuiTexture.texture = normalBtnImage;
    }
        public virtual void  OnMouseUp()
    {
        if(!ActiveWindow.active) action_perform_on_btns ();
    }
        /// <summary>
        /// "replay" shows ActiveWindow with menu 1 and requests an ad. "credit" and "more" only
        /// log, "quit" exits, and unmatched types do nothing.
        /// </summary>
        public virtual void action_perform_on_btns()
    {
        if(btn_type == "replay") {
            ActiveWindow.active = true ;
            GameObject.Find("AdvertisementManager").SendMessage("showAdmobAd");
            GUI_GamePlay.whichShowMenu = 1;
        }
        else if(btn_type == "credit") {
            Debug.Log("credit");
        }
        else if(btn_type == "more") {
            Debug.Log("more");
        }
        else if(btn_type == "quit") {
			Application.Quit();
        }
    }
        public virtual void  Main()
    {
    }
}
