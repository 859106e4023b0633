/*
 * Plays the bridge collapse when truck1 enters the trigger named col1. Disabling the truck's and
 * forw's colliders stops the sequence from starting again and ends input. The truck is parented to
 * brokenbridge while the bridge animator runs with bridge false. After two seconds it is
 * unparented and tweened to tilt, fall and shrink. Eight seconds later its animator restarts on
 * alpha and Next-b bounces in.
 */
using UnityEngine;
using System.Collections;

public class oldbridgeCollision : MonoBehaviour {
	// Use this for initialization
	void Start () {



	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity runs OnTriggerEnter as a coroutine when it returns IEnumerator, which allows the waits
	/// below.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other){

		if (this.gameObject.transform.name=="col1" && other.gameObject.transform.name == "truck1") {
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("forw").GetComponent<BoxCollider> ().enabled = false;
			// Parenting makes truck1 follow the bridge's animated transform during the two-second
			// collapse.
			GameObject.Find ("truck1").transform.parent = GameObject.Find ("brokenbridge").transform;
			GameObject.Find ("truck1").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("truck1").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("brokenbridge").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("brokenbridge").GetComponent<Animator> ().SetBool ("bridge", false);
			yield return new WaitForSeconds (2f);
			// With no parent, the islocal tweens below are relative to the scene root rather than
			// the bridge.
			GameObject.Find ("truck1").transform.parent = null;
			iTween.RotateTo (GameObject.Find ("truck1"), iTween.Hash ("z", 39.6f, "islocal", true, "time", 0.3f, "easeType", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("truck1"), iTween.Hash ("x", 0.71f, "y", -2.68f, "islocal", true, "time", 5f, "easeType", iTween.EaseType.linear));
			iTween.ScaleTo (GameObject.Find ("truck1"), iTween.Hash ("x", 0.05f, "y", 0.05f, "islocal", true, "time", 5f, "easeType", iTween.EaseType.linear));
			yield return new WaitForSeconds (8f);
			GameObject.Find ("truck1").GetComponent<Animator> ().enabled = false;
			// Rebind resets the animator's bindings, so Play starts alpha from a clean state.
			GameObject.Find ("truck1").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("truck1").GetComponent<Animator> ().Play ("alpha");
			GameObject.Find ("truck1").GetComponent<Animator> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("Next-b"), iTween.Hash ("X", 4.27f, "y", 3.2f, "easetype", iTween.EaseType.easeInOutBounce,"islocal", true, "time", 1f));
		}
	}

}
