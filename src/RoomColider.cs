/// <summary>
/// Plays a collision clip when this rigidbody hits an object tagged Room at above 8 units per
/// second with positive z velocity, e.g. (0,0,9) plays and (0,0,-9) is silent; it also logs the
/// speed every frame.
/// </summary>
[System.Serializable]
public class RoomColider : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip collsionsound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Debug.Log("ball speed  = " + this.rigidbody.velocity.magnitude + "     Z  =  " + this.rigidbody.velocity.z);
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other)
	{
		if (other.gameObject.tag == "Room")
		{
			if (this.rigidbody.velocity.magnitude > 8)
			{
				if (this.rigidbody.velocity.z > 0)
				{
					this.audio.PlayOneShot(collsionsound);
				}
			}
		}
	}

}
