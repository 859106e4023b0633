/*
 * Runs a tap-driven scene in which a miner digs out two burrows and a digger fills a loader with
 * stones. Each step is a coroutine that plays a sound or tween, waits, then lights the glow and
 * enables the button for the next step. Every coroutine keeps its own counter, raises it on each
 * start and picks a stage by the new value, so one button does different things on later taps. The
 * miner runs three up-and-down pairs per burrow and hands over to the digger, which loads three
 * stones and returns control to the miner for the second burrow. After the second round the digger
 * drives off, a next button slides in, and Next_Func loads the loading scene with scene number 7.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Every scene object is looked up by name with GameObject.Find at the moment it is used. Renaming
/// an object in the scene therefore affects the step that uses it. Find returns null for a missing
/// or inactive object, and the GetComponent call chained onto it would then throw a
/// NullReferenceException, ending that coroutine partway through its stage.
/// </summary>
public class GritCollect : MonoBehaviour
{

    public GameObject loaderbutton;
    /// <summary>
    /// minerbutton and diggerbutton are assigned in the Inspector and swapped with SetActive. Both
    /// stages of Miner_Back hide the miner set and show the digger set. The first stage of
    /// Digger_Forward_func swaps them back so the second miner round can start.
    /// </summary>
    public GameObject minerbutton;
    public GameObject diggerbutton;
    /// <summary>
    /// Each counter belongs to one coroutine. It is raised on every start of that coroutine and
    /// never reset, so its value after the increment is the stage number. The miner and digger
    /// up/down counters run from 1 to 6, three per round. The forward and back counters run from 1
    /// to 2, one per round. Any value past the last stage matches no branch, and the coroutine then
    /// ends at once without changing the scene.
    /// </summary>
    int minerUpCount = 0;
    int minerDownCount = 0;

    int diggerUpCount = 0;
    int diggerDownCount = 0;
    int diggerBackCount = 0;
    int diggerForwardCount = 0;

    int minerForwardCount = 0;
    int Mcount2 = 0;
    int minerBackCount = 0;



    // Use this for initialization
    void Start()
    {
        // The banner call runs first. The glow and button setup below does not depend on it.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopCenter);
        // Start lights only Glow2 and enables only the minerforw button, so Minerforward's first
        // stage is the opening step of the chain.
        GameObject.Find("Glow2").GetComponent<Animator>().enabled = true;
        GameObject.Find("Glow2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("minerforw").GetComponent<tk2dButton>().enabled = true;

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, so holding Escape triggers one
        // load, not one per frame. Unity also reports the Android back button as Escape.
        // Application.LoadLevel(1) loads by build index, so the target is whichever scene sits at
        // index 1 in the build settings.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
    }


    /// <summary>
    /// Next_Func enables the Next-b Animator, then waits one second so that animation plays before
    /// this scene is replaced.
    /// </summary>
    IEnumerator Next_Func()
    {
        GameObject.Find("Next-b").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(1.0f);
        // The static field is set before the load call, so the value 7 is already in place when
        // the loading scene starts. LoadSceneMode.Single unloads this scene, which destroys this
        // object and ends any coroutine still running on it.
        LoadingScene.SceneNumber = 7;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);

    }


    /// <summary>
    /// Drives the miner forward. minerForwardCount counts taps and selects the stage: the first tap moves it
    /// to local x -2.81, and the second (after the digger round) to x 5.1. A third or later tap
    /// matches no stage and does nothing.
    /// </summary>
    IEnumerator Minerforward()
    {
        minerForwardCount++;
        if (minerForwardCount == 1)
        {
            // Each stage turns off its own button and glow before it starts moving. It turns the
            // next ones on only after the wait, so no button in the chain is enabled while the
            // miner drives.
            GameObject.Find("minerforw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Glow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tractor").GetComponent<AudioSource>().Play();
            // With islocal set, iTween.MoveTo tweens the local position linearly over 3 seconds
            // and changes only x. The 3-second wait below matches the tween time, so the next
            // button appears once the miner has stopped.
            iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", -2.81f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("tractor").GetComponent<AudioSource>().Stop();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            // Enabling minerupward hands control to minerUp for the first dig into burrow1.
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("tractor").GetComponent<AudioSource>().Stop();
        }
        // This stage is reached only after the first stage of Digger_Forward_func re-enables
        // minerforw. It moves the miner on to local x 5.1 ahead of the three down taps that scale
        // burrow2.
        if (minerForwardCount == 2)
        {
            GameObject.Find("minerforw").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("Glow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tractor").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", 5.1f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("tractor").GetComponent<AudioSource>().Stop();
            GameObject.Find("tractor").GetComponent<AudioSource>().Stop();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            // As in the first stage, minerupward leads to minerUp. minerUpCount now stands at 3,
            // so the next up tap runs its fourth stage.
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
        }


    }

    /// <summary>
    /// minerUp starts the miner's dig by setting the Animator bool miner to true. It plays the
    /// machine sound for 3 seconds, then lights minerglow4 and enables minerdownword so minerdown
    /// can follow. All six stages run this same sequence. Taps 1 to 3 belong to burrow1 and taps 4
    /// to 6 to burrow2 only because minerdown picks the burrow by its own counter.
    /// </summary>
    IEnumerator minerUp()
    {
        minerUpCount++;
        if (minerUpCount == 1)
        {

            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;

            // The bool miner is the parameter that minerdown sets back to false. Each up/down pair
            // toggles it true and then false again.
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", true);


            // The machine sound and the hidden down button both wait out this fixed 3 seconds. The
            // next step is timed by the wait, not by the animation's own length.
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = true;
        }


        if (minerUpCount == 2)
        {
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            // On the second and third taps the miner's Animator is rebound before the bool is set.
            // Taps 1, 4, 5 and 6 do not call Rebind.
            GameObject.Find("miner").GetComponent<Animator>().Rebind();
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", true);
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = true;

        }
        if (minerUpCount == 3)
        {

            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("miner").GetComponent<Animator>().Rebind();
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", true);
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = true;
        }
        if (minerUpCount == 4)
        {
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", true);


            yield return new WaitForSeconds(3.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = true;
        }

        if (minerUpCount == 5)
        {
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", true);


            yield return new WaitForSeconds(3.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = true;
        }
        if (minerUpCount == 6)
        {
            GameObject.Find("machine").GetComponent<AudioSource>().Play();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", true);


            yield return new WaitForSeconds(3.0f);
            GameObject.Find("machine").GetComponent<AudioSource>().Stop();
            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = true;
        }

    }

    /// <summary>
    /// minerdown lowers the miner by setting the bool miner to false, waits 3 seconds and grows a
    /// burrow. It then plays a praise clip and either sends control back to minerUp or, on taps 3
    /// and 6, on to Miner_Back. Within each round the burrow scale steps 0.4, 0.7, 1.0. For
    /// example, tap 5 falls in the burrow2 branches and is that burrow's second dig, so burrow2 is
    /// scaled to 0.7.
    /// </summary>
    IEnumerator minerdown()
    {
        // minerDownCount is separate from minerUpCount. The chain keeps them in step, because each
        // up unlocks exactly one down.
        minerDownCount++;

        if (minerDownCount == 1)
        {

            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = false;
            // The crusher sound starts before the 3-second wait, so it covers the miner's descent
            // and stops as the burrow starts to grow.
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Play();
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", false);

            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(3.0f);

            // ScaleTo sets only x and y, linearly over 1 second. The praise clip starts 0.5
            // seconds into that scale. The next button lights 3 seconds after the clip starts, so
            // a whole stage takes 6.5 seconds from the tap.
            iTween.ScaleTo(GameObject.Find("burrow1"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "time", 1.0f));
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();

            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            // Re-enabling minerupward loops back to minerUp for the next of the three digs into
            // this burrow.
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
        }

        if (minerDownCount == 2)
        {

            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", false);
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("burrow1"), iTween.Hash("x", 0.7f, "y", 0.7f, "easetype", iTween.EaseType.linear, "time", 1.0f));
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
        }
        if (minerDownCount == 3)
        {

            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", false);
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("burrow1"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 1.0f));
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            // print writes the counter to the Unity console. Inside this branch the value is
            // always 3.
            print("count" + minerDownCount);
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            // After the third dig the chain leaves the up/down loop. minGlow1 and backwardb are
            // lit instead of Glow3 and minerupward, so Miner_Back's first stage is the only next
            // step.
            GameObject.Find("minGlow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("minGlow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = true;

        }

        if (minerDownCount == 4)
        {

            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", false);
            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            // Taps 4 to 6 repeat the first round's steps on burrow2, starting again from scale
            // 0.4, with different praise clips.
            iTween.ScaleTo(GameObject.Find("burrow2"), iTween.Hash("x", 0.4f, "y", 0.4f, "easetype", iTween.EaseType.linear, "time", 1.0f));
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
        }

        if (minerDownCount == 5)
        {

            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = false;


            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = false;

            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", false);

            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("burrow2"), iTween.Hash("x", 0.7f, "y", 0.7f, "easetype", iTween.EaseType.linear, "time", 1.0f));
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            GameObject.Find("Glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerupward").GetComponent<tk2dButton>().enabled = true;
        }

        if (minerDownCount == 6)
        {

            GameObject.Find("minerglow4").GetComponent<SpriteRenderer>().enabled = false;


            GameObject.Find("minerglow4").GetComponent<Animator>().enabled = false;

            GameObject.Find("minerdownword").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("miner").GetComponent<Animator>().SetBool("miner", false);

            GameObject.Find("miner").GetComponent<Animator>().enabled = true;
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            iTween.ScaleTo(GameObject.Find("burrow2"), iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.linear, "time", 1.0f));
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Exceptional").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("crusher for salt").GetComponent<AudioSource>().Stop();
            // The sixth tap ends the second round the same way the third ended the first, by
            // enabling backwardb for Miner_Back's second stage.
            GameObject.Find("minGlow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("minGlow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = true;
        }

    }

    /// <summary>
    /// Miner_Back backs the miner to local x -10.1 over 2 seconds while the grit-loader drives in
    /// over 4 seconds. Both tweens start in the same frame and run together, so the single 4-second
    /// wait covers the longer one. After that the truck sound stops, the loader's Animator is
    /// switched off, and control passes to the digger.
    /// </summary>
    IEnumerator Miner_Back()
    {
        minerBackCount++;
        if (minerBackCount == 1)
        {
            GameObject.Find("minGlow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("minGlow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", -10.1f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = true;
            // loadt is the grit-loader Animator parameter. The first stage sets it true and the
            // second stage sets it false, and each stage disables the Animator again once the
            // drive ends.
            GameObject.Find("grit-loader").GetComponent<Animator>().SetBool("loadt", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-loader"), iTween.Hash("X", -4.11f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 4.0f));
            yield return new WaitForSeconds(4.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = false;
            // Swapping the button sets is the hand-off from the miner controls to the digger
            // controls. Among the chain's buttons, only dig-backwardb is enabled afterwards, so
            // Digger_Back_fun comes next.
            minerbutton.SetActive(false);
            diggerbutton.SetActive(true);
            GameObject.Find("digger-glow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-backwardb").GetComponent<tk2dButton>().enabled = true;

        }
        if (minerBackCount == 2)
        {
            GameObject.Find("minGlow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("minGlow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("backwardb").GetComponent<tk2dButton>().enabled = false;
            // The loader comes back empty for the second burrow's stones.
            GameObject.Find("loaderstone").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("loaderstone2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("loaderstone3").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("miner"), iTween.Hash("X", -10.1f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-loader").GetComponent<Animator>().SetBool("loadt", false);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            // The second stage drives the loader to local x 4.0 instead of -4.11, still over 4
            // seconds, with the same wait.
            iTween.MoveTo(GameObject.Find("grit-loader"), iTween.Hash("X", 4.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 4.0f));
            yield return new WaitForSeconds(4.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = false;
            minerbutton.SetActive(false);
            diggerbutton.SetActive(true);
            GameObject.Find("digger-glow1").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-backwardb").GetComponent<tk2dButton>().enabled = true;
        }

    }

    /// <summary>
    /// Digger_Forward_func drives grit-digger to local (18.44, -1.09) over 2 seconds in both
    /// stages, with digt true and the truck sound playing. The two stages differ only in what
    /// follows the move: the first hands the scene back to the miner, and the second ends the
    /// chain.
    /// </summary>
    IEnumerator Digger_Forward_func()
    {
        diggerForwardCount++;

        // This stage runs after the third tap of Digger_down_func has enabled digforwardb.
        if (diggerForwardCount == 1)
        {
            GameObject.Find("digger-glow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("digforwardb").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-digger").GetComponent<Animator>().SetBool("digt", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-digger"), iTween.Hash("X", 18.44f, "y", -1.09f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = false;
            minerbutton.SetActive(true);
            diggerbutton.SetActive(false);
            // The camera pans to local x 8.21 over 1 second and is not waited on, so minerforw is
            // already enabled while the camera is still moving.
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 8.21f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
            GameObject.Find("Glow2").GetComponent<Animator>().enabled = true;
            GameObject.Find("Glow2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("minerforw").GetComponent<tk2dButton>().enabled = true;
        }

        // The second stage runs after the sixth tap of Digger_down_func. It enables no button, so
        // the chain stops here.
        if (diggerForwardCount == 2)
        {
            GameObject.Find("digger-glow2").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("digforwardb").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-digger").GetComponent<Animator>().SetBool("digt", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-digger"), iTween.Hash("X", 18.44f, "y", -1.09f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = false;
            // Next-b is tweened to local (12.27, 3.16) over 1 second with a bouncing ease. The
            // tween is the last thing this stage does.
            iTween.MoveTo(GameObject.Find("Next-b"), iTween.Hash("X", 12.27f, "y", 3.16f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1.0f));

        }

    }

    /// <summary>
    /// Digger_Back_fun drives grit-digger, with digt set to false, to a stage-dependent x at y
    /// -1.09 over 2 seconds. The target x is 3.78 in the first stage and 11.7 in the second. It
    /// then lights digger-glow3 and enables dig-upward so Digger_Up_func can start the three stone
    /// loads of that round.
    /// </summary>
    IEnumerator Digger_Back_fun()
    {
        diggerBackCount++;

        if (diggerBackCount == 1)
        {
            GameObject.Find("digger-glow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-backwardb").GetComponent<tk2dButton>().enabled = false;
            // The Animator is enabled only for the length of the drive and disabled again after
            // the 2-second wait.
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-digger").GetComponent<Animator>().SetBool("digt", false);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-digger"), iTween.Hash("X", 3.78f, "y", -1.09f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = true;
        }
        if (diggerBackCount == 2)
        {

            GameObject.Find("digger-glow1").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-backwardb").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-digger").GetComponent<Animator>().SetBool("digt", false);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-digger"), iTween.Hash("X", 11.7f, "y", -1.09f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("grit-digger").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = true;
        }
    }


    /// <summary>
    /// All six stages of Digger_Up_func are the same: set truck-anim's digstone to true, wait 2
    /// seconds, then light digger-glow4 and enable dig-downward. The counter has no effect on the
    /// steps. It only limits the coroutine to six runs, three per round.
    /// </summary>
    IEnumerator Digger_Up_func()
    {

        diggerUpCount++;

        if (diggerUpCount == 1)
        {
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = false;
            // truck-anim's Animator is enabled here and left enabled. Digger_down_func only flips
            // digstone back to false.
            GameObject.Find("truck-anim").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", true);
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerUpCount == 2)
        {
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", true);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerUpCount == 3)
        {
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", true);
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerUpCount == 4)
        {
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", true);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerUpCount == 5)
        {
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", true);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerUpCount == 6)
        {
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().enabled = true;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", true);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = true;

        }

    }


    /// <summary>
    /// Digger_down_func sets digstone back to false and waits 2 seconds. It then plays a praise
    /// clip and a star particle effect, waits 3 more seconds and shows one loader stone sprite.
    /// Within each round of three taps the stones appear in the order loaderstone, loaderstone2,
    /// loaderstone3. Taps 1, 2, 4 and 5 return control to Digger_Up_func. Taps 3 and 6 drive the
    /// filled loader away and enable digforwardb.
    /// </summary>
    IEnumerator Digger_down_func()
    {

        diggerDownCount++;

        if (diggerDownCount == 1)
        {
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", false);
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
            GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3.0f);
            // Each stone sprite appears only after the praise clip and particles have had 3
            // seconds. The up button is re-enabled in the same frame, so the next load can start
            // right away.
            GameObject.Find("loaderstone").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerDownCount == 2)
        {
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", false);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("Exceptional").GetComponent<AudioSource>().Play();
            GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("loaderstone2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = true;
        }
        if (diggerDownCount == 3)
        {
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", false);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
            GameObject.Find("star4").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3.0f);
            // With the third stone shown, the loaded grit-loader drives to local x -8.46 over 3
            // seconds with loadt true. The wait matches the tween time, so digforwardb lights only
            // after the loader has stopped.
            GameObject.Find("loaderstone3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-loader").GetComponent<Animator>().SetBool("loadt", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-loader"), iTween.Hash("X", -8.46f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            // digger-glow2 and digforwardb are enabled only here and in the sixth stage. These are
            // the only two ways the chain reaches Digger_Forward_func.
            GameObject.Find("digger-glow2").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digforwardb").GetComponent<tk2dButton>().enabled = true;
        }
        if (diggerDownCount == 4)
        {
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", false);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("Exceptional").GetComponent<AudioSource>().Play();
            GameObject.Find("star3").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3.0f);
            // The second pass shows the same three stone sprites again, one for each stone.
            GameObject.Find("loaderstone").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = true;

        }
        if (diggerDownCount == 5)
        {
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", false);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
            GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("loaderstone2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("dig-upward").GetComponent<tk2dButton>().enabled = true;

        }
        // The sixth tap closes the second round like the third tap closed the first. The loader
        // drives to the same -8.46, and digforwardb leads to Digger_Forward_func's second stage.
        if (diggerDownCount == 6)
        {
            GameObject.Find("digger-glow4").GetComponent<Animator>().enabled = false;
            GameObject.Find("digger-glow4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dig-downward").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("truck-anim").GetComponent<Animator>().SetBool("digstone", false);

            yield return new WaitForSeconds(2.0f);
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
            GameObject.Find("star4").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("loaderstone3").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = true;
            GameObject.Find("grit-loader").GetComponent<Animator>().SetBool("loadt", true);
            GameObject.Find("truck moving").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("grit-loader"), iTween.Hash("X", -8.46f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 3.0f));
            yield return new WaitForSeconds(3.0f);
            GameObject.Find("grit-loader").GetComponent<Animator>().enabled = false;
            GameObject.Find("truck moving").GetComponent<AudioSource>().Stop();
            GameObject.Find("digger-glow2").GetComponent<Animator>().enabled = true;
            GameObject.Find("digger-glow2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digforwardb").GetComponent<tk2dButton>().enabled = true;
        }

    }
}
