/*
 * Keeps the object's local rotation about one axis between min and max degrees. It runs in
 * LateUpdate, after the scripts that turn the object, and only while enabled; lov1 and
 * biranjeokr switch it off and on.
 */
using UnityEngine;

[System.Serializable]
public class RotationConstraint : MonoBehaviour
{
	public ConstraintAxis axis = ConstraintAxis.X;
	public float min = -30f;
	public float max = 30f;

	public virtual void LateUpdate ()
	{
		Vector3 angles = transform.localEulerAngles;
		int i = (int)axis;
		// Local angles come in 0..360; compare them as -180..180.
		float angle = Mathf.DeltaAngle(0, angles[i]);
		angles[i] = Mathf.Clamp(angle, min, max);
		transform.localEulerAngles = angles;
	}
}
