/*
 * Runs a sand-and-cement loading sequence, triggered whenever the object named "collect-col"
 * enters the trigger of an object named "sand", "mixer" or "cement". Three private counters pick
 * which stage runs. Each pickup shows one load sprite, shrinks the source pile, turns off the
 * source collider and turns on the mixer collider. Each mixer contact then plays an unloading
 * animation and afterwards turns a source collider back on. Sand pickups pair with deliveries 1 to
 * 3 and cement pickups with deliveries 4 to 6, so the colliders keep the player on that order.
 * Every scene object is looked up by name through GameObject.Find on each use, so renaming one
 * breaks the step that uses it.
 */
using UnityEngine;
using System.Collections;

public class collectorCol : MonoBehaviour {
	/// <summary>
	/// Only values 1 to 3 do anything; the counter is never reset, so any contact after the third
	/// only raises it.
	/// </summary>
	int sandCount;
	/// <summary>
	/// Counts every mixer contact, for sand and cement loads alike, so values 1 to 3 unload sand
	/// and 4 to 6 unload cement.
	/// </summary>
	int deliveryCount;
	/// <summary>
	/// Counts cement pickups separately from sand; the first one can only happen once delivery 3
	/// has turned the cement collider on.
	/// </summary>
	int cementCount;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Declared as IEnumerator so Unity runs it as a coroutine, letting the mixer cases wait with
	/// WaitForSeconds across frames. Every branch also checks that this object is named
	/// "collect-col", so on any other object the script does nothing.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other){

		if(gameObject.transform.name == "collect-col" && other.gameObject.transform.name == "sand"){

				// The counter is raised before the checks, so the first contact matches case 1.
				sandCount = sandCount + 1;
				// The sand collider is turned off here and only turned back on after the matching
				// delivery, so a pile can't be picked twice before it is unloaded.
				if(sandCount == 1){
					GameObject.Find("collector-indi").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("collector-indi").GetComponent<Animator>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false; 
					GameObject.Find("a2").GetComponent<SpriteRenderer>().enabled = true;	
					// The sand pile scales to 0.5, then 0.3, then 0 over the three pickups, so it
					// looks empty after the third.
					iTween.ScaleTo(GameObject.Find("sand"), iTween.Hash("x",0.5f, "y",0.5f, "easetype", iTween.EaseType.linear, "time", 1f));
					GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
					// The mixer collider is turned on only while a load is carried, so touching
					// the mixer with an empty scoop does not add to deliveryCount.
					GameObject.Find("mixer").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = true;
				}
				if(sandCount == 2){
					GameObject.Find("collector-indi").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("collector-indi").GetComponent<Animator>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
					// Each sand pickup shows a different load sprite: a2, then a2 (1), then a2
					// (2), which the matching delivery later shrinks away.
					GameObject.Find("a2 (1)").GetComponent<SpriteRenderer>().enabled = true;
					iTween.ScaleTo(GameObject.Find("sand"), iTween.Hash("x",0.3f, "y",0.3f, "easetype", iTween.EaseType.linear, "time", 1f));
					GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
					GameObject.Find("mixer").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = true;

				}
				if(sandCount == 3){
					GameObject.Find("collector-indi").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("collector-indi").GetComponent<Animator>().enabled = false;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;  
					GameObject.Find("a2 (2)").GetComponent<SpriteRenderer>().enabled = true;
					// Scaling to zero hides the pile. It is not destroyed, so later calls to
					// GameObject.Find("sand") still find it.
					iTween.ScaleTo(GameObject.Find("sand"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 1f));
					GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
					GameObject.Find("mixer").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = true;
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
		}

		if(gameObject.transform.name == "collect-col" && other.gameObject.transform.name == "mixer"){

			// The delivery number picks the sprite to shrink: 1 to a2, 2 to a2 (1), 3 to a2 (2), 4
			// to b1, 5 to b2, 6 to b3.
			deliveryCount = deliveryCount + 1;

			if(deliveryCount == 1){
				// The collector slides to local (10.45, 1.85) over 0.5 s. Its Drag component is
				// removed so the player can't move it while the unloading plays.
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",10.45f,"y",1.85f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				Destroy(GameObject.Find("collector").GetComponent<Drag>());
				// Turning the mixer collider off before the first wait keeps repeated contacts
				// during the animation from raising deliveryCount more than once per load.
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = false;
				// Waits 1 s, shrinks the load over 2 s, then waits those 2 s so the sprite is gone
				// before the collector moves back.
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("a2"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 2f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				// Back to local (7.12, 1.4). A new Drag component is added, since the old one was
				// destroyed.
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",7.12f,"y",1.4f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				GameObject.Find("collector").AddComponent<Drag>();
				// Only the first delivery writes GameManager.Instance.is_old_position. It stores
				// this object's world position, not the collector's.
				GameManager.Instance.is_old_position = gameObject.transform.position;
				GameObject.Find("collector-indi").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("collector-indi").GetComponent<Animator>().enabled = true;
				// Turning the sand collider back on lets the next sand contact raise sandCount to
				// the next case.
				GameObject.Find("sand").GetComponent<BoxCollider>().enabled = true;
			}

			if(deliveryCount == 2){
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",10.45f,"y",1.85f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				Destroy(GameObject.Find("collector").GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("a2 (1)"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 2f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",7.12f,"y",1.4f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				GameObject.Find("collector").AddComponent<Drag>();
				GameObject.Find("collector-indi").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("collector-indi").GetComponent<Animator>().enabled = true;
				GameObject.Find("sand").GetComponent<BoxCollider>().enabled = true;
			}
			// After the third sand load the sand collider stays off, which ends the sand stage.
			// The cement stage opens instead.
			if(deliveryCount == 3){
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",10.45f,"y",1.85f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				Destroy(GameObject.Find("collector").GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("a2 (2)"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 2f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				// The collector is parked at local (6.04, 1.77) rather than (7.12, 1.4), the spot
				// used for the cement loads.
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",6.04f,"y",1.77f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				GameObject.Find("collector").AddComponent<Drag>();
				yield return new WaitForSeconds(1f);
				// The mixer-indi2 indicator appears 1 s after the move starts. The cement collider
				// follows 1 s later, so cement can only be picked once the indicator is showing.
				GameObject.Find("mixer-indi2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("mixer-indi2").GetComponent<Animator>().enabled = true;
				yield return new WaitForSeconds(1f);
				GameObject.Find("cement").GetComponent<BoxCollider>().enabled = true;

			}
			// Deliveries 4 and 5 follow the same steps as delivery 3, shrinking b1 and b2 and
			// turning the cement collider back on for the next pickup.
			if(deliveryCount == 4){
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",10.45f,"y",1.85f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				Destroy(GameObject.Find("collector").GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("b1"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 2f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",6.04f,"y",1.77f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				GameObject.Find("collector").AddComponent<Drag>();
				yield return new WaitForSeconds(1f);
				GameObject.Find("mixer-indi2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("mixer-indi2").GetComponent<Animator>().enabled = true;
				yield return new WaitForSeconds(1f);
				GameObject.Find("cement").GetComponent<BoxCollider>().enabled = true;
			}
			if(deliveryCount == 5){
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",10.45f,"y",1.85f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				Destroy(GameObject.Find("collector").GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("b2"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 2f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",6.04f,"y",1.77f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				GameObject.Find("collector").AddComponent<Drag>();
				yield return new WaitForSeconds(1f);
				GameObject.Find("mixer-indi2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("mixer-indi2").GetComponent<Animator>().enabled = true;
				yield return new WaitForSeconds(1f);
				GameObject.Find("cement").GetComponent<BoxCollider>().enabled = true;
			}
			// This is the last delivery. The Drag removed below is never added back, so the
			// collector stays fixed from here on.
			if(deliveryCount == 6){
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",10.45f,"y",1.85f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				Destroy(GameObject.Find("collector").GetComponent<Drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(1f);
				iTween.ScaleTo(GameObject.Find("b3"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 2f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				// The collector moves to local (6.27, 5.28). After 1 s the camera slides to local
				// x 0 over 3 s.
				iTween.MoveTo(GameObject.Find ("collector"),iTween.Hash("x",6.27f,"y",5.28f, "easetype", iTween.EaseType.linear, "time", 0.5f, "islocal", true));
				yield return new WaitForSeconds(1f);
				iTween.MoveTo(GameObject.Find ("tk2dCamera"),iTween.Hash("x",0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3f));
				yield return new WaitForSeconds(1f);
				GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
				GameObject.Find("mixer").GetComponent<Animator>().enabled = true;
				// The mixer Animator runs with "mixt" set to false while the mixer slides to local
				// x 4.08 over 3 s, the same time as the camera. The mixer-indi indicator moves
				// over 1 s.
				GameObject.Find("mixer").GetComponent<Animator>().SetBool("mixt",false);
				iTween.MoveTo(GameObject.Find("mixer"),iTween.Hash("X",4.08f,"easetype",iTween.EaseType.linear, "islocal", true, "time", 3f));
				iTween.MoveTo(GameObject.Find("mixer-indi"),iTween.Hash("X",1.23f, "y",1.11f,"easetype",iTween.EaseType.linear, "islocal", true, "time", 1f));
				// The 3 s wait matches the 3 s moves. The truck sound and the mixer Animator are
				// stopped only once the moves are done.
				yield return new WaitForSeconds(3f);
				GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
				GameObject.Find("mixer").GetComponent<Animator>().enabled = false;
				GameObject.Find("pump-indi").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("pump-indi").GetComponent<Animator>().enabled = true;
				// The pump indicator appears and the pump-part tk2dButton is enabled, passing
				// control to the pump step.
				GameObject.Find("pump-part").GetComponent<tk2dButton>().enabled = true;

			}
		}

		// Mirrors the sand branch. Each cement pickup turns the mixer collider on again for
		// deliveries 4 to 6.
		if(gameObject.transform.name == "collect-col" && other.gameObject.transform.name == "cement"){

			cementCount = cementCount + 1;
			if(cementCount == 1){
				GameObject.Find("mixer-indi2").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi2").GetComponent<Animator>().enabled = false;
				// Turning off the cement collider stops a second pickup until the next delivery
				// turns it back on.
				other.gameObject.GetComponent<BoxCollider>().enabled = false; 
				GameObject.Find("b1").GetComponent<SpriteRenderer>().enabled = true;	
				// The cement pile scales to 0.5, then 0.3, then 0, while the b1, b2 and b3 load
				// sprites are shown in turn.
				iTween.ScaleTo(GameObject.Find("cement"), iTween.Hash("x",0.5f, "y",0.5f, "easetype", iTween.EaseType.linear, "time", 1f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				GameObject.Find("mixer").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = true;
			}
			if(cementCount == 2){
				GameObject.Find("mixer-indi2").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi2").GetComponent<Animator>().enabled = false;
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("b2").GetComponent<SpriteRenderer>().enabled = true;
				iTween.ScaleTo(GameObject.Find("cement"), iTween.Hash("x",0.3f, "y",0.3f, "easetype", iTween.EaseType.linear, "time", 1f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				GameObject.Find("mixer").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = true;

			}
			if(cementCount == 3){
				GameObject.Find("mixer-indi2").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("mixer-indi2").GetComponent<Animator>().enabled = false;
				other.gameObject.GetComponent<BoxCollider>().enabled = false;  
				GameObject.Find("b3").GetComponent<SpriteRenderer>().enabled = true;
				// The third cement pickup empties the pile. No later delivery turns the cement
				// collider back on.
				iTween.ScaleTo(GameObject.Find("cement"), iTween.Hash("x",0f, "y",0f, "easetype", iTween.EaseType.linear, "time", 1f));
				GameObject.Find("sparcle-3").GetComponent<AudioSource>().Play();
				GameObject.Find("mixer").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("mixer-indi").GetComponent<Animator>().enabled = true;
			}
		}


	}		
		
}
