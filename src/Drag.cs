using UnityEngine;

/// <summary>
/// Lets the player drag its object. Scripts remove it to lock an object in place and add it back to
/// free it.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		// Follows the pointer's world point and keeps the object's own depth.
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
