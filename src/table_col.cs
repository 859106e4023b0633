/*
 * Drives a three-step cutting sequence on the object named table. Each wood piece tagged w1, w2 or
 * w3 that enters its trigger is locked in place and slides across the cutter while sparks burst.
 * Each step then adds a Drag component to the next tagged piece, so the order w1, w2, w3 follows
 * from that chain. The w3 step ends the sequence by stopping the cutter animators and bringing in
 * the Next-b button. Scene objects are looked up by name on every step, so they must exist and be
 * active when the trigger fires.
 */
using UnityEngine;
using System.Collections;

public class table_col : MonoBehaviour {

	public  GameObject w1;
	public GameObject w2;
	public GameObject w3;
	private bool wood1 = true, wood2 = false, wood3 = false;
	public AudioSource[] sounds;
	// Use this for initialization
	void Start () {
	
	}
	 
	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// Returning IEnumerator makes Unity run this trigger callback as a coroutine, so the waits
	/// below pause only this sequence and not the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other)//this function is colllider function 
	{
		if (gameObject.transform.name == "table")
		{
			// Random.Range with int bounds excludes the upper bound, so index 0, 1 or 2 is picked
			// and sounds must hold at least three entries; any collider entering the table plays
			// one, tagged or not.
			int soundIndex = Random.Range(0, 3);
			sounds[soundIndex].GetComponent<AudioSource>().Play();
			if (other.gameObject.transform.tag == "w1")
			{
				GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("indi-10").GetComponent<Animator>().enabled = false;
				w1.GetComponent<SpriteRenderer>().sortingOrder = 10;
				// Removing Drag and turning off the piece's collider stop it from being grabbed
				// again or re-entering this trigger while it animates.
				Destroy(other.gameObject.GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("cutter").GetComponent<Animator>().enabled = true;
				GameObject.Find("cut-part").GetComponent<Animator>().enabled = true;

				// Timeline for each piece: the 3-second slide starts, sparks start at 0.9 s, stop
				// at 1.9 s, and the next wood-sheet animator starts at 2.9 s, just before the
				// slide ends.
				iTween.MoveTo(other.gameObject, iTween.Hash("X", 24.54f, "y", -0.39f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
				yield return new WaitForSeconds(0.9f);
				GameObject.Find("part7").GetComponent<ParticleSystem>().Play();
				yield return new WaitForSeconds(1f);
				GameObject.Find("part7").GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(1f);
				GameObject.Find("wood-sheet").GetComponent<Animator>().enabled = true;
				// FindWithTag returns a single object tagged w2, and giving it Drag readies the
				// second step.
				GameObject.FindWithTag("w2").AddComponent<Drag>();
				

			
			}

			if (other.gameObject.transform.tag == "w2")
			{
				GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("indi-10").GetComponent<Animator>().enabled = false;
				Destroy(other.gameObject.GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				w2.GetComponent<SpriteRenderer>().sortingOrder = 10;
				
				iTween.MoveTo(other.gameObject, iTween.Hash("X", 24.54f, "y", -0.39f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
				yield return new WaitForSeconds(0.9f);
				GameObject.Find("part7").GetComponent<ParticleSystem>().Play();
				yield return new WaitForSeconds(1f);
				GameObject.Find("part7").GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(1f);
				GameObject.Find("wood-sheet (1)").GetComponent<Animator>().enabled = true;
				GameObject.FindWithTag("w3").AddComponent<Drag>();
				

			}
			if (other.gameObject.transform.tag == "w3")
			{
				// Only the last piece shows a banner, this time at the top.
				DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
				GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("indi-10").GetComponent<Animator>().enabled = false;
				Destroy(other.gameObject.GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				w3.GetComponent<SpriteRenderer>().sortingOrder = 10;
				iTween.MoveTo(other.gameObject, iTween.Hash("X", 24.54f, "y", -0.39f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
				yield return new WaitForSeconds(0.9f);
				GameObject.Find("part7").GetComponent<ParticleSystem>().Play();
				yield return new WaitForSeconds(1f);
				GameObject.Find("part7").GetComponent<ParticleSystem>().Stop();
				yield return new WaitForSeconds(1f);
				GameObject.Find("wood-sheet (2)").GetComponent<Animator>().enabled = true;
				// The cutter and cut-part animators were started by the w1 step and stay on until
				// this point.
				GameObject.Find("cutter").GetComponent<Animator>().enabled = false;
				GameObject.Find("cut-part").GetComponent<Animator>().enabled = false;
				iTween.MoveTo(GameObject.Find("Next-b"), iTween.Hash("X", 21.75f, "y", 3.21f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1f));
			
			}

		}
	}
}
