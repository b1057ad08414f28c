/*
 * An on-screen joystick on an object with a GUITexture (zajoi and zajoipuc lay its zone out).
 * A touch that begins inside the texture's pixelInset, or the left mouse button pressed there,
 * takes the stick; while it is held, position is the offset from the zone's centre, kept inside
 * guiBoundary and scaled to -1..1. On release, and on ResetJoystick, position goes back to zero.
 */
using UnityEngine;

[System.Serializable]
public class Joystick : MonoBehaviour
{
	public Vector2 position;
	/// <summary>The offset from the centre that the stick may take, in pixels; set from the zone each frame.</summary>
	public Boundary guiBoundary = new Boundary();
	// The finger that holds the stick, -2 for the mouse, -1 when free.
	private int finger = -1;

	public virtual void Update ()
	{
		Rect zone = GetComponent<GUITexture>().GetScreenRect();
		guiBoundary.min = new Vector2(-zone.width / 2, -zone.height / 2);
		guiBoundary.max = new Vector2(zone.width / 2, zone.height / 2);
		bool held = false;
		Vector2 point = Vector2.zero;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (finger == -1 && touch.phase == TouchPhase.Began && zone.Contains(touch.position))
				finger = touch.fingerId;
			if (touch.fingerId == finger && touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) {
				held = true;
				point = touch.position;
			}
		}
		if (finger == -1 && Input.GetMouseButtonDown(0) && zone.Contains(Input.mousePosition))
			finger = -2;
		if (finger == -2 && Input.GetMouseButton(0)) {
			held = true;
			point = Input.mousePosition;
		}
		if (!held) {
			ResetJoystick();
			return;
		}
		Vector2 offset = point - zone.center;
		offset.x = Mathf.Clamp(offset.x, guiBoundary.min.x, guiBoundary.max.x);
		offset.y = Mathf.Clamp(offset.y, guiBoundary.min.y, guiBoundary.max.y);
		position = new Vector2(guiBoundary.max.x > 0 ? offset.x / guiBoundary.max.x : 0, guiBoundary.max.y > 0 ? offset.y / guiBoundary.max.y : 0);
	}

	public virtual void ResetJoystick ()
	{
		position = Vector2.zero;
		finger = -1;
	}
}
