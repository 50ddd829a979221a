/*
 * Handles dragging and throwing the object named "bowlingBall" while TimeController.gameRunning is
 * true. A press on the ball arms isBallTouch[0]. While armed, the cursor's raycast point either
 * slides the ball sideways or, once above uperLimit, throws it. Releasing over something other
 * than the ball can also throw if the point passes a height and depth gate. Each throw flips
 * is_first_round, plays the camera animation, and starts resetball, which puts the ball and camera
 * back after four seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class throwAllBall : MonoBehaviour
{
	private RaycastHit hit;

	private Ray ray;

	public int power;

	public int speed;

	[NonSerialized]
	public static int ball_no;

	internal Vector3 position;

	internal Vector3 targetposition;

	private GameObject basketballObject1;

	/// <summary>
	/// Only index 0 is read or written in this class.
	/// </summary>
	internal bool[] isBallTouch;

	public int ballno_1user;

	public int ballno_2user;

	public int hitPointY;

	public bool is_first_round;

	internal int uperLimit;

	internal int minLimitX;

	internal int minLimitY;

	internal int maxLimitX;

	internal int maxLimitY;

	internal int maxLimitZ;

	private float timer;

	/// <summary>
	/// Sets starting values. Unity may replace the public hitPointY with a value saved in the
	/// Inspector.
	/// </summary>
	public throwAllBall()
	{
		hitPointY = 25;
		uperLimit = 20;
		maxLimitZ = 40;
		minLimitX = -9;
		minLimitY = 6;
		maxLimitX = 9;
		maxLimitY = 80;
	}

	public virtual void Start()
	{
		basketballObject1 = GameObject.Find("bowlingBall");
		isBallTouch = new bool[4];
	}

	public virtual void Update()
	{
		if (!TimeController.gameRunning)
		{
			return;
		}
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray.origin, ray.direction, out hit))
		{
			if (Input.GetButtonDown("Fire1"))
			{
				basketballObject1 = GameObject.Find("bowlingBall");
				// Arms only when the ball itself is pressed and still lies before maxLimitZ (40)
				// on z.
				if ((hit.collider.name == basketballObject1.name) && !(basketballObject1.transform.position.z >= maxLimitZ))
				{
					isBallTouch[0] = true;
				}
			}
			if (isBallTouch[0])
			{
				// While armed, only hit points with x from -9 to 9 and z at most 30 are
				// considered.
				if (!(hit.point.x < minLimitX))
				{
					if (!(hit.point.x > maxLimitX))
					{
						if (!(hit.point.z > 30))
						{
							// At or below the upper limit of 20, the ball tracks the cursor's x.
							// Above it, the throw fires.
							if (!(hit.point.y <= uperLimit))
							{
								Vector3 throwPoint = hit.point;
								// The force aims from this object toward the hit point raised to
								// hitPointY. AddForce is applied in the next physics step, so the
								// velocity set next is the starting motion that the force adds to.
								throwPoint.y = hitPointY;
								hit.point = throwPoint;
								basketballObject1.rigidbody.AddForce((hit.point - transform.position) * power);
								basketballObject1.rigidbody.velocity = Vector3.forward * speed;
								isBallTouch[0] = false;
								GameObject.Find("Main Camera").animation.Play("camera_movement");
								is_first_round = !is_first_round;
								StartCoroutine_Auto(resetball());
							}
							else
							{
								Vector3 ballPosition = basketballObject1.transform.position;
								ballPosition.x = hit.point.x;
								basketballObject1.transform.position = ballPosition;
							}
						}
					}
				}
			}
			if (Input.GetButtonUp("Fire1") && hit.collider.name != basketballObject1.name)
			{
				// Release throws only if the point is above 3.8 and beyond 30 on z, or above 7.8
				// and below 20 on z. For example, (0,10,15) passes and (0,10,25) returns.
				if (hit.point.y <= 3.8f || !(hit.point.z > 30))
				{
					if (hit.point.y <= 7.8f)
					{
						return;
					}
					if (hit.point.z >= 20)
					{
						return;
					}
				}
				Vector3 releasePoint = hit.point;
				releasePoint.y = hitPointY;
				hit.point = releasePoint;
				if (isBallTouch[0])
				{
					basketballObject1.rigidbody.AddForce((hit.point - transform.position) * power);
					basketballObject1.rigidbody.velocity = Vector3.forward * speed;
					isBallTouch[0] = false;
					GameObject.Find("Main Camera").animation.Play("camera_movement");
					is_first_round = !is_first_round;
					Debug.Log("is_first_round  = " + is_first_round);
					StartCoroutine_Auto(resetball());
				}
			}
		}
	}

	public virtual bool checkLimit(Vector3 curserPosition)
	{
		// Uses strict bounds: x between -9 and 9 and y between 6 and 80, with the edges excluded.
		return curserPosition.x > minLimitX && curserPosition.x < maxLimitX && curserPosition.y > minLimitY && curserPosition.y < maxLimitY;
	}

	public virtual System.Collections.IEnumerator resetball()
	{
		yield return new WaitForSeconds(4f);
		// Sleep stops the body so the teleport below is not carried on by leftover motion.
		basketballObject1.rigidbody.Sleep();
		basketballObject1.transform.position = new Vector3(0.1837782f, 7.914799f, 14.86812f);
		GameObject.Find("Main Camera").transform.position = new Vector3(2.483471f, 35.48146f, -24.60332f);
		// Tells the object named "Cube" to handle the pins after each throw.
		GameObject.Find("Cube").SendMessage("destroy_pin");
	}
}
