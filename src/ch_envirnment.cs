/*
 * At start, sets this renderer's main texture from tex using the saved "evirnment" index.
 */
using System;
using UnityEngine;

[Serializable]
public class ch_envirnment : MonoBehaviour
{
    public Texture2D[] tex;


    public virtual void  Start()
    {
        gameObject.renderer.material.mainTexture = tex[PlayerPrefs.GetInt("evirnment")];


    }
    public virtual void  Main()
    {
    }
}
