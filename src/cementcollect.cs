/*
 * Drives the truck for the cement-loading scene. Start shows a centred banner and makes the
 * forward glow visible. Forward_fun drives "Tobj" to x -0.17 over four seconds, then pans the
 * camera and turns on the backward button and its glow. Backward_func drives the truck back to x
 * 5.29, enables the truck's collider so CementCollide can accept drops, and makes the twelve
 * cement pieces pulse. nextfun plays the "Next-b" animation and then loads the loading scene,
 * which continues to scene 4.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cementcollect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Center);
		GameObject.Find("fglow").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("fglow").GetComponent<SpriteRenderer> ().enabled = true;
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape loads the scene at build index 1.
			Application.LoadLevel (1);
		}


	}
	IEnumerator Forward_fun(){
		GameObject.Find("fglow").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("fglow").GetComponent<SpriteRenderer> ().enabled = false;
		// Disabling the forward button stops it being pressed again while the four-second drive is
		// still running.
		GameObject.Find("forw").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("truck1").GetComponent<Animator> ().SetBool("cement", false);
		iTween.MoveTo (GameObject.Find ("Tobj"), iTween.Hash ("X", -0.17f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 4f));
		// The wait matches the four-second tween, so the animation and engine sound stop just as
		// the truck arrives.
		yield return new WaitForSeconds (4f);
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled =false;
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 9.47f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
		GameObject.Find ("bglow").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("bglow").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("backw").GetComponent<tk2dButton> ().enabled = true;
	}

	IEnumerator Backward_func (){
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();
		GameObject.Find("bglow").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("bglow").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find("backw").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("truck1").GetComponent<Animator> ().SetBool("cement", true);
		iTween.MoveTo (GameObject.Find ("Tobj"), iTween.Hash ("X", 5.29f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 4f));
		yield return new WaitForSeconds (4f);
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled = false;
		// Until this point the truck ignores triggers; enabling the collider lets CementCollide
		// react to cement pieces dropped on it.
		GameObject.Find ("truck1").GetComponent<BoxCollider> ().enabled = true;
		// Loops over indices 0 to 11, matching the names "cement (0)" to "cement (11)" and the
		// twelve loads CementCollide counts.
		for(int i=0;i<12;i++){
			iTween.ScaleTo (GameObject.Find ("cement (" + i +")"),iTween.Hash("x",.9f,"y",.9f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong,"time",1f));
		}

	}
	IEnumerator nextfun(){
		GameObject.Find ("Next-b").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (1f);

		// The static value is set before the load, so the loading scene can read which scene to
		// open next.
		LoadingScene.SceneNumber = 4;
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}


}
