/// <summary>
/// Switches its GameObject off on the first frame the named animation is not playing.
/// </summary>
[System.Serializable]
public class Deactivate : UnityEngine.MonoBehaviour
{
	public System.String animationname;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!this.gameObject.animation.IsPlaying(animationname))
		{
			this.gameObject.active = false;
		}
	}

}
