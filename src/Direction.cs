using UnityEngine;

/// <summary>
/// On-screen steering wheel (direksiyon) that jCar reads. While the pointer is held down inside the
/// wheel, the wheel follows it round its centre, measured from straight up and clamped to
/// ±maxAngle; released, it goes back to 0.
/// </summary>
public class Direction : MonoBehaviour {

	public Texture2D texture;
	public float maxAngle = 90.0f;

	// In the 480×320 layout that vites uses.
	Rect wheelRect = new Rect(10,170,140,140);
	float angle = 0.0f;

	void Update () {

		// The pointer in layout units, with y running down as in the GUI.
		Vector3 p = new Vector3(Input.mousePosition.x * 480.0f / Screen.width,
		                        (Screen.height - Input.mousePosition.y) * 320.0f / Screen.height, 0.0f);

		if(Input.GetMouseButton(0) && wheelRect.Contains(p))
		{
			// Counter-clockwise from straight up is positive.
			angle = Mathf.Atan2(wheelRect.x + wheelRect.width / 2 - p.x, wheelRect.y + wheelRect.height / 2 - p.y) * Mathf.Rad2Deg;
			angle = Mathf.Clamp(angle, -maxAngle, maxAngle);
		}
		else
		{
			angle = 0.0f;
		}
	}

	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
                               new Vector3(Screen.width / 480.0f, Screen.height / 320.0f, 1.0f));
		GUI.DrawTexture(wheelRect, texture);
	}

	/// <summary>
	/// From -1 to 1, positive when the wheel is turned counter-clockwise.
	/// </summary>
	public float GetAngle()
	{
		return angle / maxAngle;
	}
}
