/*
 * Runs a five-step rod-loading sequence on the object named "truck2". Each time a trigger named
 * "iron-rod (0)" to "iron-rod (4)" enters, that rod is hidden and made non-collidable, and the
 * matching "rodN" sprite on the truck appears with a star effect and a sound. The next rod is then
 * tweened into place and gets its BoxCollider back only after a one-second wait, so rods load one
 * at a time and in order. The per-instance count tallies loaded rods. At five, the camera slides
 * back and the "forw" button and its glow are switched on again, after ironrodMain switched them
 * off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class IronRodCollide : MonoBehaviour
{
    /// <summary>
    /// Rods loaded so far. It starts at 0 and each rod branch raises it once, so it reads 5 only
    /// after rods 0 to 4 have all entered.
    /// </summary>
    int count;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator, so the waits below pause only
    /// this call and other triggers can still arrive meanwhile.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider other)
    {
        // Only the instance on "truck2" reacts; on any other object the whole method does nothing.
        if (gameObject.transform.name == "truck2")
        {
            if (other.gameObject.transform.name == ("iron-rod (0)"))
            {
                // Every branch repeats this, so the "indi-2" hint is switched off whichever rod
                // arrives.
                GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indi-2").GetComponent<Animator>().enabled = false;
                count = count + 1;
                GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
                // Turning off the rod's collider and sprite stops the same rod from entering again
                // and raising count twice.
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("rod1").GetComponent<SpriteRenderer>().enabled = true;
                // Sends the next rod to the same local spot (3.106, -1.415) in one second and
                // straightens it to 0 on z. It also starts a ping-pong scale toward 0.4 that keeps
                // it pulsing.
                iTween.MoveTo(GameObject.Find("iron-rod (1)"), iTween.Hash("x", 3.106f, "y", -1.415f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
                iTween.RotateTo(GameObject.Find("iron-rod (1)"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
                iTween.ScaleTo(GameObject.Find("iron-rod (1)"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                // The wait matches the one-second tweens. Only after it does the next rod draw
                // above the rest (sortingOrder 10) and become able to trigger.
                yield return new WaitForSeconds(1f);
                GameObject.Find("iron-rod (1)").GetComponent<SpriteRenderer>().sortingOrder = 10;
                GameObject.Find("iron-rod (1)").GetComponent<BoxCollider>().enabled = true;
            }
            // Same steps for the second rod, with "star2" and its own sound; it shows "rod2" and
            // sends up rod (2).
            if (other.gameObject.transform.name == ("iron-rod (1)"))
            {
                GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indi-2").GetComponent<Animator>().enabled = false;
                count = count + 1;
                GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Exceptional").GetComponent<AudioSource>().Play();
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("rod2").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("iron-rod (2)"), iTween.Hash("x", 3.106f, "y", -1.415f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
                iTween.RotateTo(GameObject.Find("iron-rod (2)"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
                iTween.ScaleTo(GameObject.Find("iron-rod (2)"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                yield return new WaitForSeconds(1f);
                GameObject.Find("iron-rod (2)").GetComponent<SpriteRenderer>().sortingOrder = 10;
                GameObject.Find("iron-rod (2)").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.gameObject.transform.name == ("iron-rod (2)"))
            {
                GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indi-2").GetComponent<Animator>().enabled = false;
                count = count + 1;
                GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("rod3").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("iron-rod (3)"), iTween.Hash("x", 3.106f, "y", -1.415f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
                iTween.RotateTo(GameObject.Find("iron-rod (3)"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
                iTween.ScaleTo(GameObject.Find("iron-rod (3)"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                yield return new WaitForSeconds(1f);
                GameObject.Find("iron-rod (3)").GetComponent<SpriteRenderer>().sortingOrder = 10;
                GameObject.Find("iron-rod (3)").GetComponent<BoxCollider>().enabled = true;
            }
            if (other.gameObject.transform.name == ("iron-rod (3)"))
            {
                GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indi-2").GetComponent<Animator>().enabled = false;
                count = count + 1;
                // "star2" is reused here, as "star1" is for the last rod.
                GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("rod4").GetComponent<SpriteRenderer>().enabled = true;
                iTween.MoveTo(GameObject.Find("iron-rod (4)"), iTween.Hash("x", 3.106f, "y", -1.415f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
                iTween.RotateTo(GameObject.Find("iron-rod (4)"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1f));
                iTween.ScaleTo(GameObject.Find("iron-rod (4)"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
                yield return new WaitForSeconds(1f);
                GameObject.Find("iron-rod (4)").GetComponent<SpriteRenderer>().sortingOrder = 10;
                GameObject.Find("iron-rod (4)").GetComponent<BoxCollider>().enabled = true;
            }
            // Last rod: no next rod is sent, so there is no wait before the count check.
            if (other.gameObject.transform.name == ("iron-rod (4)"))
            {
                GameObject.Find("indi-2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indi-2").GetComponent<Animator>().enabled = false;
                count = count + 1;
                GameObject.Find("star1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
                other.gameObject.GetComponent<BoxCollider>().enabled = false;
                other.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("rod5").GetComponent<SpriteRenderer>().enabled = true;
            }
            // Checked after whichever branch ran. Loads go 1, 2, 3, 4 and this is skipped; rod (4)
            // then makes it 5 and the finish runs. For rods 0 to 3 the check comes after their
            // one-second wait.
            if (count == 5)
            {
                // Slides the camera to local x 0 over one second, while the glow and the forward
                // button come back on for the next step.
                iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
                GameObject.Find("fglow").GetComponent<Animator>().enabled = true;
                GameObject.Find("fglow").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("forw").GetComponent<tk2dButton>().enabled = true;

            }
        }
    }
}
