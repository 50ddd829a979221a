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
		{
			UnityEngine.Quaternion _temp_0 = this.transform.rotation;
			UnityEngine.Vector3 _temp_1 = _temp_0.eulerAngles;
			_temp_1.y = (transform.rotation.eulerAngles.y + (speed * UnityEngine.Time.deltaTime));
			_temp_0.eulerAngles = _temp_1;
			this.transform.rotation = _temp_0;
		}
	}

}
