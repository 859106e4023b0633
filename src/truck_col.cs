/*
 * Loads dragged items onto the object named truck2. When col1, col2 or col3 enters its trigger,
 * the item glides over one second to the matching marker R1, R2 or R3 and becomes a child of the
 * truck. Each match hides the indi-10 indicator, turns on the bglow effect and enables the forward
 * button, and only the col1 match also pans the tk2d camera. Items are matched by comparing object
 * names with the names of the assigned col fields.
 */
using UnityEngine;

public class truck_col : MonoBehaviour {

	public AudioSource[] sounds; 
	public GameObject col1,col2,col3;
	public GameObject R1,R2,R3;

	// Use this for initialization
	void Start () {
	
	}
	 
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){//this function is colllider function 
		
		if (gameObject.transform.name=="truck2")
		{	int soundIndex = Random.Range(0, 3);
			sounds[soundIndex].GetComponent<AudioSource>().Play();
			print("Collision3");
			if ( other.gameObject.transform.name==col1.name)
			{
				print("Collision4");
				GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find("indi-10").GetComponent<Animator>().enabled=false;
				Destroy(other.gameObject.GetComponent<Drag>());
				iTween.MoveTo (other.gameObject, iTween.Hash("position",R1.transform.position ,"easetype",iTween.EaseType.linear,"time",1.0f));
				// Reparenting makes the item move with the truck on any later movement of the
				// truck.
				other.gameObject.transform.parent=gameObject.transform;
				GameObject.Find("bglow").GetComponent<Animator>().enabled=true;
				GameObject.Find("bglow").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("forwardbtn").GetComponent<tk2dButton>().enabled=true;
				// The camera pans to local x 4.39 over three seconds.
				iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash("x",4.39f ,"easetype", iTween.EaseType.linear,"islocal",true,"time",3.0f));
				
			}
		
		// This check sits inside the outer truck2 check, so col2 and col3 are tested within the
		// same trigger event.
		if (gameObject.transform.name=="truck2")
		{

				if ( other.gameObject.transform.name==col2.name)
				{
					GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled=false;
					GameObject.Find("indi-10").GetComponent<Animator>().enabled=false;
					Destroy(other.gameObject.GetComponent<Drag>());
					iTween.MoveTo (other.gameObject, iTween.Hash("position",R2.transform.position ,"easetype",iTween.EaseType.linear,"time",1.0f));
					other.gameObject.transform.parent=gameObject.transform;
					GameObject.Find("bglow").GetComponent<Animator>().enabled=true;
					GameObject.Find("bglow").GetComponent<SpriteRenderer>().enabled=true;
					GameObject.Find("forwardbtn").GetComponent<tk2dButton>().enabled=true;
					
				}
				if (gameObject.transform.name=="truck2" && other.gameObject.transform.name==col3.name)
				{
					GameObject.Find("indi-10").GetComponent<SpriteRenderer>().enabled=false;
					GameObject.Find("indi-10").GetComponent<Animator>().enabled=false;
					Destroy(other.gameObject.GetComponent<Drag>());
					
					iTween.MoveTo (other.gameObject, iTween.Hash("position",R3.transform.position ,"easetype",iTween.EaseType.linear,"time",1.0f));
					other.gameObject.transform.parent=gameObject.transform;
					GameObject.Find("bglow").GetComponent<Animator>().enabled=true;
					GameObject.Find("bglow").GetComponent<SpriteRenderer>().enabled=true;
					GameObject.Find("forwardbtn").GetComponent<tk2dButton>().enabled=true;
					
				
		}
	
	
	
}
	}


}
}
