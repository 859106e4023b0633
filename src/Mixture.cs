/*
 * Drives a staged construction-machine scene as a chain of coroutines. Most stages disable their
 * own tk2dButton and glow indicator, play tweens, sounds and particles, then light the button or
 * indicator of the next stage. The order runs loader back, up, down and forward, then cement,
 * three pump rounds and the mix button, and nextfun finally hands off to the loading scene. The
 * pump rounds interlock with mixCol on the Baltic object: pump_func arms Baltic and the mixer
 * collider, and mixCol re-enables the pump button or the mix button after each pour. Every object
 * is looked up by name with GameObject.Find on each use, so a renamed scene object throws a
 * NullReferenceException in the stage that refers to it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Mixture : MonoBehaviour {
	/// <summary>
	/// Number of pump_func calls so far. Calls 1 to 3 each run a water fill; later calls only
	/// re-enable the mixer collider.
	/// </summary>
	int pumpCount;
	/// <summary>
	/// loader_button is deactivated at the end of Cement_func.
	/// </summary>
	public GameObject loader_button,mixer_button;
	// Use this for initialization
	void Start () {
		
		// Shows the banner at the Center position, then lights the first stage: glow mGlow1 and
		// the backwardb button.
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Center);
	
		GameObject.Find ("mGlow1").GetComponent<Animator>().enabled =true;
		GameObject.Find ("mGlow1").GetComponent<SpriteRenderer>().enabled =true;
		
		
		GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled =true;
		
	}
	
	// Update is called once per frame
	void Update () {
	    // Escape leaves this scene by loading build index 1.
	    if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(1);
		}
	}
	
	/// <summary>
	/// First stage: dims mGlow1, locks backwardb and drives Loader with animator bool mix set to
	/// false, while the truck sound plays.
	/// </summary>
	IEnumerator back_func ()
	{
		GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
		
		GameObject.Find ("mGlow1").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mGlow1").GetComponent<SpriteRenderer>().enabled =false;
		
		GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled =false;
		
		GameObject.Find ("Loader").GetComponent<Animator>().enabled =true;
		GameObject.Find ("Loader").GetComponent<Animator>().SetBool("mix",false);
		iTween.MoveTo(GameObject.Find("Loader"),iTween.Hash("X",11.12f,"easetype",iTween.EaseType.linear,"islocal",true,"time",3f));
		// The 3 second wait equals the tween time, so the animator and truck sound stop when the
		// move ends, before mGlow3 and upward are enabled.
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Loader").GetComponent<Animator>().enabled =false;
		GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
		GameObject.Find ("mGlow3").GetComponent<Animator>().enabled =true;
		GameObject.Find ("mGlow3").GetComponent<SpriteRenderer>().enabled =true;
		
		
		GameObject.Find("upward").GetComponent<tk2dButton>().enabled =true;
		
	
	}
	
	/// <summary>
	/// Up stage: loader1-back animates with lrotate false during 2.1 seconds of machine sound, then
	/// the sand transfer runs.
	/// </summary>
	IEnumerator Up_func ()
	{
		
		GameObject.Find ("mGlow3").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mGlow3").GetComponent<SpriteRenderer>().enabled =false;
		
		GameObject.Find("upward").GetComponent<tk2dButton>().enabled =false;
		
		GameObject.Find("loader1-back").GetComponent<Animator>().enabled =true;
		GameObject.Find ("loader1-back").GetComponent<Animator>().SetBool("lrotate",false);
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (2.1f);
		GameObject.Find ("machine").GetComponent<AudioSource>().Stop();
		GameObject.Find("loader1-back").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mud_particle").GetComponent<ParticleSystem>().Play();
		
		
		// loadersand and loadersand2 shrink to zero over 4 s, and 0.5 s later sand grows to 0.7
		// over 5 s. The 5.5 s wait below therefore ends exactly when the sand tween finishes (0.5
		// + 5 = 5.5), before the mud particles stop and mGlow4 and downword are enabled.
		iTween.ScaleTo(GameObject.Find("loadersand"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"time",4f));
		iTween.ScaleTo(GameObject.Find("loadersand2"),iTween.Hash("x",0f,"y",0f,"easetype",iTween.EaseType.linear,"time",4f));
		
		yield return new WaitForSeconds (0.5f);
		
		iTween.ScaleTo(GameObject.Find("sand"),iTween.Hash("x",0.7f,"y",0.7f,"easetype",iTween.EaseType.linear,"time",5f));
		
		
		yield return new WaitForSeconds (5.5f);
		GameObject.Find ("mud_particle").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("sparcle-3").GetComponent<AudioSource>().Play();
		
		GameObject.Find ("mGlow4").GetComponent<Animator>().enabled =true;
		GameObject.Find ("mGlow4").GetComponent<SpriteRenderer>().enabled =true;
		
		
		GameObject.Find("downword").GetComponent<tk2dButton>().enabled =true;
		
		
		
		
	}
	
	/// <summary>
	/// Down stage: the same loader1-back animator runs with lrotate true for 3 s of machine sound,
	/// then mix-glow-for and forwardb are lit.
	/// </summary>
	IEnumerator Down_func ()
	{

		GameObject.Find ("mGlow4").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mGlow4").GetComponent<SpriteRenderer>().enabled =false;
		
		GameObject.Find("downword").GetComponent<tk2dButton>().enabled =false;
		
		GameObject.Find("loader1-back").GetComponent<Animator>().enabled =true;
		GameObject.Find ("loader1-back").GetComponent<Animator>().SetBool("lrotate",true);
		GameObject.Find ("machine").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3f);
		GameObject.Find ("machine").GetComponent<AudioSource>().Stop();
			
		GameObject.Find ("mix-glow-for").GetComponent<Animator>().enabled =true;
		GameObject.Find ("mix-glow-for").GetComponent<SpriteRenderer>().enabled =true;
		
		
		GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled =true;
		
	
		
		
	}
	
	/// <summary>
	/// Forward stage: Loader animates with mix true while it moves for 3 s, using the value 18.7
	/// against 11.12 in back_func. After it stops, Scisser-anim springs in over 1 s. No further
	/// button is enabled here.
	/// </summary>
	IEnumerator Forw_func ()
	{
		GameObject.Find ("mix-glow-for").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mix-glow-for").GetComponent<SpriteRenderer>().enabled =false;
		
		GameObject.Find("forwardb").GetComponent<tk2dButton>().enabled =false;
		
		GameObject.Find ("Loader").GetComponent<Animator>().enabled =true;
		GameObject.Find ("Loader").GetComponent<Animator>().SetBool("mix",true);
		
		GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Loader"),iTween.Hash("X",18.7f,"easetype",iTween.EaseType.linear,"islocal",true,"time",3f));
		yield return new WaitForSeconds (3f);
		GameObject.Find ("Loader").GetComponent<Animator>().enabled =false;
		GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
		
		iTween.MoveTo(GameObject.Find("Scisser-anim"),iTween.Hash("X",11.76f,"y",0.92f,"easetype",iTween.EaseType.spring,"islocal",true,"time",1f));
		
	}
	
	/// <summary>
	/// Cement stage: the pack moves in over 0.5 s while tilting to -61.6 degrees over 1 s. The 1 s
	/// wait lets the tilt finish before the cement particles start.
	/// </summary>
	IEnumerator Cement_func ()
	{
		GameObject.Find ("mix-indi2").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find ("mix-indi2").GetComponent<Animator>().enabled =false;
	
			GameObject.Find ("Cement-pack").GetComponent<tk2dButton>().enabled =false;	
	
		iTween.MoveTo(GameObject.Find("Cement-pack"),iTween.Hash("x",6.8f,"y",1.71f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true)); 
		iTween.RotateTo(GameObject.Find("Cement-pack"),iTween.Hash("z",-61.6f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true)); 
		
		yield return new WaitForSeconds (1f);
		GameObject.Find ("cement parti").GetComponent<ParticleSystem>().Play();
		
		yield return new WaitForSeconds (0.5f);
		// The cement grows to 0.7 over 4 s, matching the 4 s wait. A 1 s pause follows, then a 1 s
		// rotation back to 0, and then the pack slides away.
		iTween.ScaleTo(GameObject.Find("cement"),iTween.Hash("x",0.7f,"y",0.7f,"easetype",iTween.EaseType.linear,"time",4f));
		yield return new WaitForSeconds (4f);
		GameObject.Find ("cement parti").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("sparcle-3").GetComponent<AudioSource>().Play();
		
		yield return new WaitForSeconds (1f);
		iTween.RotateTo(GameObject.Find("Cement-pack"),iTween.Hash("z",0f,"easetype",iTween.EaseType.linear,"time",1f,"islocal",true)); 
		yield return new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find("Cement-pack"),iTween.Hash("x",-7.96f,"y",0.4f,"easetype",iTween.EaseType.linear,"time",0.5f,"islocal",true)); 
		
		
		// Enables the sand collider and sends the mixer in with mixt false. After its 3 s move,
		// loader_button is deactivated, the collector springs in and its indicator is shown.
		GameObject.Find("sand").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find ("mixer").GetComponent<Animator>().enabled =true;
	GameObject.Find ("mixer").GetComponent<Animator>().SetBool("mixt",false);
		
		GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("mixer"),iTween.Hash("X",14.92f,"easetype",iTween.EaseType.linear,"islocal",true,"time",3f));
		
		yield return new WaitForSeconds (3f);
		loader_button.SetActive(false);
		GameObject.Find ("mixer").GetComponent<Animator>().enabled =false;
		iTween.MoveTo(GameObject.Find("collector"),iTween.Hash("X",6.26f,"y",1.62f,"easetype",iTween.EaseType.spring,"islocal",true,"time",1f));
		GameObject.Find("collector-indi").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("collector-indi").GetComponent<Animator>().enabled = true;
		

		
	}
	
		/// <summary>
		/// Each call first enables the mixer's BoxCollider, so mixCol can fire when Baltic reaches
		/// it. It then runs one water fill chosen by pumpCount.
		/// </summary>
		IEnumerator pump_func ()
		{
		GameObject.Find ("mixer").GetComponent<BoxCollider>().enabled =true;
		pumpCount = pumpCount + 1;
		// Rounds 1, 2 and 3 share one sequence. Each locks the pump button, hides its indicator,
		// runs the pump animation, shower particles and tap sound, and fills balti-water. The
		// scale tween has a 2 s delay plus 3 s time, so the 5 s wait ends as it reaches full size.
		// After that, Baltic's collider and the mixer indicator are enabled.
		if(pumpCount == 1)
				{
		
		
		GameObject.Find ("pump-part").GetComponent<tk2dButton>().enabled =false;	
		GameObject.Find ("pump-indi").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find ("pump-indi").GetComponent<Animator>().enabled =false;
		
		GameObject.Find ("pump").GetComponent<Animator>().enabled =true;
		
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("water tap").GetComponent<AudioSource>().Play();	
		
		iTween.ScaleTo(GameObject.Find("balti-water"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"delay",2f,"time",3f));  
			
		yield return new WaitForSeconds (5f);
		
			GameObject.Find("water tap").GetComponent<AudioSource>().Stop();	
		GameObject.Find ("pump").GetComponent<Animator>().enabled =false;
		
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find ("Baltic").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find ("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("mixer-indi").GetComponent<Animator>().enabled = true;
		
				}
		// mixCol destroys Baltic's Drag at the start of each pour, and rounds 2 and 3 add a new
		// one here. Round 1 adds none.
		if(pumpCount == 2)
				{
		
		
		GameObject.Find ("pump-part").GetComponent<tk2dButton>().enabled =false;	
		GameObject.Find ("pump-indi").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find ("pump-indi").GetComponent<Animator>().enabled =false;
		
		GameObject.Find ("pump").GetComponent<Animator>().enabled =true;
		
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("water tap").GetComponent<AudioSource>().Play();	
		
		iTween.ScaleTo(GameObject.Find("balti-water"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"delay",2f,"time",3f));  
			
		yield return new WaitForSeconds (5f);
		
			GameObject.Find("water tap").GetComponent<AudioSource>().Stop();	
		GameObject.Find ("pump").GetComponent<Animator>().enabled =false;
		
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find ("Baltic").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find ("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("mixer-indi").GetComponent<Animator>().enabled = true;
		GameObject.Find ("Baltic").AddComponent<Drag>();
				}
		if(pumpCount == 3)
				{
		GameObject.Find ("pump-part").GetComponent<tk2dButton>().enabled =false;	
		GameObject.Find ("pump-indi").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find ("pump-indi").GetComponent<Animator>().enabled =false;
		
		GameObject.Find ("pump").GetComponent<Animator>().enabled =true;
		
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();	
		GameObject.Find("water tap").GetComponent<AudioSource>().Play();	
		
		iTween.ScaleTo(GameObject.Find("balti-water"),iTween.Hash("x",1f,"y",1f,"easetype",iTween.EaseType.linear,"delay",2f,"time",3f));  
			
		yield return new WaitForSeconds (5f);
		
		GameObject.Find("water tap").GetComponent<AudioSource>().Stop();	
		GameObject.Find ("pump").GetComponent<Animator>().enabled =false;
		
		GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find ("Baltic").GetComponent<BoxCollider>().enabled =true;
		GameObject.Find ("mixer-indi").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("mixer-indi").GetComponent<Animator>().enabled = true;
		GameObject.Find ("Baltic").AddComponent<Drag>();
		}

		}
	/// <summary>
	/// Mix stage: runs the mix button animation and machine sound for 5 s. The mixer then leaves
	/// with mixt true over 3 s while Next-b bounces in over 1 s. Both tweens start together, with
	/// no wait after them.
	/// </summary>
	IEnumerator Mixbtn_func()
	{
		GameObject.Find("Mixture machine").GetComponent<AudioSource>().Play();	
		GameObject.Find("mixbtn").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find ("mixbtn-indi").GetComponent<SpriteRenderer>().enabled =false;
		GameObject.Find ("mixbtn-indi").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mixbtn").GetComponent<Animator>().enabled =true;
		
		yield return new WaitForSeconds (5f);
		GameObject.Find("Mixture machine").GetComponent<AudioSource>().Stop();	
		GameObject.Find ("mixbtn").GetComponent<Animator>().enabled =false;
		GameObject.Find ("mixer").GetComponent<Animator>().enabled =true;
		GameObject.Find ("mixer").GetComponent<Animator>().SetBool("mixt",true);
		
		GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("mixer"),iTween.Hash("X",19.49f,"easetype",iTween.EaseType.linear,"islocal",true,"time",3f));
		
		iTween.MoveTo(GameObject.Find("Next-b"),iTween.Hash("X",4.09f,"y",3.16f,"easetype",iTween.EaseType.easeInOutBounce,"islocal",true,"time",1f));
		
	}
	
	/// <summary>
	/// Plays the Next-b animation for 1 s. It then sets LoadingScene.SceneNumber to 8 before
	/// loading the scene named LoadingScene, so the value is in place when that scene starts.
	/// </summary>
	IEnumerator nextfun()
	{
		GameObject.Find ("Next-b").GetComponent<Animator>().enabled =true;
		yield return new WaitForSeconds(1f);
		LoadingScene.SceneNumber = 8;
		SceneManager.LoadScene("LoadingScene");
	}
	


}
