/*
 * Runs the truck-and-bridge scene. Start drives truck1 to x 2.12 over three seconds, and only then
 * turns on the Glow animation and the forw collider so the player can act. While the pointer is
 * held on this object's collider, OnMouseDown plays the sound, animates the bridge and truck and
 * slides Main toward x 0.01. OnMouseUp stops the sound, the truck animator and Main's tween, so
 * Main only advances while the press is held. Escape loads build index 1, and Next_func animates
 * Next-b before loading LoadingScene with scene number 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class oldbridge : MonoBehaviour {

	bool ismoving, ismoveback;
	int count;
	// Use this for initialization
	IEnumerator Start () {
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Right);
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("truck1"), iTween.Hash ("X", 2.12f, "easetype", iTween.EaseType.linear, "time", 3f));
		GameObject.Find ("truck1").GetComponent<Animator> ().SetBool ("anim1", true);
		// The wait matches the three-second tween, so the glow and collider turn on only once
		// truck1 has arrived.
		yield return new WaitForSeconds (3f);
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Glow").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("forw").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();
	}
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(1);
		}
	}

	IEnumerator Next_func(){
		GameObject.Find ("Next-b").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (1f);
		// SceneNumber is static, so the value set here survives the scene change.
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");
	}

	public void OnMouseDown(){
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("brokenbridge").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("brokenbridge").GetComponent<Animator> ().SetBool ("bridge",true);
		GameObject.Find ("Glow").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Glow").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("truck1").GetComponent<Animator> ().SetBool ("anim1", true);
		iTween.MoveTo (GameObject.Find ("Main"), iTween.Hash ("x", 0.01f, "easetype", iTween.EaseType.linear, "time", 4f));
		iTween.MoveTo (GameObject.Find ("truck1"), iTween.Hash ("y", 1.09f, "easetype",iTween.EaseType.linear,"time",1f));
		iTween.RotateTo (GameObject.Find ("truck1"), iTween.Hash ("z", 5f,"easetype",iTween.EaseType.linear,"time",3f));

	}
	public void OnMouseUp(){
		GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Glow").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Glow").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("truck1").GetComponent<Animator> ().enabled = false;
		// Only Main's tween is halted; truck1's move and rotate tweens keep running after release.
		iTween.Stop (GameObject.Find ("Main"));
	}
}
