/*
 * An orbit camera for the eagle viewer: it circles target at distance, turned by dragging the
 * mouse, with the height angle kept between yMinLimit and yMaxLimit. kamerorao
 * points target at whatever a double tap hits.
 */
using UnityEngine;

[System.Serializable]
public class MouseOrbit1 : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float xSpeed = 250f;
	public float ySpeed = 120f;
	public float yMinLimit = -20f;
	public float yMaxLimit = 80f;
	private float x;
	private float y;

	public virtual void Start ()
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
	}

	public virtual void LateUpdate ()
	{
		if (!target) return;
		if (Input.GetMouseButton(0)) {
			x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
		}
		y = Mathf.Clamp(Mathf.DeltaAngle(0, y), yMinLimit, yMaxLimit);
		Quaternion rotation = Quaternion.Euler(y, x, 0);
		transform.rotation = rotation;
		transform.position = rotation * new Vector3(0, 0, -distance) + target.position;
	}
}
