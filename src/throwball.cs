/*
 * Launches basketballObject when the mouse button is released while touchonfootball.islaunch_ball
 * is set. The force is aimed at the hit point's x, with y and z fixed at 28.1 and 38.9. The launch
 * clears the flag, so each press gives one throw.
 */
using System;
using UnityEngine;

[Serializable]
public class throwball : MonoBehaviour
{
	private RaycastHit hit;

	private Ray ray;

	public int power;

	public int speed;

	public Vector3 position;

	public Vector3 targetposition;

	public GameObject basketballObject;

	private float timer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray.origin, ray.direction, out hit))
		{
			// The same release over "Basketball_2" also makes touchonfootball clear the flag, so
			// whether a throw happens then depends on which script's Update runs first that frame.
			if (touchonfootball.islaunch_ball && Input.GetButtonUp("Fire1"))
			{
				Debug.Log(hit.point);
				Vector3 target = hit.point;
				target.y = 28.1f;
				target.z = 38.9f;
				hit.point = target;
				basketballObject.rigidbody.AddForce((hit.point - transform.position) * power);
				basketballObject.rigidbody.velocity = Vector3.up * speed;
				touchonfootball.islaunch_ball = false;
			}
		}
	}
}
