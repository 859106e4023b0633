/*
 * When the object named "Scisser-anim" touches "cmntpart1", this plays a cutting sequence. The
 * scissors snap to a set spot and animate for one second while the cut piece slides away over
 * three seconds. They then move off, and the next hint and the "Cement-pack" button are enabled.
 * Any other pairing is ignored.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class cementCol : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}

	public IEnumerator  OnTriggerEnter (Collider other)
	{
		if(gameObject.transform.name == "Scisser-anim"){
			if(other.gameObject.transform.name == "cmntpart1"){
				GameObject.Find ("scissors").GetComponent<AudioSource>().Play();
				GameObject.Find ("mix-indi").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("mix-indi").GetComponent<Animator> ().enabled = false;
				Destroy(this.gameObject.GetComponent<Drag>());
				iTween.MoveTo (GameObject.Find ("Scisser-anim"), iTween.Hash ("x", 7.899f, "y",1.092f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 0.1f));
				// The Animator runs only for the one-second wait below and is then turned off
				// before the scissors leave.
				GetComponent<Animator> ().enabled = true;
				iTween.MoveTo (GameObject.Find ("cmntpart1"), iTween.Hash ("x", 1.124f, "y",-1.191f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
				// Detached from its parent so it no longer follows it; its sortingOrder drops to 1
				// and "cementpart2" is shown in its place.
				GameObject.Find ("cmntpart1").transform.parent = null;
				GameObject.Find ("cmntpart1").GetComponent<SpriteRenderer>().sortingOrder = 1;
				GameObject.Find ("cementpart2").GetComponent<SpriteRenderer> ().enabled = true;
				yield return new WaitForSeconds (1f);
				GetComponent<Animator> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("Scisser-anim"), iTween.Hash ("x",  17.67f,"y", 2.66f, "easetype", iTween.EaseType.linear, "islocal", true, "time",1f));
				GameObject.Find ("mix-indi2").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("mix-indi2").GetComponent<Animator> ().enabled = true;
				// Enabled last, so the next step only becomes available after the scissors have
				// moved away.
				GameObject.Find ("Cement-pack").GetComponent<tk2dButton> ().enabled = true;
			}
		}
	}

}
