/*
 * Raises the shared islaunch_ball flag when the button is pressed over the collider named
 * "Basketball_2", and clears it when released over that collider. throwball reads the flag to
 * decide whether to launch.
 */
using System;
using UnityEngine;

[Serializable]
public class touchonfootball : MonoBehaviour
{
	[NonSerialized]
	public static bool islaunch_ball;

	public virtual void Start()
	{
		islaunch_ball = false;
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit raycastHit;
		// The raycast result is not checked, so the null collider tests below cover frames where
		// nothing is hit.
		Physics.Raycast(ray.origin, ray.direction, out raycastHit);
		if (Input.GetButtonDown("Fire1") && raycastHit.collider != null && raycastHit.collider.name == "Basketball_2")
		{
			islaunch_ball = true;
		}
		// A release away from the ball leaves the flag set, which is the case throwball launches
		// on.
		if (Input.GetButtonUp("Fire1") && raycastHit.collider != null && raycastHit.collider.name == "Basketball_2")
		{
			islaunch_ball = false;
		}
	}
}
