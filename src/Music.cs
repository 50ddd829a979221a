/// <summary>
/// Plays or stops the attached AudioSource once at start, following the sound preference.
/// </summary>
[System.Serializable]
public class Music : UnityEngine.MonoBehaviour
{

	public virtual void Start()
	{
		set_music();
	}

	public virtual void Update()
	{
	}

	public virtual void set_music()
	{
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 1)
		{
			this.audio.Play();
		}
		else
		{
			this.audio.Stop();
		}
	}

}
