/// <summary>
/// Spins the object about its y axis at speed degrees per second, frame-rate independent; the
/// default of 10 gives one turn in 36 seconds.
/// </summary>
[System.Serializable]
public class Rotate : UnityEngine.MonoBehaviour
{
	public System.Int32 speed;

	public Rotate()
	{
		speed = 10;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Quaternion rotation = this.transform.rotation;
		UnityEngine.Vector3 angles = rotation.eulerAngles;
		angles.y += speed * UnityEngine.Time.deltaTime;
		rotation.eulerAngles = angles;
		this.transform.rotation = rotation;
	}

}
