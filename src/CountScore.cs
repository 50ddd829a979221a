/// <summary>
/// Awards three points to TimeController.curScore when an object tagged basketball_1 enters this
/// trigger. It plays the score clip when the sound preference is 1, then respawns the bowlingBall
/// object at a fixed position.
/// </summary>
[System.Serializable]
public class CountScore : UnityEngine.MonoBehaviour
{
	UnityEngine.GameObject Ball;
	public UnityEngine.AudioClip scoreSound;
	public UnityEngine.AudioClip comboSound;

	public virtual void Start()
	{
		Ball = UnityEngine.GameObject.Find("bowlingBall");
	}

	/// <summary>
	/// PlayOneShot needs an AudioSource on this GameObject; a sound preference of 0 or unset plays
	/// nothing.
	/// </summary>
	public virtual void Score_sound()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio.PlayOneShot(scoreSound);
		}
	}

	public virtual void Combo_sound()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio.PlayOneShot(comboSound);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider hit)
	{
		if (hit.gameObject.tag == "basketball_1")
		{
			Ball = UnityEngine.GameObject.Find("bowlingBall");
			TimeController.curScore += 3;
			Score_sound();
			// Destroy is deferred to frame end, so Instantiate can still clone Ball; renaming the
			// clone keeps later Find calls matching.
			UnityEngine.Object.Destroy(Ball);
			var BallObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(Ball, new UnityEngine.Vector3(0.1837782f, 9.303549f, 14.86812f), UnityEngine.Quaternion.identity);
			BallObject.name = "bowlingBall";
		}
	}

}
