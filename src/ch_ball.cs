/*
 * At start, applies the material from mat chosen by the saved "Ballm" index.
 */
using System;
using UnityEngine;

[Serializable]
public class ch_ball : MonoBehaviour
{
public Material[] mat;


public virtual void  Start()
{
    gameObject.renderer.material = mat[PlayerPrefs.GetInt("Ballm")];
}

public virtual void  Update()
{

}
public virtual void  Main()
{
}
}
