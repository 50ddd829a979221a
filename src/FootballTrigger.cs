/*
 * Checks each collider entering this trigger for the "football" tag; a match takes no action.
 */
using System;
using UnityEngine;

[Serializable]
public class FootballTrigger : MonoBehaviour
{
	public virtual void  Start()
	{
	}
	
	public virtual void  OnTriggerEnter (Collider col)
	{
            if (col.gameObject.tag == "football") {
               
            } 
	}
    public virtual void  Main()
            {}

}
