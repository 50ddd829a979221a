/// <summary>
/// Moves a strip holding three level textures sideways by dragging. While the press is held the
/// strip follows the drag, and on release it snaps to a whole-number x while the shared static
/// currentLevel steps between 1 and 3. Presses count only when a touch lands on one of the first
/// three GUITextures in level_tex2d, so that array needs at least three entries. Button and
/// position reads come from the Fire1 axis and mousePosition, while touches only supply the
/// hit-test point.
/// </summary>
[System.Serializable]
public class Gallery : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Horizontal press position, used for the 10-pixel dead zone in both the drag and release
	/// checks.
	/// </summary>
	internal System.Single MouseIniPos;
	public UnityEngine.GUITexture[] level_tex2d;

	[System.NonSerialized]
	public static System.Int32 currentLevel = 1;
	public virtual void Awake()
	{
		// Reset on scene load, because a static field keeps its value across loads.
		currentLevel = 1;
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touchCount > 0)
		{
			foreach (var touch in UnityEngine.Input.touches)
			{
				if (UnityEngine.Input.GetButtonDown("Fire1"))
				{
					if (level_tex2d[0].HitTest(touch.position) || level_tex2d[1].HitTest(touch.position) || level_tex2d[2].HitTest(touch.position))
					{
						MouseIniPos = UnityEngine.Input.mousePosition.x;
						continue;
					}
				}
				if (UnityEngine.Input.GetButton("Fire1"))
				{
					if (level_tex2d[0].HitTest(touch.position) || level_tex2d[1].HitTest(touch.position) || level_tex2d[2].HitTest(touch.position))
					{
						if (UnityEngine.Input.mousePosition.x > 0)
						{
							if (UnityEngine.Input.mousePosition.x < UnityEngine.Screen.width)
							{
								if (UnityEngine.Input.mousePosition.x < (MouseIniPos - 10))
								{
									// Offset per frame is (drag distance / 40) / Screen.width,
									// e.g. a 120-pixel drag on a 480-wide screen moves 0.00625
									// units each frame.
									transform.position = (transform.position - new UnityEngine.Vector3((((MouseIniPos - UnityEngine.Input.mousePosition.x) / 40) / UnityEngine.Screen.width), 0, 0));
								}
								else if (UnityEngine.Input.mousePosition.x > (MouseIniPos + 10))
								{
									transform.position = (transform.position + new UnityEngine.Vector3((((UnityEngine.Input.mousePosition.x - MouseIniPos) / 40) / UnityEngine.Screen.width), 0, 0));
								}
							}
						}
						continue;
					}
				}
				if (UnityEngine.Input.GetButtonUp("Fire1"))
				{
					if (level_tex2d[0].HitTest(touch.position) || level_tex2d[1].HitTest(touch.position) || level_tex2d[2].HitTest(touch.position))
					{
						// A leftward release past the dead zone advances the level, except at
						// level 3 where the strip snaps back instead; a rightward release mirrors
						// this at level 1.
						if (UnityEngine.Input.mousePosition.x < (MouseIniPos - 10))
						{
							if (currentLevel < 3)
							{
								CompleteRight();
								currentLevel += 1;
							}
							else
							{
								CompleteLeft();
							}
							UnityEngine.Debug.Log("CompleteRight");
						}
						else if (UnityEngine.Input.mousePosition.x > (MouseIniPos + 10))
						{
							if (currentLevel > 1)
							{
								CompleteLeft();
								currentLevel -= 1;
							}
							else
							{
								CompleteRight();
							}
							UnityEngine.Debug.Log("CompleteLeft");
						}
						UnityEngine.Debug.Log("currentLevel" + currentLevel);
					}
				}
			}
		}
	}

	/// <summary>
	/// Steps x up by 0.01 toward the ceiling of the current x, rereading the ceiling from the
	/// updated position each pass. All steps run in this one call, so the strip jumps within a
	/// single frame, and an x that is already whole does not move.
	/// </summary>
	public virtual void CompleteLeft()
	{
		var x = transform.position.x;
		UnityEngine.Debug.Log("CompleteLeft x " + x);
		UnityEngine.Debug.Log("CompleteLeft" + UnityEngine.Mathf.CeilToInt(transform.position.x));
		for (; x < UnityEngine.Mathf.CeilToInt(transform.position.x); x += 0.01f)
		{
			transform.position = new UnityEngine.Vector3(x, transform.position.y, transform.position.z);
			UnityEngine.Debug.Log("L: " + x);
		}
	}

	/// <summary>
	/// Mirror of CompleteLeft: it steps x down by 0.01 toward the floor of the current x within one
	/// call.
	/// </summary>
	public virtual void CompleteRight()
	{
		var x = transform.position.x;
		UnityEngine.Debug.Log("CompleteRight x " + x);
		UnityEngine.Debug.Log("CompleteRight" + UnityEngine.Mathf.FloorToInt(transform.position.x));
		for (; x > UnityEngine.Mathf.FloorToInt(transform.position.x); x -= 0.01f)
		{
			transform.position = new UnityEngine.Vector3(x, transform.position.y, transform.position.z);
			UnityEngine.Debug.Log("R :" + x);
		}
	}

}
