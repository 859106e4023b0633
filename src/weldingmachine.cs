/*
 * Runs four welding spots in order on the object named machinepart. When col1, col2, col3 or col4
 * enters its trigger, weldmachine snaps to a spot and animates with sparks and sound for three
 * seconds. It then gets Drag back, and the next col collider and windi hint are enabled. During
 * each weld the col collider and machinepart's own collider are turned off, so only one weld runs
 * at a time and a spot can trigger only after it is enabled. The col4 step ends the chain by
 * moving weldmachine off and bringing in Next-b.
 */
using UnityEngine;
using System.Collections;



public class weldingmachine : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}


	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs as a coroutine so that each weld can wait three seconds without blocking the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)//this function is colllider function 
	{
		if (gameObject.transform.name=="machinepart")
		{
			if (other.gameObject.transform.name=="col1")
			{
				GameObject.Find("windi-1").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("windi-1").GetComponent<Animator>().enabled=false;
				// A 0.1-second tween snaps weldmachine to the weld spot, which for col1 is local
				// (9.75, 0.04).
				iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x",9.75f ,"y", 0.040f , "easetype", iTween.EaseType.linear,"time",0.1f,"islocal",true));

				// Drag is destroyed at the start and added back after the wait; Destroy takes
				// effect at the end of the frame, so the later AddComponent creates the only Drag
				// component.
				Destroy(GameObject.Find("weldmachine").GetComponent<Drag>());
				// Turning off machinepart's collider stops a second col from starting another weld
				// during the three-second wait.
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=true;
				GameObject.Find("spark").GetComponent<ParticleSystem>().Play();
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Play();
				other.gameObject.GetComponent<BoxCollider>().enabled=false;

				// Sparks, sound and the machine animator run for exactly this wait before they
				// stop.
				yield return new WaitForSeconds(3);
				GameObject.Find("spark").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Stop();
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=false;
				GameObject.Find("weldmachine").AddComponent<Drag>();
				GameObject.Find("weldmachine").GetComponent<Drag>().enabled=true;
			
				GameObject.Find("Great job").GetComponent<AudioSource>().Play();
			// machinepart's collider comes back on only after the weld, so the next spot can
			// trigger.
			gameObject.GetComponent<BoxCollider>().enabled=true;


			GameObject.Find("windi-2").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("windi-2").GetComponent<Animator>().enabled=true;
			// Enabling col2's collider is what allows the second step to run.
			GameObject.Find("col2").GetComponent<BoxCollider>().enabled=true;
			}
			if (other.gameObject.transform.name=="col2")
			{
				GameObject.Find("windi-2").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("windi-2").GetComponent<Animator>().enabled=false;
				iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x",8.57f ,"y", 1.64f , "easetype", iTween.EaseType.linear,"time",0.1f,"islocal",true));
				Destroy(GameObject.Find("weldmachine").GetComponent<Drag>());
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=true;
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("spark").GetComponent<ParticleSystem>().Play();
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Play();
				other.gameObject.GetComponent<BoxCollider>().enabled=false;

				yield return new WaitForSeconds(3);
				
				GameObject.Find("spark").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=false;
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Stop();
				GameObject.Find("Very good").GetComponent<AudioSource>().Play();

				// After the second weld, the camera pans to local x 7.15 to show the third spot.
				iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash("x",7.15f , "easetype", iTween.EaseType.linear,"islocal",true,"time",1.0f));
				GameObject.Find("weldmachine").AddComponent<Drag>();
				GameObject.Find("weldmachine").GetComponent<Drag>().enabled=true;
				gameObject.GetComponent<BoxCollider>().enabled=true;

				GameObject.Find("windi-3").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("windi-3").GetComponent<Animator>().enabled=true;
				GameObject.Find("col3").GetComponent<BoxCollider>().enabled=true;
			}
			
			if (other.gameObject.transform.name=="col3")
			{
				GameObject.Find("windi-3").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("windi-3").GetComponent<Animator>().enabled=false;
			
				// For col3 the machine snaps to local (4.34, 0.09).
				iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x", 4.34f,"y", 0.090f , "easetype", iTween.EaseType.linear,"time",0.1f,"islocal",true));

				Destroy(GameObject.Find("weldmachine").GetComponent<Drag>());
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=true;
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("spark").GetComponent<ParticleSystem>().Play();
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Play();
				other.gameObject.GetComponent<BoxCollider>().enabled=false;

				yield return new WaitForSeconds(3);

				GameObject.Find("welding-spark").GetComponent<AudioSource>().Stop();
				GameObject.Find("spark").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=false;
				GameObject.Find("Nice work").GetComponent<AudioSource>().Play();

				// The camera pans back to x 2.15 for the last spot.
				iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash("x",2.15f , "easetype", iTween.EaseType.linear,"islocal",true,"time",1.0f));
				GameObject.Find("weldmachine").AddComponent<Drag>();
				GameObject.Find("weldmachine").GetComponent<Drag>().enabled=true;
			gameObject.GetComponent<BoxCollider>().enabled=true;

				GameObject.Find("windi-4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("windi-4").GetComponent<Animator>().enabled=true;
			GameObject.Find("col4").GetComponent<BoxCollider>().enabled=true;
				// After the col3 weld, weldmachine is moved to local (5.23, 1.01) within 0.1
				// seconds, before the col4 step starts.
				iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x",5.23f ,"y", 1.01f , "easetype", iTween.EaseType.linear,"time",0.1f,"islocal",true));
			}
			
			if (other.gameObject.transform.name=="col4")
			{
				GameObject.Find("windi-4").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("windi-4").GetComponent<Animator>().enabled=false;
				iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x", 2.78f ,"y", 1.56f , "easetype", iTween.EaseType.linear,"time",0.1f,"islocal",true));
				
				Destroy(GameObject.Find("weldmachine").GetComponent<Drag>());
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=true;
				// In this branch machinepart's collider is not turned back on, so no further weld
				// can trigger after col4.
				gameObject.GetComponent<BoxCollider>().enabled=false;
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Play();
				GameObject.Find("spark").GetComponent<ParticleSystem>().Play();
				other.gameObject.GetComponent<BoxCollider>().enabled=false;

				yield return new WaitForSeconds(3);
				GameObject.Find("welding-spark").GetComponent<AudioSource>().Stop();
				GameObject.Find("spark").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("weldmachine").GetComponent<Animator>().enabled=false;
				// Once done, weldmachine moves to local (11.42, 7.69) over one second and Next-b
				// slides in.
				iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x",11.42f ,"y", 7.69f , "easetype", iTween.EaseType.linear,"time",1.0f,"islocal",true));
				GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
				
				iTween.MoveTo (GameObject.Find("Next-b"), iTween.Hash("x",6.26f ,"y", 3.22f , "easetype", iTween.EaseType.linear,"time",1.0f,"islocal",true));



			}

		}	
	}
}
