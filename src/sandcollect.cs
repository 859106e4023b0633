/*
 * Runs a scripted sequence in which a loader, a digger and a truck animation move, dig and fill
 * sand, one step per coroutine start. Each coroutine keeps its own stage counter, bumps it on
 * entry and runs only the block for the new stage, so the same coroutine plays a different step
 * every time it is started. Stages hand over by hiding one glow and disabling one tk2dButton, then
 * showing the next glow and enabling the next button; digging and digdownward alternate through
 * six stages each. Scene objects are reached by name through GameObject.Find, and nextfun finally
 * leaves for LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class sandcollect : MonoBehaviour {

	void Start () {
		
		// Forces the main camera to a 3:2 ratio (width 1.5 times height) whatever the screen
		// shape; Unity keeps this value until ResetAspect is called.
		Camera.main.aspect = 1.500f;

		// Passes the Bottom value of DorbeVan.TeldetixAdPostion; this runs once per scene load.
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Bottom);


		// Shows the glow for the first step, which loaderforward's first stage hides again.
		// GameObject.Find returns null for a missing or inactive object, so these lines throw if
		// loaderforward-glow is not active when the scene starts.
		GameObject.Find ("loaderforward-glow").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("loaderforward-glow").GetComponent<SpriteRenderer> ().enabled = true;

	}

	void Update () {
	
		// Unity reports the Android back key as Escape too, so either input loads build index 1.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			Application.LoadLevel (1);

		}

	}

	/// <summary>
	/// Set in the Inspector and always switched as an opposite pair: loaderforward shows
	/// diggerbutton, and digdownward's third stage shows loaderbutton again. Both must be assigned
	/// or SetActive throws.
	/// </summary>
	public GameObject loaderbutton, diggerbutton;


	/// <summary>
	/// Each counter is the stage of the coroutine it is named after. They start at zero and are only
	/// reset when the scene reloads.
	/// </summary>
	int loaderForwardCount,diggingCount,digDownwardCount,digForwardCount;
	/// <summary>
	/// Moves loader1 in two stages. Each stage hides the loader glow, tweens loader1 for 3 seconds
	/// with its animator and the truck sound on, then swaps the button pair and shows Glow2. A
	/// third or later start finds no matching stage and ends at once.
	/// </summary>
	IEnumerator loaderforward(){



		// The counter is bumped before the first yield, so a second start during the 3-second wait
		// runs the next stage at once, alongside this one.
		loaderForwardCount = loaderForwardCount + 1;

		if (loaderForwardCount == 1) {
		


			// Disabling forwardb here and re-enabling it only in digdownward's third stage keeps
			// this stage from running again in the meantime.
			GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("loaderforward-glow").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("loaderforward-glow").GetComponent<SpriteRenderer> ().enabled = false;

			// Asks iTween for a linear, local-space move with X 5.11 over 3 seconds; stage 2 uses
			// 14.58 and digdownward's last stage 18.51.
			iTween.MoveTo(GameObject.Find("loader1"),iTween.Hash("X", 5.11f,
		                                                     
		                                                     "easetype",iTween.EaseType.linear,"islocal",true,"time",3.0f));




			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("loader1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("loader1").GetComponent<Animator> ().SetBool ("loader", false);

			// The wait equals the tween time, so the button swap and glow change happen when the
			// move ends.
			yield return new WaitForSeconds (3.0f);

			loaderbutton.SetActive(false);
			diggerbutton.SetActive(true);
		



			GameObject.Find ("Glow2").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow2").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("loader1").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();

		}

		// Same steps as stage 1 but with X 14.58, the sound started first, and digforwardb enabled
		// at the end.
		if (loaderForwardCount == 2) {

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();

			GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("loaderforward-glow").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("loaderforward-glow").GetComponent<SpriteRenderer> ().enabled = false;
			
			iTween.MoveTo(GameObject.Find("loader1"),iTween.Hash("X", 14.58f,
			                                                     
			                                                     "easetype",iTween.EaseType.linear,"islocal",true,"time",3.0f));
			


			GameObject.Find ("loader1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("loader1").GetComponent<Animator> ().SetBool ("loader", false);

			yield return new WaitForSeconds (3.0f);

			loaderbutton.SetActive(false);
			diggerbutton.SetActive(true);

			

			GameObject.Find ("Glow2").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow2").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("loader1").GetComponent<Animator> ().enabled = false;


			// Stage 1 leaves digforwardb alone; only this stage enables it.
			GameObject.Find ("digforwardb").GetComponent<tk2dButton>().enabled = true;

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();

		}
	}

	/// <summary>
	/// Moves the digger in two stages, to X -3.39 and then X 6.13, both at y -1.09, over 2 seconds.
	/// Each stage disables digforwardb and hides Glow2, then after the move shows digGlow4 and
	/// enables the downword button.
	/// </summary>
	IEnumerator Digforward(){



		// As in loaderforward, the counter changes before the wait, so starts past the second do
		// nothing.
		digForwardCount = digForwardCount + 1;

		if (digForwardCount == 1) {

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("Glow2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Glow2").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("digforwardb").GetComponent<tk2dButton>().enabled = false;

			iTween.MoveTo(GameObject.Find("digger"),iTween.Hash("X",-3.39f,"y",-1.09f,
			                                                     
			                                                     "easetype",iTween.EaseType.linear,"islocal",true,"time",2f));
			
			
			
			GameObject.Find ("digger").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("digger").GetComponent<Animator> ().SetBool ("dig", false);
			
			// Matches the 2-second tween, so the digger animator is stopped and the next button
			// enabled only once the move is done.
			yield return new WaitForSeconds (2.0f);


			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("digger").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = true;

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();
			
		}		
		

		if (digForwardCount == 2) {

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Glow2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Glow2").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("digforwardb").GetComponent<tk2dButton>().enabled = false;
			
			iTween.MoveTo(GameObject.Find("digger"),iTween.Hash("X",6.13f,"y",-1.09f,
			                                                     
			                                                     "easetype",iTween.EaseType.linear,"islocal",true,"time",2f));
			
			
			GameObject.Find ("digger").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("digger").GetComponent<Animator> ().SetBool ("dig", false);
			
			yield return new WaitForSeconds (2.0f);
			
			
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("digger").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = true;

			GameObject.Find ("truck moving").GetComponent<AudioSource> ().Stop ();
			
		}		
	}
	/// <summary>
	/// Plays one dig of the truck in six stages. Every stage hides digGlow4, disables downword,
	/// restarts truck-anim with dig2 false, waits 1.5 seconds, grows a burrow in y, then shows
	/// Glow3 and enables the upward button.
	/// </summary>
	IEnumerator digging(){
		
		diggingCount = diggingCount + 1;

		if (diggingCount == 1) {

			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = false;


			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = false;



						// Stage 1 only switches the animator on; later stages must also rebind it
						// to restart the clip.
						GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;
			
						GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", false);
			

			// Lets the truck animation play for 1.5 seconds before the burrow starts to grow.
			yield return new WaitForSeconds (1.5f);
			
			
			// Only y is given, so burrow goes to 0.4 here, 0.8 in stage 2 and 1 in stage 3; stages
			// 4 to 6 repeat 0.4, 0.8, 1 on burrow2.
			iTween.ScaleTo (GameObject.Find ("burrow"),
			                iTween.Hash ("y", 0.4f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = true;

			// Enabling upward hands the next step to the control that digdownward disables first.
			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = true;

		}
		


		if (diggingCount == 2) {


			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = false;
			
			
			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = false;




			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = false;
			// Disabling, rebinding and re-enabling puts truck-anim back at its default state, so
			// its clip plays from the start again instead of staying where digdownward left it.
			GameObject.Find ("truck-anim").GetComponent<Animator> ().Rebind ();

			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", false);

			yield return new WaitForSeconds (1.5f);
			
			
			iTween.ScaleTo (GameObject.Find ("burrow"),
			                iTween.Hash ("y", 0.8f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = true;

		}


		
		// Third burrow step: burrow reaches full height (y 1), which ends its growth.
		if (diggingCount == 3) {

			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = false;
			
			
			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = false;


			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("truck-anim").GetComponent<Animator> ().Rebind ();
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", false);

			yield return new WaitForSeconds (1.5f);
			
			
			iTween.ScaleTo (GameObject.Find ("burrow"),
			                iTween.Hash ("y", 1f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = true;

		}


		
		// From here the same steps switch to burrow2, so two holes fill three steps each: counts
		// 1–3 act on burrow, 4–6 on burrow2.
		if (diggingCount == 4) {


			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = false;
			
			
			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = false;



			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("truck-anim").GetComponent<Animator> ().Rebind ();
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", false);

			yield return new WaitForSeconds (1.5f);
			
			
			iTween.ScaleTo (GameObject.Find ("burrow2"),
			                iTween.Hash ("y", 0.4f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = true;

		}


		
		if (diggingCount == 5) {

			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = false;
			
			
			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = false;


			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("truck-anim").GetComponent<Animator> ().Rebind ();
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", false);

			yield return new WaitForSeconds (1.5f);
			
			
			iTween.ScaleTo (GameObject.Find ("burrow2"),
			                iTween.Hash ("y", 0.8f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = true;

		}


		
		// Last stage; a seventh start matches no block and returns without changing the scene.
		if (diggingCount == 6) {

			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = false;
			
			
			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = false;


			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("truck-anim").GetComponent<Animator> ().Rebind ();
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", false);

			yield return new WaitForSeconds (1.5f);
			
			
			iTween.ScaleTo (GameObject.Find ("burrow2"),
			                iTween.Hash ("y", 1f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = true;

		}
		

		
	}
	/// <summary>
	/// Dumps sand from the truck in six stages that alternate with digging. Each stage hides Glow3,
	/// disables upward, sets dig2 to true, waits 2 seconds, raises a sand pile in y and plays a
	/// particle effect with a voice clip. Stages 1, 2, 4 and 5 then re-enable downword and
	/// digGlow4; stages 3 and 6 hand over elsewhere.
	/// </summary>
	IEnumerator digdownward(){

		digDownwardCount = digDownwardCount + 1;

		if (digDownwardCount == 1) {
		

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = false;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = false;

			// Setting dig2 to true here and back to false in digging is what switches truck-anim
			// between its two motions.
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", true);

			yield return new WaitForSeconds (2f);

			
			// loadersand steps through 0.5, 0.8 and 1 over stages 1–3; stages 4–6 repeat those
			// values on loadersand2.
			iTween.ScaleTo (GameObject.Find ("loadersand"),
			                iTween.Hash ("y", 0.5f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			// Each stage picks one of starpart, star4, starpart2 or starpart3 and its own audio
			// source, so these names must all exist and be active.
			GameObject.Find ("starpart").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Amazing").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = true;

		}


		if (digDownwardCount == 2) {

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = false;

			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = false;

			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", true);
			
			yield return new WaitForSeconds (2f);
			
			
			iTween.ScaleTo (GameObject.Find ("loadersand"),
			                iTween.Hash ("y", 0.8f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("star4").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Fantastic").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = true;

		}


		// After the third load the sequence moves to the second loader run: it tweens the camera
		// and swaps the buttons back instead of re-enabling downword.
		if (digDownwardCount == 3) {
			
			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = false;
			
			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = false;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", true);
			
			yield return new WaitForSeconds (2f);
			
			
			iTween.ScaleTo (GameObject.Find ("loadersand"),
			                iTween.Hash ("y", 1f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("starpart2").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Outstanding").GetComponent<AudioSource> ().Play ();

			// The animator is switched on here, which the next digging stage disables and rebinds
			// anyway.
			GameObject.Find ("truck-anim").GetComponent<Animator> ().enabled = true;


			// Pans tk2dCamera to local x 9.570 over 1 second, linear.
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.570f,
			                                                     
			                                                     "easetype",iTween.EaseType.linear,"islocal",true,"time",1.0f));



			// Reverses the swap made in loaderforward so loaderbutton is visible again.
			loaderbutton.SetActive(true);

			diggerbutton.SetActive(false);



			GameObject.Find ("loaderforward-glow").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("loaderforward-glow").GetComponent<SpriteRenderer> ().enabled = true;

			// Re-enables forwardb, letting loaderforward run its second stage with the counter now
			// at 1.
			GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled = true;
			
		}

		// Stages 4 and 5 repeat the earlier pattern on loadersand2 with different effects and
		// clips.
		if (digDownwardCount == 4) {

			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = false;
			
			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = false;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", true);
			
			yield return new WaitForSeconds (2f);
			
			
			iTween.ScaleTo (GameObject.Find ("loadersand2"),
			                iTween.Hash ("y", 0.5f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("starpart3").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Wow").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = true;
		}


		if (digDownwardCount == 5) {
			
			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = false;
			
			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = false;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", true);
			
			yield return new WaitForSeconds (2f);
			
			
			iTween.ScaleTo (GameObject.Find ("loadersand2"),
			                iTween.Hash ("y", 0.8f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("starpart").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Nice work").GetComponent<AudioSource> ().Play ();

			GameObject.Find ("digGlow4").GetComponent<Animator> ().enabled = true;
			
			GameObject.Find ("digGlow4").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("downword").GetComponent<tk2dButton>().enabled = true;
		}


		// Final stage: fills loadersand2 to 1, then drives loader1 out and brings in Next-b
		// instead of enabling another dig.
		if (digDownwardCount == 6) {
			
			GameObject.Find ("Glow3").GetComponent<Animator> ().enabled = false;
			
			GameObject.Find ("Glow3").GetComponent<SpriteRenderer> ().enabled = false;
			
			GameObject.Find ("upward").GetComponent<tk2dButton>().enabled = false;
			
			GameObject.Find ("truck-anim").GetComponent<Animator> ().SetBool ("dig2", true);
			
			yield return new WaitForSeconds (2f);
			
			
			iTween.ScaleTo (GameObject.Find ("loadersand2"),
			                iTween.Hash ("y", 1f, 
			             "easetype", iTween.EaseType.linear, "time", 1f));

			GameObject.Find ("starpart2").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("Great job").GetComponent<AudioSource> ().Play ();


			// A 1-second move to X 18.51; the animator runs only for that second.
			iTween.MoveTo(GameObject.Find("loader1"),iTween.Hash("X",18.51f,
			                                                     
			                                                     "easetype",iTween.EaseType.linear,"islocal",true,"time",1.0f));

			GameObject.Find ("loader1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("loader1").GetComponent<Animator> ().SetBool ("loader", false);
			
			// Keeps loader1's animator running exactly as long as the move before it is switched
			// off.
			yield return new WaitForSeconds (1f);
			
			GameObject.Find ("loader1").GetComponent<Animator> ().enabled = false;


			// Moves Next-b to X 13.63, y 3.16 with a bouncing ease over 1 second.
			iTween.MoveTo(GameObject.Find("Next-b"),iTween.Hash("X",13.63f,"y",3.16f,

			                                                    "easetype",iTween.EaseType.easeInOutBounce,"islocal",true,"time",1.0f));



		}
	




	}

	/// <summary>
	/// Plays Next-b's animator for 1 second, then sets LoadingScene.SceneNumber to 3 and loads the
	/// scene named LoadingScene.
	/// </summary>
	IEnumerator nextfun(){
		GameObject.Find ("Next-b").GetComponent<Animator> ().enabled = true;
		

		yield return new WaitForSeconds (1f);

		// Must be set before LoadScene, since the load starts at the end of this frame and this
		// coroutine does not resume.
		LoadingScene.SceneNumber = 3;

		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}

}
