/*
 * Handles cement pieces dropped onto the truck. When a piece tagged "cmnt" enters the trigger on
 * the object named "truck1", it is counted and its dragging is removed. The piece gets a sound and
 * a star effect, is parented under "Tobj" and slides into the next "R1 (n)" slot, and the next
 * "cement (n)" piece becomes droppable. On the twelfth piece the truck drives off and the "Next-b"
 * button moves into view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CementCollide : MonoBehaviour {
	/// <summary>
	/// Number of cement pieces loaded so far; the departure sequence runs when it reaches 12.
	/// </summary>
	private int count;
	/// <summary>
	/// Index of the next free "R1 (n)" slot, starting at 0.
	/// </summary>
	private int slot;
	/// <summary>
	/// Must hold at least 8 entries, because the integer Random.Range(0, 8) picks an index from 0
	/// to 7.
	/// </summary>
	public AudioSource[] sounds;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Unity runs an IEnumerator-returning OnTriggerEnter as a coroutine, which is what lets the
	/// twelfth piece wait a second before the truck leaves.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other){
		if (gameObject.transform.name == "truck1" && other.gameObject.tag == "cmnt") {
			count++;
			print (count + "count");
			Destroy (other.gameObject.GetComponent<Drag> ());
			GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("indicator").GetComponent<Animator> ().enabled = false;
			int soundIndex = UnityEngine.Random.Range (0, 8);
			sounds [soundIndex].GetComponent<AudioSource> ().Play ();
			GameObject.Find ("star1").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (other.gameObject,iTween.Hash("x",1f,"y",1f, "easetype", iTween.EaseType.linear,"time",1f));
			other.gameObject.transform.parent = GameObject.Find("Tobj").transform ;
			// The slot is read before it is incremented, so the first piece goes to "R1 (0)" and
			// the twelfth to "R1 (11)".
			iTween.MoveTo (other.gameObject,iTween.Hash("position", GameObject.Find("R1 ("+slot+")").transform.position , "easetype", iTween.EaseType.linear, "time", 1f));
			slot++;
			// Pieces are named "cement (0)" to "cement (11)", so no collider is enabled once slot
			// reaches 12.
			if (slot < 12) {
				GameObject.Find ("cement (" + slot + ")").GetComponent<BoxCollider>().enabled = true;
			}
			if(count == 12){
				yield return new WaitForSeconds(1f);
				GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("truck1").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("truck1").GetComponent<Animator> ().Rebind ();
				GameObject.Find ("truck1").GetComponent<Animator> ().SetBool ("cement", false);
				iTween.MoveTo (GameObject.Find ("Tobj"), iTween.Hash ("x", -4.93f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 5f));
				iTween.MoveTo (GameObject.Find ("Next-b"), iTween.Hash ("X", 13.42f, "y",3.19f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1f));

			}
		}
	}
}
