/*
 * Plays a six-step sawing sequence, with one step each time the object named "Saw" enters one of
 * the triggers col1 to col6. Each step hides its indicator and takes Drag off Sawobj so it cannot
 * be moved. It disables the hit collider so the step cannot repeat, then tweens the saw onto the
 * cut and plays the cutting animation, particles and sound. Afterwards it starts a trophy
 * animator, plays a praise clip, gives Drag back and parks the saw. Finally it enables the next
 * collider and indicator, forming a chain in which col(n+1) can fire only after step n. The last
 * step pans the camera back to x 0 and re-enables backbtn for the truck steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class woodcutCol : MonoBehaviour {


    /// <summary>
    /// Six trophy objects, one per cut, whose Animators are enabled in order as steps one to six
    /// finish.
    /// </summary>
    public GameObject tropi1anim;
    public GameObject tropi1anim2;
    public GameObject tropi1anim3;
    public GameObject tropi1anim4;
    public GameObject tropi1anim5;
    public GameObject tropi1anim6;
    /// <summary>
    /// Incremented only in the col1 branch and not read anywhere in this class.
    /// </summary>
    int count;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Returning IEnumerator makes Unity run this trigger handler as a coroutine, so its waits do
    /// not block the frame. The branches test names, not references, so every object named "Saw"
    /// that carries this script drives the sequence.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // Step one; the name checks also keep any other collider pair from doing anything here.
        if (this.gameObject.transform.name == "Saw" && other.gameObject.transform.name == "col1")
        {
            count += 1;
            GameObject.Find("indi-1").GetComponent<Animator>().enabled = false;
            GameObject.Find("indi-1").GetComponent<SpriteRenderer>().enabled = false;
            // Removing Drag while the saw is tweened and animated stops the player from pulling it
            // away mid-cut; it is added back after the cut.
            Destroy(GameObject.Find("Sawobj").GetComponent<Drag>());
            // Disabling the entered collider makes each step one-shot: the saw can touch col1
            // again without restarting it.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // No "islocal" is given, so iTween treats this target as a world position, while the
            // lift and park moves below pass islocal true.
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("x", -0.191f, "y", 0.275f, "easetype", iTween.EaseType.linear, "time", 0.5f));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = true;
            GameObject.Find("part1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Play();
            // The cut runs 2 s, then a 3 s spring lift starts. The method waits only 2 s more, so
            // the trophy, praise clip and Drag come back while the lift is still about a second
            // from done.
            yield return new WaitForSeconds(2f);

            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", -0.09f, "y", 0.72f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 3f));
            yield return new WaitForSeconds(2f);
            tropi1anim.GetComponent<Animator>().enabled = true;
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = false;
            GameObject.Find("part1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Stop();
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
            GameObject.Find("Sawobj").AddComponent<Drag>();
            // Parks the saw beside the next cut; the next step begins when the player drags it
            // into col2.
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 3.12f, "y", -1.11f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));

            // Enabling col2 here continues the chain, and indi-2 shows the player where to go.
            GameObject.Find("col2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-2").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Steps two, four and six differ from one, three and five: they skip the lift and cut for
        // a single 4 s before cleanup, so both patterns take about 4.5 s after the approach tween.
        if (this.gameObject.transform.name == "Saw"  && other.gameObject.transform.name == "col2")
        {
            GameObject.Find("indi-2").GetComponent<Animator>().enabled = false;
            GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("Sawobj").GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("x", 0.028f, "y", -1.773f, "easetype", iTween.EaseType.linear, "time", 0.5f));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = true;
            GameObject.Find("part2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Play();
            // The 4 s wait covers the whole cut; the animator, particles and sound all stop
            // together afterwards.
            yield return new WaitForSeconds(4f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = false;
            GameObject.Find("part2").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Stop();
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
            tropi1anim2.GetComponent<Animator>().enabled = true;
            GameObject.Find("Sawobj").AddComponent<Drag>();
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 6.94f, "y", -1.11f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));
            // The camera pans to x 4.05 as the saw parks at 6.94, bringing col3 into view; step
            // four pans again to 7.84.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.05f,"easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));

            GameObject.Find("col3").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-3").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-3").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Step three repeats step one's cut, lift and timing at a different spot, with the "par3"
        // particle object and the "bravo" clip.
        if (this.gameObject.transform.name == "Saw" && other.gameObject.transform.name == "col3")
        {
            GameObject.Find("indi-3").GetComponent<Animator>().enabled = false;
            GameObject.Find("indi-3").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("Sawobj").GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("x", 5.17f, "y", 0.16f, "easetype", iTween.EaseType.linear, "time", 0.5f));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = true;
            GameObject.Find("par3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(2f);

            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 5.167f, "y", 0.52f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 3f));
            yield return new WaitForSeconds(2f);
            tropi1anim3.GetComponent<Animator>().enabled = true;
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = false;
            GameObject.Find("par3").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Stop();
            GameObject.Find("Sawobj").AddComponent<Drag>();
            GameObject.Find("bravo").GetComponent<AudioSource>().Play();
            // Parks the saw back at x 6.94, the same place as after step two, since col4 is near
            // the same region.
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 6.94f, "y", -1.11f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));
            
            GameObject.Find("col4").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-4").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-4").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Step four follows step two's single 4 s cut, then moves the camera further right.
        if (this.gameObject.transform.name == "Saw" && other.gameObject.transform.name == "col4")
        {
            GameObject.Find("indi-4").GetComponent<Animator>().enabled = false;
            GameObject.Find("indi-4").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("Sawobj").GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("x", 5.224f, "y", -2.006f, "easetype", iTween.EaseType.linear, "time", 0.5f));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = true;
            GameObject.Find("part4").GetComponent<ParticleSystem>().Play();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(4f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = false;
            GameObject.Find("part4").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Stop();
            tropi1anim4.GetComponent<Animator>().enabled = true;
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
            GameObject.Find("Sawobj").AddComponent<Drag>();
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 11.25f, "y", -1.43f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 7.84f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));

            GameObject.Find("col5").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-5").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-5").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Step five follows the cut-then-lift pattern, with the same 2 s wait during a 3 s lift.
        if (this.gameObject.transform.name == "Saw" && other.gameObject.transform.name == "col5")
        {
            GameObject.Find("indi-5").GetComponent<Animator>().enabled = false;
            GameObject.Find("indi-5").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("Sawobj").GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("x", 9.146f, "y", 0.128f, "easetype", iTween.EaseType.linear, "time", 0.5f));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = true;
            GameObject.Find("part5").GetComponent<ParticleSystem>().Play();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(2f);

            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 9.146f, "y", 0.539f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 3f));
            yield return new WaitForSeconds(2f);
            tropi1anim5.GetComponent<Animator>().enabled = true;
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = false;
            GameObject.Find("part5").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Stop();
            GameObject.Find("Sawobj").AddComponent<Drag>();
            GameObject.Find("Exceptional").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 10.34f, "y", -1.01f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));

            GameObject.Find("col6").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("indi-6").GetComponent<Animator>().enabled = true;
            GameObject.Find("indi-6").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The final step also resets the scene for the truck steps once the last trophy starts.
        if (this.gameObject.transform.name == "Saw" && other.gameObject.transform.name == "col6")
        {
            GameObject.Find("indi-6").GetComponent<Animator>().enabled = false;
            GameObject.Find("indi-6").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("Sawobj").GetComponent<Drag>());
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("x", 8.936f, "y", -2.046f, "easetype", iTween.EaseType.linear, "time", 0.5f));
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = true;
            GameObject.Find("part6").GetComponent<ParticleSystem>().Play();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(4f);
            GameObject.Find("Sawobj").GetComponent<Animator>().enabled = false;
            GameObject.Find("part6").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("metal cutting").GetComponent<AudioSource>().Stop();
            tropi1anim6.GetComponent<Animator>().enabled = true;
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
            GameObject.Find("Sawobj").AddComponent<Drag>();
            // Sends the saw to x 14.9, y 4.68, a spot different from every earlier park position,
            // and waits out the 1 s tween.
            iTween.MoveTo(GameObject.Find("Sawobj"), iTween.Hash("X", 14.9f, "y", 4.68f, "easetype", iTween.EaseType.spring, "islocal", true, "time", 1f));
            yield return new WaitForSeconds(1f);

            // Stops the step two, four and six trophy animators; those of steps one, three and
            // five keep running.
            tropi1anim2.GetComponent<Animator>().enabled = false;
            tropi1anim4.GetComponent<Animator>().enabled = false;
            tropi1anim6.GetComponent<Animator>().enabled = false;

            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // Returns the camera to x 0 while truck2 drives to x 10.78 over the same 2 s.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));
            iTween.MoveTo(GameObject.Find("truck2"), iTween.Hash("X", 10.78f, "y", -1.64f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2f));

            // Raising these three trophies' sortingOrder to 10 makes them draw over renderers with
            // lower order in the same sorting layer.
            tropi1anim2.GetComponent<SpriteRenderer>().sortingOrder = 10;
tropi1anim4.GetComponent<SpriteRenderer>().sortingOrder = 10;
tropi1anim6.GetComponent<SpriteRenderer>().sortingOrder = 10;

// Showing fglow and re-enabling backbtn hands control to the back-button step; its handler
// disables both again when it runs.
GameObject.Find("fglow").GetComponent<Animator>().enabled = true;
GameObject.Find("fglow").GetComponent<SpriteRenderer>().enabled = true;

GameObject.Find("backbtn").GetComponent<tk2dButton>().enabled = true;


        }
    }
}
