/*
 * Sets this object's material texture to the flag picked by the saved "playerteam" index.
 */
using System;
using UnityEngine;

[Serializable]
public class flag : MonoBehaviour
{
    public Texture2D[] tex;


    public virtual void  resetflage()
    {
        gameObject.renderer.material.mainTexture = tex[PlayerPrefs.GetInt("playerteam")];
    }
}
