/*
 * Places three rods in order on matching shadow targets. The object shadow1 accepts rod1, shadow2
 * accepts rod2, and shadow3 accepts rod3. Each match snaps the rod onto its shadow, plays a praise
 * sound, pans the camera and reveals the next shadow and rod. Colliders on both sides are turned
 * off after a match, so each step fires once. The third step brings in weldmachine and then
 * enables col1, which the machinepart trigger in weldingmachine waits for.
 */
using UnityEngine;
using System.Collections;



public class wedingcol : MonoBehaviour {

	
	// Use this for initialization
	public int count=0;
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}



	/// <summary>
	/// Runs as a coroutine so that the third branch can pause, while the first two branches finish
	/// in a single frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)//this function is colllider function 
	{
		if (gameObject.transform.name=="shadow1" && other.gameObject.transform.name=="rod1")
		{
			GameObject.Find("windi1").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("windi1").GetComponent<Animator>().enabled=false;
			// Turning off this shadow's collider and the rod's collider keeps this step from
			// running a second time.
			gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(GameObject.Find("dragrod1").GetComponent<Drag>());
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			print("collide ");
		
		
			// The object moved is dragrod1, looked up by name, not the entering rod1 collider, and
			// it takes the shadow's world position.
			GameObject.Find("dragrod1").transform.position=gameObject.transform.position;
			GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
			GameObject.Find("dragrod1").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("shadow2").GetComponent<SpriteRenderer>().enabled=true;
			// The camera pans to local x 3.33 while dragrod2 springs to local (-0.23, -0.13),
			// readying shadow2.
			iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash("x",3.33f , "easetype", iTween.EaseType.linear,"islocal",true,"time",1.0f));
			iTween.MoveTo (GameObject.Find("dragrod2"), iTween.Hash("x",-0.230f ,"y",-0.130f,"easetype", iTween.EaseType.spring,"time",1.0f,"islocal",true));
			GameObject.Find("drag").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.name=="shadow2" && other.gameObject.transform.name=="rod2")
		{
			GameObject.Find("windi2").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("windi2").GetComponent<Animator>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(GameObject.Find("dragrod2").GetComponent<Drag>());
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("dragrod2").transform.position=gameObject.transform.position;
			GameObject.Find("Exceptional").GetComponent<AudioSource>().Play();
			GameObject.Find("dragrod2").GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("shadow3").GetComponent<SpriteRenderer>().enabled=true;
			// The camera moves on to x 9.59, and dragrod3 springs in next to shadow3.
			iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash("x",9.59f , "easetype", iTween.EaseType.linear,"islocal",true,"time",1.0f));
			iTween.MoveTo (GameObject.Find("dragrod3"), iTween.Hash("x",6.48f,"y",-0.13f, "easetype", iTween.EaseType.spring,"time",1.0f,"islocal",true));
	
			GameObject.Find("drag").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.name=="shadow3" && other.gameObject.transform.name=="rod3")
		{
			GameObject.Find("windi3").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("windi3").GetComponent<Animator>().enabled=false;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			Destroy(GameObject.Find("dragrod3").GetComponent<Drag>());
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			GameObject.Find("dragrod3").transform.position=gameObject.transform.position;
			GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
			GameObject.Find("dragrod3").GetComponent<BoxCollider>().enabled=false;
			// Weldmachine springs in over two seconds, and the col1 collider is enabled only after
			// the half-second wait, together with the windi-1 hint.
			iTween.MoveTo (GameObject.Find("weldmachine"), iTween.Hash("x",12.21f ,"y", 0.62f ,"easetype", iTween.EaseType.spring,"time",2.0f,"islocal",true));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("windi-1").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("windi-1").GetComponent<Animator>().enabled=true;
			GameObject.Find("col1").GetComponent<BoxCollider>().enabled=true;
			
		}
		
		
	}
	
}
