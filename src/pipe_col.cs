/*
 * Snaps pipes onto their matching receivers in a three-step sequence. The script sits on receivers
 * named "R1", "R2" and "R3", and each reacts only when the pipe with the matching name ("P1", "P2"
 * or "P3") enters it. The pipe is then locked in place, its indicator is hidden, a praise sound
 * plays and the camera pans on. After one second the next pipe springs into view and gets its
 * indicator, and the third step activates the mixer controls instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pipe_col : MonoBehaviour {


	/// <summary>
	/// Must be assigned in the inspector; it is only activated when the third pipe is placed.
	/// </summary>
	public GameObject mixer_btn;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Runs as a coroutine, so each step can pause one second before the next pipe appears while
	/// the two-second camera pan is still moving.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other){
		
		// Both names must match, so a pipe entering the wrong receiver triggers nothing.
		if (this.gameObject.transform.name == "R1" && other.gameObject.transform.name == "P1")
		{
			GameObject.Find("indi-1").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("indi-1").GetComponent<Animator> ().enabled = false;
			// Removing Drag stops the pipe from being moved again, and the next line snaps it
			// exactly onto the receiver.
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.position= this.gameObject.transform.position;
			GameObject.Find ("Fantastic").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash ("x", 6.71f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find("P2"), iTween.Hash ("X", 11.94f, "easetype", iTween.EaseType.spring, "islocal", true,"time", 1f));
			GameObject.Find ("drag").GetComponent<AudioSource> ().Play ();
			GameObject.Find("indi-2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("indi-2").GetComponent<Animator> ().enabled = true;
		
		}
		// The second step follows the same pattern as the first, panning the camera to x 11.52 and
		// bringing in "P3".
		if (this.gameObject.transform.name == "R2"  && other.gameObject.transform.name == "P2" ) {
			GameObject.Find ("indi-2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("indi-2").GetComponent<Animator> ().enabled = false;
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.position= this.gameObject.transform.position;
			iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash ("x", 11.52f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			GameObject.Find ("bravo").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1f);
			iTween.MoveTo (GameObject.Find("P3"), iTween.Hash ("X", 16.09f, "easetype", iTween.EaseType.spring, "islocal", true,"time", 1f));
			GameObject.Find ("drag").GetComponent<AudioSource> ().Play ();
			GameObject.Find("indi-3").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("indi-3").GetComponent<Animator> ().enabled = true;
		}
		// The last step brings in no further pipe; after the pause it shows the mixer button, its
		// glow and the "mixbackw" button.
		if (this.gameObject.transform.name == "R3"  && other.gameObject.transform.name == "P3" ) {
			GameObject.Find ("indi-3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("indi-3").GetComponent<Animator> ().enabled = false;
			Destroy (other.gameObject.GetComponent<Drag> ());
			other.gameObject.transform.position= this.gameObject.transform.position;
			GameObject.Find ("Amazing").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash ("x", 19f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
			yield return new WaitForSeconds (1f);
			mixer_btn.SetActive (true);
			GameObject.Find ("mixglow2").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("mixglow2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("mixbackw").GetComponent<tk2dButton> ().enabled = true;
		
		}

	}
}
