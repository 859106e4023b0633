/*
 * Runs one pour of the bucket into the mixer each time the object named Baltic enters the trigger
 * of the object named mixer, and counts the pours. Each pour locks dragging and the mixer
 * collider, tilts and empties Baltic, puts it back, and re-enables the next control. That is the
 * pump button after pours 1 and 2 and the mix button after pour 3. Together with
 * Mixture.pump_func, which re-arms the mixer collider and indicator, this forms a pump-then-pour
 * loop of three rounds.
 */
using UnityEngine;
using System.Collections;

public class mixCol : MonoBehaviour {
	/// <summary>
	/// Pours started by this component. Values above 3 match no branch, so later entries do
	/// nothing.
	/// </summary>
	int pourCount = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below delay the pour
	/// without blocking the frame. The name checks restrict it to Baltic meeting a collider on the
	/// object named mixer.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other)
	{

		if(gameObject.transform.name =="Baltic")
		{
			print ("Balti_1");
			if(other.gameObject.transform.name == "mixer")
			{
				print ("Balti_2");
				pourCount = pourCount + 1;
				// Destroying Drag and disabling the mixer's BoxCollider first keeps a second entry
				// from starting a pour while this one runs.
				if(pourCount == 1)
				{
					print ("Balti-3");
					Destroy(gameObject.GetComponent<Drag>());
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
					GameObject.Find ("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find ("mixer-indi").GetComponent<Animator>().enabled = false;
					// Moves Baltic over the mixer in 0.5 s, tilts it to -61.37 degrees, then plays
					// the pour. balti-water shrinks to zero with a 1 s delay plus 3 s time, which
					// the 4 s wait covers.
					iTween.MoveTo(GameObject.Find("Baltic"),iTween.Hash("x",-0.38f,"y",1.14f,"easetype",iTween.EaseType.linear,"time",0.5)); 
					yield return new WaitForSeconds(1);
					iTween.RotateTo(GameObject.Find("Baltic"),iTween.Hash("z",-61.37f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					yield return new WaitForSeconds(1);
					GameObject.Find("balti-part").GetComponent<ParticleSystem>().Play();	
					GameObject.Find("water tap").GetComponent<AudioSource>().Play();	
					
					iTween.ScaleTo(GameObject.Find("balti-water"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"delay",1f,"time",3f));  
			
					yield return new WaitForSeconds(4);
					
					GameObject.Find("balti-part").GetComponent<ParticleSystem>().Stop();	
					GameObject.Find("water tap").GetComponent<AudioSource>().Stop();	
					// Rotates Baltic back and waits 1 s for the rotation, then returns it to its
					// rest position. The pump button and its indicator are re-enabled for the next
					// round.
					iTween.RotateTo(GameObject.Find("Baltic"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					yield return new WaitForSeconds(1);
					iTween.MoveTo(GameObject.Find("Baltic"),iTween.Hash("x",-2.361f,"y",-1.57f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					
					GameObject.Find("pump-part").GetComponent<tk2dButton>().enabled =true;
					GameObject.Find ("pump-indi").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("pump-indi").GetComponent<Animator>().enabled = true;
				
				}
			// Pour 2 repeats pour 1 step for step and again ends by enabling the pump button.
			if(pourCount == 2)
				{
					
					Destroy(gameObject.GetComponent<Drag>());
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
					GameObject.Find ("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find ("mixer-indi").GetComponent<Animator>().enabled = false;
					iTween.MoveTo(GameObject.Find("Baltic"),iTween.Hash("x",-0.38f,"y",1.14f,"easetype",iTween.EaseType.linear,"time",0.5)); 
					yield return new WaitForSeconds(1);
					iTween.RotateTo(GameObject.Find("Baltic"),iTween.Hash("z",-61.37f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					yield return new WaitForSeconds(1);
					GameObject.Find("balti-part").GetComponent<ParticleSystem>().Play();	
					GameObject.Find("water tap").GetComponent<AudioSource>().Play();	
					
					iTween.ScaleTo(GameObject.Find("balti-water"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"delay",1f,"time",3f));  
			
					yield return new WaitForSeconds(4);
					
					GameObject.Find("balti-part").GetComponent<ParticleSystem>().Stop();	
					GameObject.Find("water tap").GetComponent<AudioSource>().Stop();	
					iTween.RotateTo(GameObject.Find("Baltic"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					yield return new WaitForSeconds(1);
					iTween.MoveTo(GameObject.Find("Baltic"),iTween.Hash("x",-2.361f,"y",-1.57f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					
					GameObject.Find("pump-part").GetComponent<tk2dButton>().enabled =true;
					GameObject.Find ("pump-indi").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("pump-indi").GetComponent<Animator>().enabled = true;
					
				}
		// Pour 3 uses the same motion but ends by enabling mixbtn and its indicator instead of the
		// pump.
		if(pourCount == 3)
				{
					
					Destroy(gameObject.GetComponent<Drag>());
					other.gameObject.GetComponent<BoxCollider>().enabled = false;
					GameObject.Find ("mixer-indi").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find ("mixer-indi").GetComponent<Animator>().enabled = false;
					iTween.MoveTo(GameObject.Find("Baltic"),iTween.Hash("x",-0.38f,"y",1.14f,"easetype",iTween.EaseType.linear,"time",0.5)); 
					yield return new WaitForSeconds(1);
					iTween.RotateTo(GameObject.Find("Baltic"),iTween.Hash("z",-61.37f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					yield return new WaitForSeconds(1);
					GameObject.Find("balti-part").GetComponent<ParticleSystem>().Play();	
					GameObject.Find("water tap").GetComponent<AudioSource>().Play();	
					
					iTween.ScaleTo(GameObject.Find("balti-water"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"delay",1f,"time",3f));  
			
					yield return new WaitForSeconds(4);
					
					GameObject.Find("balti-part").GetComponent<ParticleSystem>().Stop();	
					GameObject.Find("water tap").GetComponent<AudioSource>().Stop();	
					iTween.RotateTo(GameObject.Find("Baltic"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					yield return new WaitForSeconds(1);
					iTween.MoveTo(GameObject.Find("Baltic"),iTween.Hash("x",-2.361f,"y",-1.57f,"easetype",iTween.EaseType.linear,"time",0.5f)); 
					
					GameObject.Find("mixbtn").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find ("mixbtn-indi").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find ("mixbtn-indi").GetComponent<Animator>().enabled = true;
					

				}
			}
		
		}
	}
}
