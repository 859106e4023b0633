/*
 * When an object named "iron-frame" enters the trigger of the object named "hide-ironfram", it
 * snaps the frame into place and plays a timed sequence: it hides an indicator, pans the camera,
 * moves the animated mixer, then shows a glow and enables a button.
 */
using UnityEngine;
using System.Collections;

public class iron_rod : MonoBehaviour {
	public GameObject mixer_pipe;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
/// <summary>
/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below pace the sequence
/// across frames.
/// </summary>
IEnumerator  OnTriggerEnter ( Collider other  ){
		if(gameObject.transform.name == "hide-ironfram" && other.gameObject.transform.name=="iron-frame")
		{
				GameObject.Find("indi-4").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("indi-4").GetComponent<Animator>().enabled=false;
				
			// Removing Drag stops the frame from being dragged again before it snaps to this
			// object.
			Destroy(other.gameObject.GetComponent<Drag>());
			other.gameObject.transform.position = gameObject.transform.position ;
			
			GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
			
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 19f,"easetype",iTween.EaseType.linear,"islocal", true,"time",2.0f));
			yield return new WaitForSeconds(1f);
			mixer_pipe.SetActive(false);
			GameObject.Find("mixer").GetComponent<Animator>().enabled=true;
			GameObject.Find("mixer").GetComponent<Animator>().SetBool("mix",false);
			GameObject.Find("crane").GetComponent<AudioSource>().Play();
				iTween.MoveTo(GameObject.Find("mixer"), iTween.Hash("X",21.06f,"y",0.85f,"easetype",iTween.EaseType.linear,"islocal", true,"time",3f));
				// This wait matches the three-second move, so the mixer's animator stops once the
				// mixer arrives.
				yield return new WaitForSeconds(3f);
			GameObject.Find("mixer").GetComponent<Animator>().enabled=false;
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("mixglow2").GetComponent<Animator>().enabled=true;
			GameObject.Find("mixglow2").GetComponent<SpriteRenderer>().enabled=true;
			
// The button becomes usable only after the whole sequence has finished.
GameObject.Find("mixbackw").GetComponent<tk2dButton>().enabled=true;
		}
	}
}
