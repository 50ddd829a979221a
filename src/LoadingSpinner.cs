/// <summary>
/// Spins a texture in the centre of the screen while loading is true. Update advances the angle by
/// rotSpeed degrees per second, and OnGUI rotates the GUI around the screen centre by that angle
/// modulo 360 before drawing a size-by-size square, e.g. 300 degrees per second at 60 frames is 5
/// degrees per frame.
/// </summary>
[System.Serializable]
public class LoadingSpinner : UnityEngine.MonoBehaviour
{
	public System.Boolean loading;
	public UnityEngine.Texture loadingTexture;
	public System.Single size;
	/// <summary>
	/// Grows without a bound; OnGUI reduces it modulo 360.
	/// </summary>
	System.Single rotAngle;
	public System.Single rotSpeed;

	public LoadingSpinner()
	{
		size = 70f;
		rotSpeed = 300f;
	}

	public virtual void Update()
	{
		if (loading)
			rotAngle += (rotSpeed * UnityEngine.Time.deltaTime);
	}

	public virtual void OnGUI()
	{
		if (loading)
		{
			var pivot = new UnityEngine.Vector2((UnityEngine.Screen.width / 2), (UnityEngine.Screen.height / 2));
			UnityEngine.GUIUtility.RotateAroundPivot((rotAngle % 360), pivot);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((((UnityEngine.Screen.width - this.size) / 2)), (((UnityEngine.Screen.height - this.size) / 2)), this.size, this.size), this.loadingTexture);
		}
	}

}
